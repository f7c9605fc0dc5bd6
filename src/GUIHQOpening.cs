using UnityEngine;

/// <summary>
/// Class: GUIHQOpening
/// The story: the opening of a new campaign, or the ending of the player's captain after the last stage
/// </summary>
public class GUIHQOpening : MonoBehaviour
{
	public GUISkin skin;
	bool ending;
	FadeInOut fade;
	bool once;
	int page, lastPage;
	string prefix;
	AudioSource sound;
	SysData sysData;
	TextData textData;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start ()
	{
		sysData = GameObject.Find("_System").GetComponent(typeof(SysData)) as SysData;
		textData = sysData.GetComponent(typeof(TextData)) as TextData;
		fade = sysData.GetComponent(typeof(FadeInOut)) as FadeInOut;
		sound = GameObject.Find("Sound").GetComponent(typeof(AudioSource)) as AudioSource;
		
		// The ending shows only after a battle is over on stage 8; anything else plays the
		// opening.
		ending = sysData.GetGameStatus() == EnumGameStatus.battleOver && sysData.GetStage() == 8;
		if( ending )
		{
			prefix = "END " + sysData.captainPlayer.ToString().ToUpper() + " ";
			// Three ending pages, the last showing only "END"; the opening has five.
			lastPage = 3;
		}
		else
		{
			prefix = "HQ";
			lastPage = 5;
		}
		page = 1;
		once = false;
		
		fade.FadeIn();
		StartCoroutine( sysData.MusicOn(0) );
	}
	
	
	/// <summary>
	/// Draws the screen.
	/// </summary>
	public virtual void OnGUI ()
	{
		GUI.skin = skin;
		
		GUI.Box(new Rect(Screen.width * .05f, Screen.height * .05f, Screen.width * .8f, Screen.height * .4f), GetText(1), "BoxPlate");
		GUI.Box(new Rect(Screen.width * .05f, Screen.height * .5f, Screen.width * .8f, Screen.height * .4f), GetText(2), "BoxPlate");
		
		if( GUI.Button(new Rect(Screen.width * .88f, Screen.height * .05f, Screen.width * .1f, Screen.height * .4f), textData.GetText("next"), "BoxClose") && !once )
		{
			///  << Sound On >>  ///
			PlaySound();
			
			if( page < lastPage )
				page++;
			else
				Finish();
		}
		
		if( GUI.Button(new Rect(Screen.width * .88f, Screen.height * .5f, Screen.width * .1f, Screen.height * .4f), textData.GetText("skip"), "BoxClose") && !once )
		{
			///  << Sound On >>  ///
			PlaySound();
			
			Finish();
		}
	}
	
	
	/// <summary>
	/// The text of a line of this page: "HQ11", "HQ12" up to "HQ52"; "END LANDFORD 11" and so on, then "END".
	/// </summary>
	public virtual string GetText (int line)
	{
		if( ending && page == lastPage )
			return line == 1 ? textData.GetText("END") : string.Empty;
		
		return textData.GetText(prefix + page + line);
	}
	
	
	/// <summary>
	/// The captain selection after the opening; the title after the ending, with no campaign saved.
	/// </summary>
	public virtual void Finish ()
	{
		// Blocks next and skip while the level loads.
		once = true;
		
		if( ending )
		{
			// Stage goes back to 0 before returning to the title.
			sysData.SetStage(0);
			StartCoroutine( sysData.LoadLevel("StartLogo") );
		}
		else
			StartCoroutine( sysData.LoadLevel("SelectCaptain") );
	}
	
	
	/// <summary>
	/// Plays the click sound.
	/// </summary>
	public virtual void PlaySound()
	{
		if( sysData.IsSoundOn() )
		{
			sound.volume = 1.0f;
			sound.Play();
		}
	}
}
