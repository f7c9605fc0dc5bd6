/*
 * Runs the captain selection screen: nine captain portraits in a horizontal scroll view, a larger
 * portrait and description of the chosen one, and START and MAIN MENU buttons. Start looks up
 * SysData, its FadeInOut and TextData, the GUIEnemyList on the same object and the Sound audio
 * source. It then either disables the screen when the game status is battleOver or resumeGame, or
 * resets the selection, saved stage and fade. Each portrait click writes the captain into SysData,
 * and GetCaptainName and the text lookup read it back for the preview. GameStart then either loads
 * the battlefield directly in skirmish mode or builds the enemy list and hands the screen to
 * GUIEnemyList.DisplayOn. The once flag blocks further selection, start and exit after the first
 * accepted action.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GUISelectCaptain : MonoBehaviour
{
	public GUISkin skinFull;
	public GUISkin skin;
	/// <summary>
	/// A 1-based index of the highlighted portrait in scroll order, from 1 for landford to 9 for
	/// claus; GameStart compares it to 4.
	/// </summary>
	private int activeID;
	private FadeInOut fade;
	private string fullImage;
	private GUIEnemyList guiEnemyList;
	private bool once;
	private SysData sysData;
	private AudioSource sound;
	private TextData textData;
	/// <summary>
	/// When true, OnGUI shows the modal window drawn by WarningWindow.
	/// </summary>
	private bool warning;
	private Vector2 scrollPosition = Vector2.zero;
	private int warningId = 2;
	public void Start()
	{
		this.sysData = (SysData)GameObject.Find("_System").GetComponent(typeof(SysData));
		this.fade = (FadeInOut)this.sysData.GetComponent(typeof(FadeInOut));
		this.textData = (TextData)this.sysData.GetComponent(typeof(TextData));
		this.guiEnemyList = (GUIEnemyList)this.GetComponent(typeof(GUIEnemyList));
		this.sound = (AudioSource)GameObject.Find("Sound").GetComponent(typeof(AudioSource));
		this.StartCoroutine(this.sysData.MusicOn(0));
		if (this.sysData.GetGameStatus() == EnumGameStatus.battleOver || this.sysData.GetGameStatus() == EnumGameStatus.resumeGame)
		{
			// A disabled MonoBehaviour no longer receives OnGUI, so the selection screen does not
			// draw in these states.
			this.enabled = false;
		}
		else
		{
			this.once = false;
			this.warning = false;
			// The default selection matches activeID 1 and the first portrait, so the preview is
			// valid before any click.
			this.sysData.SetCaptain(EnumCaptain.landford, true);
			this.activeID = 1;
			this.fullImage = "FullLandford";
			if (!this.sysData.IsSkirmish())
			{
				this.sysData.SaveGame(false);
			}
			// Stage 0 is what GameStart later passes to DisplayOn, which shows it as stage 1.
			this.sysData.SetStage(0);
			this.fade.FadeIn();
		}
	}
	public void OnGUI()
	{
		if (this.sysData.IsFullVersion())
		{
			GUI.skin = this.skinFull;
		}
		else
		{
			GUI.skin = this.skin;
		}
		GUI.Box(new Rect(0f, Screen.height * 0.02f, Screen.width, Screen.height * 0.06f), this.textData.GetText("SelectCaptain"), "BoxPlate");
		// The content is 2.5 screen heights wide. Portraits are 0.25 h wide and start at 0.025 h +
		// k * 0.275 h, so the ninth (k = 8) starts at 2.225 h and ends at 2.475 h.
		this.scrollPosition = GUI.BeginScrollView(new Rect(0f, Screen.height * 0.09f, Screen.width, Screen.height * 0.56f), this.scrollPosition, new Rect(0f, 0f, Screen.height * 2.5f, Screen.height * 0.5f));
		if (GUI.Button(new Rect(Screen.height * 0.025f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty, "FullLandford") && !this.once)
		{
			this.sysData.SetCaptain(EnumCaptain.landford, true);
			this.activeID = 1;
			this.fullImage = "FullLandford";
			this.PlaySound();
		}
		// Every portrait except the active one gets an empty default box drawn over it; the same
		// pattern repeats for each of the nine buttons below.
		if (this.activeID != 1)
		{
			GUI.Box(new Rect(Screen.height * 0.025f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty);
		}
		if (GUI.Button(new Rect(Screen.height * 0.3f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty, "FullBork") && !this.once)
		{
			this.sysData.SetCaptain(EnumCaptain.bork, true);
			this.activeID = 2;
			this.fullImage = "FullBork";
			this.PlaySound();
		}
		if (this.activeID != 2)
		{
			GUI.Box(new Rect(Screen.height * 0.3f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty);
		}
		if (GUI.Button(new Rect(Screen.height * 0.575f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty, "FullDlinia") && !this.once)
		{
			this.sysData.SetCaptain(EnumCaptain.dlinia, true);
			this.activeID = 3;
			this.fullImage = "FullDlinia";
			this.PlaySound();
		}
		if (this.activeID != 3)
		{
			GUI.Box(new Rect(Screen.height * 0.575f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty);
		}
		if (GUI.Button(new Rect(Screen.height * 0.85f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty, "FullLethal") && !this.once)
		{
			this.sysData.SetCaptain(EnumCaptain.lethal, true);
			this.activeID = 4;
			this.fullImage = "FullLethal";
			this.PlaySound();
		}
		if (this.activeID != 4)
		{
			GUI.Box(new Rect(Screen.height * 0.85f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty);
		}
		if (GUI.Button(new Rect(Screen.height * 1.125f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty, "FullKalya") && !this.once)
		{
			this.sysData.SetCaptain(EnumCaptain.kalya, true);
			this.activeID = 5;
			this.fullImage = "FullKalya";
			this.PlaySound();
		}
		if (this.activeID != 5)
		{
			GUI.Box(new Rect(Screen.height * 1.125f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty);
		}
		if (GUI.Button(new Rect(Screen.height * 1.4f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty, "FullZark") && !this.once)
		{
			this.sysData.SetCaptain(EnumCaptain.zark, true);
			this.activeID = 6;
			this.fullImage = "FullZark";
			this.PlaySound();
		}
		if (this.activeID != 6)
		{
			GUI.Box(new Rect(Screen.height * 1.4f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty);
		}
		if (GUI.Button(new Rect(Screen.height * 1.675f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty, "FullOmega") && !this.once)
		{
			this.sysData.SetCaptain(EnumCaptain.omega, true);
			this.activeID = 7;
			this.fullImage = "FullOmega";
			this.PlaySound();
		}
		if (this.activeID != 7)
		{
			GUI.Box(new Rect(Screen.height * 1.675f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty);
		}
		if (GUI.Button(new Rect(Screen.height * 1.95f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty, "FullAlpha") && !this.once)
		{
			this.sysData.SetCaptain(EnumCaptain.alpha, true);
			this.activeID = 8;
			this.fullImage = "FullAlpha";
			this.PlaySound();
		}
		if (this.activeID != 8)
		{
			GUI.Box(new Rect(Screen.height * 1.95f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty);
		}
		if (GUI.Button(new Rect(Screen.height * 2.225f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty, "FullClaus") && !this.once)
		{
			this.sysData.SetCaptain(EnumCaptain.claus, true);
			this.activeID = 9;
			this.fullImage = "FullClaus";
			this.PlaySound();
		}
		if (this.activeID != 9)
		{
			GUI.Box(new Rect(Screen.height * 2.225f, 0f, Screen.height * 0.25f, Screen.height * 0.5f), string.Empty);
		}
		GUI.EndScrollView();
		// The preview style comes from the captain stored in SysData, not from activeID, so the
		// two stay in step only because each button sets both.
		GUI.Box(new Rect(Screen.width * 0.01f, Screen.height * 0.66f, Screen.height * 0.325f, Screen.height * 0.325f), string.Empty, this.GetCaptainName());
		GUI.Label(new Rect(Screen.width * 0.02f + Screen.height * 0.325f, Screen.height * 0.66f, Screen.width * 0.76f - Screen.height * 0.325f, Screen.height * 0.325f), this.textData.GetText(this.fullImage), "Data");
		// These two buttons have no once check here; GameStart and GameExit check it themselves.
		if (GUI.Button(new Rect(Screen.width * 0.79f, Screen.height * 0.66f, Screen.width * 0.2f, Screen.height * 0.155f), "START"))
		{
			this.StartCoroutine(this.GameStart());
		}
		if (GUI.Button(new Rect(Screen.width * 0.79f, Screen.height * 0.83f, Screen.width * 0.2f, Screen.height * 0.155f), "MAIN MENU"))
		{
			this.GameExit();
		}
		if (this.warning)
		{
			GUI.ModalWindow(0, new Rect(Screen.width * 0.1f, Screen.height * 0.2f, Screen.width * 0.8f, Screen.height * 0.4f), this.WarningWindow, this.textData.GetText("Warning"));
		}
	}
	public IEnumerator GameStart()
	{
		if (!this.once)
		{
			this.PlaySound();
			// Without the full version, only activeID 1 to 3 (landford, bork, dlinia) may start;
			// any other selection raises the warning instead.
			if (this.sysData.IsFullVersion() || this.activeID < 4)
			{
				this.once = true;
				this.fade.FadeOut();
				// The 2 s wait lets the fade-out run before the screen changes.
				yield return new WaitForSeconds(2f);
				if (!this.sysData.IsSkirmish())
				{
					this.sysData.SetCaptainEnemyList();
				}
				else
				{
					this.StartCoroutine(this.sysData.LoadLevel("Battlefield"));
					// Skirmish skips the enemy list screen and ends here; the fade stays out while
					// the level loads.
					yield break;
				}
				this.fade.FadeIn();
				// DisplayOn runs as a coroutine on this component. Disabling the component right
				// after stops this OnGUI but not the running coroutine.
				this.StartCoroutine(this.guiEnemyList.DisplayOn(this.sysData.GetStage()));
				this.enabled = false;
			}
			else
			{
				this.warning = true;
			}
		}
		yield break;
	}
	public void GameExit()
	{
		if (!this.once)
		{
			this.PlaySound();
			this.once = true;
			this.StartCoroutine(this.sysData.LoadLevel("StartLogo"));
		}
	}
	public string GetCaptainName()
	{
		string str = this.sysData.captainPlayer.ToString();
		// Only the first letter is upper-cased, so a captain landford yields FaceLandford, the
		// style of the matching portrait.
		string text = str[0].ToString().ToUpper();
		str = str.Remove(0, 1);
		return "Face" + text + str;
	}
	public void PlaySound()
	{
		// Sound plays only when SysData reports sound on, and always at volume 0.7.
		if (this.sysData.IsSoundOn())
		{
			this.sound.volume = 0.7f;
			this.sound.Play();
		}
	}
	public void WarningWindow(int windowID)
	{
		GUI.Box(new Rect(Screen.width * 0.05f, Screen.height * 0.1f, Screen.width * 0.7f, Screen.height * 0.1f), this.textData.GetText("fullwarning"), "BoxPlate");
		// Opens the address given to Application.OpenURL; the window stays open until close is
		// pressed.
		if (GUI.Button(new Rect(Screen.width * 0.12f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.075f), this.textData.GetText("full")))
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fullgame");
		}
		if (GUI.Button(new Rect(Screen.width * 0.45f, Screen.height * 0.25f, Screen.width * 0.25f, Screen.height * 0.075f), this.textData.GetText("close")))
		{
			this.warning = false;
		}
	}
}
