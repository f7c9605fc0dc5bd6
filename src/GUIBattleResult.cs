/*
 * Shows a battle's outcome and leads to what follows. After a finished battle, Start picks a line
 * for the winning captain and shows the panel while the fade cover clears. On a resumed game it
 * goes straight to the next stage's enemy list. The one button returns a skirmish to captain
 * selection, advances a won campaign, or replays the current stage after a loss.
 */
using UnityEngine;

/// <summary>
/// Class: GUIBattleResult
/// The battle's result in MenuScreen, and the next stage of a campaign
/// </summary>
public class GUIBattleResult : MonoBehaviour
{
	public GUISkin skin;
	GUIEnemyList guiEnemyList;
	/// <summary>
	/// Set by the first accepted click so that the button acts only once; only Start clears it.
	/// </summary>
	bool once;
	bool showMe;
	AudioSource sound;
	SysData sysData;
	TextData textData;
	string winLine;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start ()
	{
		sysData = GameObject.Find("_System").GetComponent(typeof(SysData)) as SysData;
		textData = sysData.GetComponent(typeof(TextData)) as TextData;
		guiEnemyList = GetComponent(typeof(GUIEnemyList)) as GUIEnemyList;
		sound = GameObject.Find("Sound").GetComponent(typeof(AudioSource)) as AudioSource;
		once = false;
		showMe = false;
		
		if( sysData.GetGameStatus() == EnumGameStatus.battleOver )
		{
			EnumCaptain winner = sysData.captainEnemy;
			if( sysData.IsWinner() )
				winner = sysData.captainPlayer;
			// The int overload of Random.Range excludes its upper bound, so the key ends in 1, 2
			// or 3.
			winLine = textData.GetText(winner.ToString() + "Win" + Random.Range(1, 4));
			showMe = true;
			(sysData.GetComponent(typeof(FadeInOut)) as FadeInOut).FadeIn();
		}
		else if( sysData.GetGameStatus() == EnumGameStatus.resumeGame )
			NextStage();
	}
	
	
	/// <summary>
	/// Draws the screen.
	/// </summary>
	public virtual void OnGUI ()
	{
		if( !showMe )
			return;
		
		GUI.skin = skin;
		GUI.Box(new Rect(Screen.width * .3f, Screen.height * .1f, Screen.width * .4f, Screen.height * .1f), textData.GetText(sysData.IsWinner() ? "winner" : "Loser"), "BoxPlate");
		GUI.Box(new Rect(Screen.width * .1f, Screen.height * .3f, Screen.width * .8f, Screen.height * .3f), winLine, "BoxUnitSlot");
		
		string button = "Continue";
		if( !sysData.IsSkirmish() )
			button = sysData.IsWinner() ? "NextBattle" : "tryAgain";
		
		// The button is still drawn after a click, but once blocks its action.
		if( GUI.Button(new Rect(Screen.width * .4f, Screen.height * .75f, Screen.width * .2f, Screen.height * .1f), textData.GetText(button), "BoxClose") && !once )
		{
			///  << Sound On >>  ///
			PlaySound();
			
			once = true;
			if( sysData.IsSkirmish() )
				StartCoroutine( sysData.LoadLevel("SelectCaptain") );
			else if( sysData.IsWinner() )
				NextStage();
			else
			{
				showMe = false;
				// A loss keeps the stage number, so the same enemies are offered again.
				StartCoroutine( guiEnemyList.DisplayOn(sysData.GetStage()) );
			}
		}
	}
	
	
	/// <summary>
	/// The enemy list of the next stage.
	/// </summary>
	public virtual void NextStage ()
	{
		showMe = false;
		// The stage is raised before DisplayOn reads it, so the list shown belongs to the new
		// stage.
		sysData.SetStage(sysData.GetStage() + 1);
		StartCoroutine( guiEnemyList.DisplayOn(sysData.GetStage()) );
	}
	
	
	/// <summary>
	/// Plays the click sound.
	/// </summary>
	public virtual void PlaySound()
	{
		if( sysData.IsSoundOn() )
		{
			sound.volume = 0.7f;
			sound.Play();
		}
	}
}
