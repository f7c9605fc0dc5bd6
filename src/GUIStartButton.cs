/*
 * Runs the title menu. It reuses or creates the shared "_System" object and checks whether a saved
 * campaign exists. It then draws a tap-to-start prompt and, after the first tap, a row of menu
 * buttons. Each button either loads a scene through SysData or sets one of three flags (howToPlay,
 * options, warning) that hides the row and makes OnGUI draw a single window. The once flag makes
 * later load buttons ignore clicks after a scene load has started. Start must run before OnGUI,
 * since every handler uses the components it caches.
 */
using UnityEngine;

/// <summary>
/// Class: GUIStartButton
/// Initial Menu
/// </summary>
public class GUIStartButton : MonoBehaviour
{	
	public GameObject system;
	public GUISkin skin;
	/// <summary>
	/// Horizontal offset added to the x position of every button in the menu row, set in Start from
	/// the save state and the platform. For example, on a 1000-pixel-wide screen with no save and
	/// no web player, it is -90, so the campaign button starts at 120 instead of 210.
	/// </summary>
	float xDelta;
	FadeInOut fade;
	/// <summary>
	/// once is set as soon as a scene load or resume begins, so later clicks on any load button are
	/// ignored while the load runs.
	/// </summary>
	bool howToPlay, isWeb, once, options, resume;
	SysData sysData;
	TextData textData;
	bool touchMe;
	bool soundOn;
	AudioSource sound;
	bool musicOn;
	bool warning;
	/// <summary>
	/// howToId is the selected row of the instructions grid; it is a field so the choice survives
	/// from one OnGUI frame to the next.
	/// </summary>
	int howToId, optionsId=1, warningId=2;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public virtual void Start ()
	{
		GameObject instance = null;
		
		// If no object named "_System" exists, Find returns null and the call below throws. The
		// catch then builds one from the system prefab and names it "_System" so later Find calls
		// locate it.
		try
		{
			instance = GameObject.Find("_System");
			(instance.GetComponent(typeof(SysData)) as SysData).SystemRestart();
		}
		catch(System.Exception)	
		{
			instance = Instantiate(system,new Vector3(0,.78f,0),Quaternion.identity) as GameObject;
			instance.name = "_System";
		}				
		sound = GameObject.Find("Sound").GetComponent(typeof(AudioSource)) as AudioSource;
		
		xDelta = Screen.width * -.09f;
		resume = false;
		
		// Resume is offered only when both keys exist, the saved level is above 0 and the captain
		// string is not empty. xDelta then becomes 0, because the resume button takes the left
		// slot at 0.01 of the width.
		if( PlayerPrefs.HasKey("saveLevel") && PlayerPrefs.HasKey("saveCaptain"))
		{
			print("Resume Data: " + PlayerPrefs.GetString("saveCaptain") + PlayerPrefs.GetInt("saveLevel") );
			
			if( PlayerPrefs.GetInt("saveLevel") > 0 && PlayerPrefs.GetString("saveCaptain") != string.Empty )
			{
				resume = true;
				xDelta = 0;
			}
		}
		
		howToPlay = false;
		textData = instance.GetComponent(typeof(TextData)) as TextData;
		sysData = instance.GetComponent(typeof(SysData)) as SysData;
		touchMe  = false;
		options = false;
		once = false;
		warning = false;

		fade = instance.GetComponent(typeof(FadeInOut)) as FadeInOut;
		fade.FadeIn();
		
		StartCoroutine( sysData.MusicOn(0) );
			
		// Cached here so the options toggles open showing the current SysData settings.
		soundOn = sysData.IsSoundOn();
		musicOn = sysData.IsMusicOn();
		
		// Web players never draw the quit button (see the !isWeb test in OnGUI), so the row shifts
		// right by 0.09 of the width. For example, with no save this gives -0.09 + 0.09 = 0, and
		// with a save it gives 0.09.
		if( Application.platform == RuntimePlatform.WindowsWebPlayer 
		    || Application.platform == RuntimePlatform.OSXWebPlayer )
		{
			isWeb = true;
			xDelta += Screen.width * .09f;
		}	
		else
			isWeb = false;
	}
	
	
	/// <summary>
	/// Draws the title screen and its windows.
	/// </summary>
	public virtual void OnGUI ()
	{
		GUI.skin = skin;
		
		// Until the first tap, a full-screen button with the "empty" style catches a click
		// anywhere, and the prompt is drawn near the bottom.
		if( touchMe )
		{
			// The row is hidden while any window is open, so the row and a window can never take
			// clicks at the same time.
			if( ! howToPlay &&!options && !warning )
			{				
				if( ! isWeb && GUI.Button(new Rect(xDelta + Screen.width * .81f, 
					                                           Screen.height * .650f, 
					                                           Screen.width * .18f, 
					                                           Screen.height * .075f), 
					                                           textData.GetText("quit"),
					                                           "BoxClose") )
				{
					///  << Sound On >>  ///
					PlaySound();
					Application.Quit();	
				}	

				if( resume )
				{
					// GUI.Button is evaluated before the !once test, so the button is still drawn
					// after a load starts; only its click is ignored.
					if( GUI.Button(new Rect(xDelta + Screen.width * .01f, 
					                                    Screen.height * .650f, 
					                                    Screen.width * .18f, 
					                                    Screen.height * .075f ), 
					                       textData.GetText("resume"), 
					                       "BoxClose" ) && !once )
					{	
						once = true;
						sysData.SetIsSkirmish(false);
						ResumeGame();

						///  << Sound On >>  ///
						PlaySound();
					}
				}
									
				if( GUI.Button(new Rect(xDelta + Screen.width * .21f, 
					                                      Screen.height * .650f, 
					                                       Screen.width * .18f, 
					                                       Screen.height * .075f  ), 
					                        textData.GetText("campaing"), 
					                        "BoxClose") && !once )
				{
					// With a save present, campaign does not start at once but opens the warning
					// window, whose confirm button performs the same load as the else branch.
					if( resume )
					{
						warning = true;
					}
					else
					{
						once = true;
						sysData.SetIsSkirmish(false);
						StartCoroutine( sysData.LoadLevel("HQOpening") );
						
						///  << Sound On >>  ///
						PlaySound();
					}
				}
									
				if( GUI.Button(new Rect(  xDelta + Screen.width * .41f, 
					                                        Screen.height * .650f, 
					                                        Screen.width * .18f, 
					                                        Screen.height * .075f ), 
					                        textData.GetText("skirmish"), 
					                        "BoxClose") && !once )
				{
					once = true;
					sysData.SetIsSkirmish(true);
					StartCoroutine( sysData.LoadLevel("SelectCaptain") );
					
					///  << Sound On >>  ///
					PlaySound();
				}
									
				if( GUI.Button(new Rect(  xDelta + Screen.width * .61f, 
					                                       Screen.height * .650f, 
					                                        Screen.width * .18f, 
					                                        Screen.height * .075f ), 
					                        textData.GetText("instructions"), 
					                        "BoxClose" ) && !once )
				{
					howToPlay = true;
					
					///  << Sound On >>  ///
					PlaySound();
				}
								
				// The options button is a square sized from the screen height and anchored near
				// the top-right corner; xDelta does not move it.
				if( GUI.Button(new Rect(  Screen.width - Screen.height * .125f, 
					                                       Screen.height * .025f, 
					                                       Screen.height * .1f, 
					                                       Screen.height * .1f ), 
					                       	string.Empty, 
					                        "ButtonOption" ) && !once )
				{
					options = true;	
					
					///  << Sound On >>  ///
					PlaySound();
				}

			}
		}
		else
		{
			if( GUI.Button(new Rect( 0,0,Screen.width, Screen.height), string.Empty, "empty" ))
			{
				
				///  << Sound On >>  ///
				PlaySound();
				touchMe  = true;
			}
			
			GUI.Box(new Rect(Screen.width * .4f, Screen.height * .915f, Screen.width * .2f, Screen.height * .1f),
			        textData.GetText("startTap"),
			        "empty");
		}
		
		
		// All three windows use id 0. Only one of them opens at a time, because the flags are set
		// only from the row, which is hidden while any flag is true.
		if( howToPlay )
		{			
			GUI.Window(0, new Rect(0, 0, Screen.width , Screen.height), HowToPlayWindow, textData.GetText("instructions") );
		}
		
		if( options )
		{
			GUI.Window(0,new Rect(Screen.width * .2f , 
			                      Screen.height * .1f,
			                      Screen.width * .6f,
			                      Screen.height * .6f),OptionsWindow,"OPTIONS");
		}
		
		
		if( warning )
		{
			GUI.Window(0,new Rect(Screen.width * .1f,
			                      Screen.height * .25f,
			                      Screen.width * .8f,
			                      Screen.height * .4f),WarningWindow,"ALERT!");
		}
	}
	
	
	/// <summary>
	/// The instructions window.
	/// </summary>
	/// <param name="windowID">The window's id.</param>
	public virtual void HowToPlayWindow(int windowID)
	{
		// Each entry is both a grid label and the text key for its description, so howToId must
		// stay within these seven entries.
		string[] HowToPlayArray = { "OBJECTIVE","ENERGY", "ARMORED" , "SUPPORT" ,"ARTILLERY" ,"SUPPLY" ,"CAPTAIN" };
		
		howToId = GUI.SelectionGrid(new Rect( Screen.width * .02f, 
		                                      Screen.height * .100f,
		                                      Screen.width * .200f,
		                                      Screen.height * .800f),
		                            howToId,
		                            HowToPlayArray,
		                            1,
		                            "BoxClose");

		string description = textData.GetText(HowToPlayArray[howToId]) ;
		
		GUI.Label(new Rect(Screen.width * .25f,
		                   Screen.height * .100f,
		                   Screen.width * .73f,
		                   Screen.height * .700f),
		          description );
		
		if( GUI.Button(new Rect(Screen.width * .82f, Screen.height * .85f, Screen.width * .16f, Screen.height * .075f), textData.GetText("back"), "BoxClose") )
		{
			///  << Sound On >>  ///
			PlaySound();
			
			howToPlay = false;
		}
	}
	
	
	/// <summary>
	/// The options window.
	/// </summary>
	/// <param name="windowID">The window's id.</param>
	public virtual void OptionsWindow(int windowID)
	{
		// Read before the language button so the button shows the current language as its label.
		string language = sysData.GetLanguage().ToString();
		
		soundOn = GUI.Toggle (new Rect (	Screen.width * .05f, 
		                                    Screen.height * .100f, 
		                                 	Screen.width * .22f, 
		                        			Screen.height * .100f), 
		                          soundOn,
		                          textData.GetText("Soundon"));
		
		musicOn = GUI.Toggle ( new Rect ( Screen.width * .05f, 
		                                 	Screen.height * .250f,
		                                  	Screen.width * .22f, 
		                                  	Screen.height * .100f) , 
		                     		musicOn, 
		                     		textData.GetText("Musicon"));
		
		
		///  << Language >>  ///
		GUI.Box(new Rect( Screen.width * .05f,
		                  Screen.height * .400f,
		                  Screen.width * .16f,
		                  Screen.height * .075f),
		        textData.GetText("Language"),
		        "BoxUnitSlot");
		
		
		if( GUI.Button(new Rect( Screen.width * .05f,
		             				Screen.height * .475f, 
		             				Screen.width * .16f, 
		             				Screen.height * .075f),
		          	    language, 
		          	    "BoxClose"))
		{
			///  << Sound On >>  ///
			PlaySound();
			
			
			// Only two languages cycle here: englishUS switches to portugueseBR, and any other
			// value switches to englishUS.
			if( sysData.GetLanguage() == EnumLanguage.englishUS )
			{
				sysData.SetLanguage( EnumLanguage.portugueseBR );
			}
			else
			{
				sysData.SetLanguage( EnumLanguage.englishUS );	
			}
			language = sysData.GetLanguage().ToString();
		}
		
		

		
		///  << Credits >>  ///
		GUI.Box( new Rect( Screen.width * .30f,
						   Screen.height * .075f,
						   Screen.width * .25f,
						   Screen.height * .370f ),
						   textData.GetText("Credits"),
						   "BoxUnitSlot");

		
		if( GUI.Button(new Rect( Screen.width * .34f, Screen.height * .475f, Screen.width * .16f, Screen.height * .075f), textData.GetText("back"), "BoxClose") )
		{			
			///  << Sound On >>  ///
			PlaySound();
			
			options = false;
		}
		
		
		// SysData setters are called only when a toggle has actually changed, not on every frame
		// the window is drawn.
		if( sysData.IsSoundOn() != soundOn )
			sysData.SetIsSoundOn(soundOn);
		if( sysData.IsMusicOn() != musicOn )
			sysData.SetIsMusicOn(musicOn);
	}
	
	
	/// <summary>
	/// The alert before a new campaign replaces the saved one.
	/// </summary>
	/// <param name="windowID">The window's id.</param>
	public virtual void WarningWindow(int windowID)
	{
		GUI.Box(new Rect( Screen.width * .05f, Screen.height * .100f, Screen.width * .7f, Screen.height * .100f), textData.GetText("resumeWarning"), "BoxUnitSlot" );
		
		// Confirm does the same as the campaign button without a save. The !once test stops a
		// second click from starting another load.
		if( GUI.Button(new Rect( Screen.width * .225f, Screen.height * .25f, Screen.width * .16f, Screen.height * .075f), textData.GetText("confirm"), "BoxClose") && !once)
		{
			///  << Sound On >>  ///
			PlaySound();
			
			once = true;
			sysData.SetIsSkirmish(false);
			StartCoroutine( sysData.LoadLevel("HQOpening") );
		}
		
		if( GUI.Button(new Rect( Screen.width * .425f, Screen.height * .25f, Screen.width * .16f, Screen.height * .075f), textData.GetText("back"), "BoxClose") )
		{
			///  << Sound On >>  ///
			PlaySound();
			
			warning = false;
		}
	}
	
	
	/// <summary>
	/// Resumes the game.
	/// </summary>
	public virtual void ResumeGame ()
	{
		try
		{
			
			// Enum.Parse throws if the saved string is not a name in EnumCaptain; the catch then
			// only prints the exception, and no scene is loaded.
			EnumCaptain cap = ((EnumCaptain)System.Enum.Parse(typeof(EnumCaptain), PlayerPrefs.GetString("saveCaptain")) );
			
			// The saved level is reduced by one before it becomes the stage; for example,
			// saveLevel 3 gives stage 2.
			sysData.SetStage( PlayerPrefs.GetInt("saveLevel")- 1 );
			sysData.SetCaptain( cap, true );
			
			sysData.SetCaptainEnemyList();
			sysData.SetGameStatus(EnumGameStatus.resumeGame);
			sysData.SetIsWinner(true);
			// The scene is loaded only after captain, enemy list, resume status and winner flag
			// are set in SysData.
			StartCoroutine( sysData.LoadLevel("MenuScreen") );
		}
		catch( System.Exception e )
		{
			print(e);
		}
	}
	
	
	/// <summary>
	/// Plays the click sound.
	/// </summary>
	public virtual void PlaySound()
	{
		// The volume is reset to full before each click, and nothing plays while sound is turned
		// off in SysData.
		if( sysData.IsSoundOn() )
		{
			sound.volume = 1.0f;
			sound.Play();
		}
	}
}
