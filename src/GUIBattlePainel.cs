/*
 * Draws the battle HUD with Unity's OnGUI. It shows both portraits and names, both sides' crystal
 * counts, a header with the two hack percentages and the battle time, seven unit-spawn buttons,
 * three supply buttons, a pause menu and a victory/defeat overlay. Spawn buttons go through
 * BattlePainel, which takes a battleline slot from SceneData and a unit template, charges the
 * template's cost through UnitCost, then activates the unit. Supply buttons spend SysData crystals
 * on units found under "PoolUnitPlayer". Nothing draws until SetIsEnabled(true), and ConfigMe must
 * run first because it allocates faceCustomStyle, which OnGUI indexes from 0 to 9.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GUIBattlePainel : MonoBehaviour{

	/// <summary>
	/// ConfigMe replaces this array with 8 entries, which matches the 0..7 range that
	/// SetPainelFaces accepts.
	/// </summary>
	public EnumPainelFace[] painelFaces;
	public GUISkin skin;
	public AudioClip soundEMP;
	public AudioClip soundClick;
	
	private int	activePainel;
	private AIEnemy aie;
	/// <summary>
	/// Hack level as a fraction from 0 to 1; the header shows it times 100, so 0.376 reads "38 %".
	/// </summary>
	private float curHackPlayer;
	private float curHackEnemy;
	private bool endRound;
	/// <summary>
	/// GUIStyle names: indices 0..6 style the seven spawn buttons, 8 the player portrait and 9 the
	/// enemy portrait.
	/// </summary>
	private string[] faceCustomStyle;
	private float hackBarLeghtPlayer;
	private float hackBarLeghtEnemy;
	private bool isEnabled;
	private Component[] backgroundRenderers;
	private string namePlayer;
	private string nameEnemy;
	private bool menuEndBattle;
	/// <summary>
	/// Red crystals taken per nanokit, and the strength handed to UnitAI.NanokitUnit.
	/// </summary>
	private int medkitCost;
	private float medkitPower;
	private bool msgVictory;
	private bool painelCostA;
	private bool painelCostB;
	private bool painelTeleport;
	private string painelTeleportA;
	private string painelTeleportB;
	private bool painelSupply;
	private PoolObjects poolEMP;
	private SceneData sceneData;
	private SysData sysData;
	private TextData textData;
	private UnitAI unitAI;
	private string unitCostG;
	private string unitCostR;
	private string unitCostB;
	/// <summary>
	/// While set, the pause menu's Resume and Main Menu clicks are ignored and the ALERT window is
	/// drawn.
	/// </summary>
	private bool warning;
	private int warningId = 2;

	public void Start(){
		try{
		sysData = GameObject.Find("_System").GetComponent<SysData>();
		textData = sysData.gameObject.GetComponent<TextData>();
		}catch(System.Exception e){
			print(e);
		}
		poolEMP = GameObject.Find("_PoolFXEMP").GetComponent<PoolObjects>();
		sceneData = GameObject.Find("_SceneData").GetComponent<SceneData>();
		curHackPlayer = 0;
		curHackEnemy = 0;
		isEnabled = false;
		menuEndBattle = false;
		medkitCost = 2;
		medkitPower = 0.4f;
		painelTeleport = false;
		painelSupply = false;
		painelCostA = false;
		painelCostB = false;
		warning = false;
		// Needs sysData for the stage and enemy captain, so it runs after the lookups above.
		SetEnemyName();
	}

	public void OnGUI(){
		GUI.skin = skin;
		// Width left after the portrait area, split into ten; each crystal box is one slot wide.
		// At 1920x1080: 1920 - 594 = 1326, so a slot is 132.6 px.
		float orderSlot = Screen.width-Screen.height*0.55f;
	    orderSlot = orderSlot/10;
		string painelHacker; 
		string f;
		// Runs of spaces that push the three header fields apart; narrower screens get a shorter
		// run so the text fits.
		if (Screen.width<1280) f = "                     ";
		else f = "                                                               ";
	    painelHacker = "SHADOW DATA:  "+Mathf.RoundToInt(curHackPlayer*100).ToString()+" %"+f+
		"TIME: "+sceneData.GetTimeBattle()+f+
		"SHADOW DATA:  "+Mathf.RoundToInt(curHackEnemy*100).ToString()+" %";		
		
		if(isEnabled){
			if (menuEndBattle){
         		GUI.Box(new Rect(0,Screen.height*0.075f,Screen.width,Screen.height*0.625f),"PAUSE");
				GUI.Box(new Rect(0,Screen.height*0.7f,Screen.width,Screen.height*0.3f),"","BoxUnitSlot");
				// The click is tested before !warning, so the button still draws but does nothing
				// while the alert is up. Resume returns the status to battle and hides the menu.
				if (GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.75f,Screen.width*0.2f,Screen.height*0.2f), textData.GetText("resume"), "BoxClose") && !warning){
					if (sysData.IsSoundOn()){
						audio.volume = 0.5f;						
						audio.clip = soundClick;						
						audio.Play();
					}
					sysData.SetGameStatus(EnumGameStatus.battle);
					menuEndBattle = false;
				}				
				if (GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.75f,Screen.width*0.2f,Screen.height*0.2f), textData.GetText("selectCaptain"), "BoxClose")){
					// Past stage 0, leaving for captain selection first raises the ALERT window,
					// and WarningWindow does the load on confirm. At stage 0 it loads at once.
					if (sysData.GetStage() > 0)
						warning = true;
					else{
						if (sysData.IsSoundOn()){
							audio.volume = 0.5f;						
							audio.clip = soundClick;						
							audio.Play();
						}
						StartCoroutine(sysData.LoadLevel("SelectCaptain"));	
					}
				}		
				if (GUI.Button(new Rect(Screen.width*0.7f,Screen.height*0.75f,Screen.width*0.2f,Screen.height*0.2f), textData.GetText("mainMenu"), "BoxClose") && !warning){
					if (sysData.IsSoundOn()){
						audio.volume = 0.5f;						
						audio.clip = soundClick;						
						audio.Play();
					}
					isEnabled = false;
					StartCoroutine(sysData.LoadLevel("StartLogo"));							
				}			
			}
			// Drawn whenever warning is set, independent of menuEndBattle.
			if (warning)
				GUI.Window(0,new Rect(Screen.width*0.1f,Screen.height*0.25f,Screen.width*0.8f,Screen.height*0.4f),WarningWindow, "ALERT!");			
			
			GUI.Box(new Rect(0,0,Screen.height*0.18f,Screen.height*0.18f),"",faceCustomStyle[8]);
			GUI.Box(new Rect(0,Screen.height*0.18f,Screen.height*0.18f,Screen.height*0.04f),namePlayer,"BoxUnitSlot");
			
			// From the left, the player's boxes run blue, red, green, starting just right of the
			// portrait.
			GUI.Box(new Rect(Screen.height*0.18f+orderSlot*2,Screen.height*0.075f,orderSlot,Screen.height*0.045f),sysData.GetCrystalGreen().ToString(),"BoxCrystalGreen");
			GUI.Box(new Rect(Screen.height*0.18f+orderSlot,Screen.height*0.075f,orderSlot,Screen.height*0.045f),sysData.GetCrystalRed().ToString(),"BoxCrystalRed");
			GUI.Box(new Rect(Screen.height*0.18f,Screen.height*0.075f,orderSlot,Screen.height*0.045f),sysData.GetCrystalBlue().ToString(),"BoxCrystalBlue");
			GUI.Box(new Rect(Screen.height*0.18f,0,Screen.width-Screen.height*0.36f,Screen.height*0.075f),painelHacker,"BoxBarHacker");
			
			// The enemy side mirrors it: green, red, blue ending at the enemy portrait. aie must
			// have been set through SetAIEnemy, or these reads fail.
			GUI.Box(new Rect(Screen.width-Screen.height*0.18f-orderSlot*3,Screen.height*0.075f,orderSlot,Screen.height*0.045f),aie.GetCrystalGreen().ToString(),"BoxCrystalGreen");
			GUI.Box(new Rect(Screen.width-Screen.height*0.18f-orderSlot*2,Screen.height*0.075f,orderSlot,Screen.height*0.045f),aie.GetCrystalRed().ToString(),"BoxCrystalRed");
			GUI.Box(new Rect(Screen.width-Screen.height*0.18f-orderSlot,Screen.height*0.075f,orderSlot,Screen.height*0.045f),aie.GetCrystalBlue().ToString(),"BoxCrystalBlue");
			GUI.Box(new Rect(Screen.width-Screen.height*0.18f,0,Screen.height*0.18f,Screen.height*0.18f),"",faceCustomStyle[9]);
			GUI.Box(new Rect(Screen.width-Screen.height*0.18f,Screen.height*0.18f,Screen.height*0.18f,Screen.height*0.04f),nameEnemy,"BoxUnitSlot");
            
			//PAINEL CONTROLES
			if(sysData.GetGameStatus() == EnumGameStatus.battle){
				GUI.Box(new Rect(Screen.width*0.035f,Screen.height-Screen.width*0.0225f,Screen.width*0.21f,Screen.width*0.02f),unitCostG,"BoxUnitSlot");
				GUI.Box(new Rect(Screen.width*0.26f,Screen.height-Screen.width*0.0225f,Screen.width*0.21f,Screen.width*0.02f),unitCostR,"BoxUnitSlot");
				GUI.Box(new Rect(Screen.width*0.485f,Screen.height-Screen.width*0.0225f,Screen.width*0.21f,Screen.width*0.02f),unitCostB,"BoxUnitSlot");
				GUI.Box(new Rect(Screen.width*0.71f,Screen.height-Screen.width*0.0225f,Screen.width*0.1f,Screen.width*0.02f),"HACKER","BoxUnitSlot");
								
				// Buttons 0..6 map straight to BattlePainel cases: two per battleline (front,
				// center, back), then the hacker.
				if(GUI.Button(new Rect(Screen.width*0.035f,Screen.height-Screen.width*0.125f,Screen.width*0.1f,Screen.width*0.1f),"",faceCustomStyle[0]))BattlePainel(0);
				if(GUI.Button(new Rect(Screen.width*0.145f,Screen.height-Screen.width*0.125f,Screen.width*0.1f,Screen.width*0.1f),"",faceCustomStyle[1]))BattlePainel(1);
				if(GUI.Button(new Rect(Screen.width*0.26f,Screen.height-Screen.width*0.125f,Screen.width*0.1f,Screen.width*0.1f),"",faceCustomStyle[2]))BattlePainel(2);
				if(GUI.Button(new Rect(Screen.width*0.375f,Screen.height-Screen.width*0.125f,Screen.width*0.1f,Screen.width*0.1f),"",faceCustomStyle[3]))BattlePainel(3);
				if(GUI.Button(new Rect(Screen.width*0.485f,Screen.height-Screen.width*0.125f,Screen.width*0.1f,Screen.width*0.1f),"",faceCustomStyle[4]))BattlePainel(4);
				if(GUI.Button(new Rect(Screen.width*0.595f,Screen.height-Screen.width*0.125f,Screen.width*0.1f,Screen.width*0.1f),"",faceCustomStyle[5]))BattlePainel(5);
				if(GUI.Button(new Rect(Screen.width*0.71f,Screen.height-Screen.width*0.125f,Screen.width*0.1f,Screen.width*0.1f),"",faceCustomStyle[6]))BattlePainel(6);
				
				if(GUI.Button(new Rect(Screen.width*0.845f,Screen.height-Screen.width*0.195f,Screen.width*0.15f,Screen.width*0.06f),textData.GetText("recover"),"BoxSupplyRevive"))ButtonRecoverUnit();
				if(GUI.Button(new Rect(Screen.width*0.835f,Screen.height-Screen.width*0.13f,Screen.width*0.15f,Screen.width*0.06f),"NANOKIT","BoxSupplyMedicine"))ButtonMedkitUnit();
				// Runs the player branch of the EMP coroutine; its effect spans a frame, so it
				// cannot be a plain call.
				if(GUI.Button(new Rect(Screen.width*0.825f,Screen.height-Screen.width*0.065f,Screen.width*0.15f,Screen.width*0.06f),textData.GetText("emp"),"BoxSupplyRemedy"))StartCoroutine(ButtonEMP(true));
			}
			
			//ENDROUND
			if(endRound){
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),"");
				if(msgVictory)
					GUI.Box(new Rect(Screen.width*0.25f,Screen.height*0.5f-Screen.width*0.0625f,Screen.width*0.5f,Screen.width*0.125f),"","BoxVictory");
				else
					GUI.Box(new Rect(Screen.width*0.25f,Screen.height*0.5f-Screen.width*0.0625f,Screen.width*0.5f,Screen.width*0.125f),"","BoxDefeat");
			}
		}
	}
	
	public void BattlePainel (int i){
		// Clicks during pause are dropped before any crystal check or deduction.
		if (sysData.GetGameStatus() == EnumGameStatus.pause){
			return;
		}

		int n = 0;
		// Each case asks SceneData for a free slot on one battleline; a result of 9 skips
		// spawning. Templates come from GetUnitsPlayer in steps of three (0, 3, …, 18), and a unit
		// is activated only if UnitCost succeeded, which also deducts the price.
		switch(i){
			case 0:
			n = sceneData.GetBattleline("front");
			if(n != 9){
				unitAI = sceneData.GetUnitsPlayer(0);								
				if(UnitCost())
					sceneData.ActiveUnit(n,1,true);
			}			
			break;
			case 1:
			n = sceneData.GetBattleline("front");
			if(n != 9){
				unitAI = sceneData.GetUnitsPlayer(3);				
				if(UnitCost())
					sceneData.ActiveUnit(n,2,true);
			}			break;
			case 2:
			n = sceneData.GetBattleline("center");
			if(n != 9){
				unitAI = sceneData.GetUnitsPlayer(6);				
				if(UnitCost())
					sceneData.ActiveUnit(n,1,true);
			}			
			break;
			case 3:
			n = sceneData.GetBattleline("center");
			if(n != 9){
				unitAI = sceneData.GetUnitsPlayer(9);
				if(UnitCost())
					sceneData.ActiveUnit(n,2,true);
			}
			break;
			case 4:
			n = sceneData.GetBattleline("back");
			if(n != 9){
				unitAI = sceneData.GetUnitsPlayer(12);				
				if(UnitCost())
					sceneData.ActiveUnit(n,1,true);
			}			break;
			case 5:
			n = sceneData.GetBattleline("back");
			if(n != 9){
				unitAI = sceneData.GetUnitsPlayer(15);				
				if(UnitCost())
					sceneData.ActiveUnit(n,2,true);
			}			
			break;
			case 6:
			n = sceneData.GetBattleline("hacker");
			if(n != 9){
				unitAI = sceneData.GetUnitsPlayer(18);
				if(UnitCost())
					sceneData.ActiveUnit(7,1,true);
			}
			break;
		}
		// n stays 0 for an index outside 0..6, since no case runs.
		print("UnitSlot: "+n);
	}
	
	/// <summary>
	/// Reallocates both arrays, so any faces or styles set earlier are lost. Call it before
	/// SetFaceCustomStyle and SetPainelFaces.
	/// </summary>
	public void ConfigMe(){
		painelFaces = new EnumPainelFace[8];
		faceCustomStyle = new string[10];
		ConfigSlots();
		namePlayer = sysData.captainPlayer.ToString().ToUpper();
		SetEnemyName();
	}
	
	/// <summary>
	/// Builds the three role labels with a cost digit appended to each localized text. For example,
	/// landford, lethal and omega get frontline 3, support 2, longrange 2. The digits are display
	/// only; the real charge comes from the unit's cost fields in UnitCost.
	/// </summary>
	public void ConfigSlots(){
		unitCostG = textData.GetText("frontline");
		unitCostR = textData.GetText("support");
		unitCostB = textData.GetText("longrange");
		if(sysData.captainPlayer == EnumCaptain.landford || sysData.captainPlayer == EnumCaptain.lethal || sysData.captainPlayer == EnumCaptain.omega){
			unitCostG += "3";
			unitCostR += "2";
			unitCostB += "2";
		}else if(sysData.captainPlayer == EnumCaptain.kalya || sysData.captainPlayer == EnumCaptain.bork || sysData.captainPlayer == EnumCaptain.alpha){
			unitCostG += "2";
			unitCostR += "3";
			unitCostB += "2";
		}else {
			unitCostG += "2";
			unitCostR += "2";
			unitCostB += "3";
		}
	}
	
	/// <summary>
	/// Picks the attacking player unit with the lowest GetResistenceLevel among those below max
	/// resistence. The first damaged unit seeds target, and later damaged units replace it only
	/// when lower. If none is damaged, count stays 0 and no crystals are spent.
	/// </summary>
	public void ButtonMedkitUnit(){
		if(sysData.GetCrystalRed() < medkitCost)
			print("Insuficient Red Crystal energy");
		else{
			int count = 0;
			List<UnitAI> attackingUnits = new List<UnitAI>();
			UnitAI[] playerUnits = GameObject.Find("PoolUnitPlayer").GetComponentsInChildren<UnitAI>();
			foreach (UnitAI u in playerUnits){
				if(u.GetUnitStatus() == EnumUnitStatus.attack)
					attackingUnits.Add(u);
			}
			UnitAI target = null;
			foreach (UnitAI au in attackingUnits){
				if (count == 0 && au.resistence < au.maxResistence){
					count ++;
					target = au;
				}
				
				if (count > 0 && au.GetResistenceLevel() < target.GetResistenceLevel() && au.resistence < au.maxResistence){
					target = au;
				}
			}
		
			if(count > 0 && target != null){
				print (target.gameObject.name+" RESISTENCE: "+target.resistence.ToString());
				StartCoroutine(target.NanokitUnit(medkitPower));
				// Crystals are deducted only after the heal coroutine has started on a found
				// target.
				sysData.SetCrystalRed(sysData.GetCrystalRed() - medkitCost);
				print ("NANOKIT: "+target.gameObject.name+" RESISTENCE: "+target.resistence.ToString());
			}
		}
	}
	
	/// <summary>
	/// For the player: needs 5 blue crystals and an enemy hack above 0.01. It lowers that hack by
	/// 0.01 (0.25 becomes 0.24, shown as 24 %), charges 5 blue, stops the right terminal's
	/// particles, waits one frame, then spawns pooled EMP particles. The enemy branch mirrors this
	/// against the player's hack with no crystal charge.
	/// </summary>
	public IEnumerator ButtonEMP(bool isPlayer){
		GameObject go;
		Transform tpl = GameObject.Find("TerminalParticleLeft").transform;
		Transform tpr = GameObject.Find("TerminalParticleRight").transform;
		
		if(isPlayer){
			if(sysData.GetCrystalBlue()<5){
				print("Insuficient Blue Crystal energy");
				// yield break ends the coroutine here, so the EMP sound below is not played on
				// this path.
				yield break;
			}
			
			if(curHackEnemy>0.01f){
			curHackEnemy = curHackEnemy - 0.01f;
			sysData.SetCrystalBlue(sysData.GetCrystalBlue()-5);
			tpr.particleSystem.enableEmission = false;
			// One frame passes between stopping emission and spawning the effect.
			yield return null;
			try{
				go = poolEMP.MakeGameObject(new Vector3(20,20,8.5f),Quaternion.Euler(-90,0,0));
				go.particleSystem.Play();
			}catch(System.Exception e){
				print("EMP FX: "+e);
			}
			}else
				yield break;
		}else{
			if(curHackPlayer>0.01f){
			curHackPlayer = curHackPlayer - 0.01f;
			tpl.particleSystem.enableEmission = false;
			yield return null;
			try{
				go = poolEMP.MakeGameObject(new Vector3(-20,20,8.5f),Quaternion.Euler(-90,0,0));
				go.particleSystem.Play();
			}catch(System.Exception e){
				print("EMP FX: "+e);
			}
			}
		}
		
		if (sysData.IsSoundOn()){
			audio.volume = 0.75f;			
			audio.clip = soundEMP;			
			audio.Play();
		}
	}
	
	/// <summary>
	/// Revives the first defeated unit found in hierarchy order, for 5 green crystals. Nothing is
	/// spent if no unit is defeated.
	/// </summary>
	public void ButtonRecoverUnit(){		
		if(sysData.GetCrystalGreen() < 5)
			print("Insuficient Green Crystal energy");
		else{
			UnitAI[] arrayU = GameObject.Find("PoolUnitPlayer").GetComponentsInChildren<UnitAI>();
			UnitAI defeated = null;
			
			foreach (UnitAI u in arrayU){
				if(u.GetUnitStatus() == EnumUnitStatus.defeat){
					defeated = u;
					break;
				}
			}
		
			if(defeated != null){
				StartCoroutine(defeated.RecoverUnit());
				sysData.SetCrystalGreen(sysData.GetCrystalGreen() - 5);
				print ("RECOVER: "+defeated.gameObject.name);
			}
		}
	}
	
	/// <summary>
	/// Returns a unit for a supply kind, or null. "medkit" gives the damaged attacking unit with
	/// the lowest raw resistence. "remedy" picks at random among attacking units with a negative
	/// attack or defense modifier. "recover" picks at random among defeated units.
	/// </summary>
	public UnitAI SearchTarget(string button){
		int count = 0;
		List<UnitAI> arrayU = new List<UnitAI>();
		List<UnitAI> candidates = new List<UnitAI>();
		
		foreach (UnitAI u in GameObject.Find("PoolUnitPlayer").GetComponentsInChildren<UnitAI>()){
			if(u.GetUnitStatus() == EnumUnitStatus.attack){
				count ++;
				arrayU.Add(u);
				print("TC1 = "+count);
		}}
		
		UnitAI target;
		
		if(arrayU.Count > 0){
			target = null;
			count = 0;
			if(button == "medkit"){
				foreach (UnitAI unit in arrayU){
					if (count == 0 && unit.resistence < unit.maxResistence){
						target = unit;
						count ++;
					}
					else
					if (count > 0 && unit.resistence < target.resistence && unit.resistence < unit.maxResistence){
						target = unit;
					}
				print("TC2 = "+count);
				}
				return count<=0?null:target;
			}
			else if(button == "remedy"){
				// Looping over a ToArray copy lets the body append to arrayU without breaking
				// enumeration; afterwards each attacking unit is in the list twice, and both
				// entries pass the filter below.
				foreach (UnitAI r in arrayU.ToArray()){
					if(r.GetUnitStatus() == EnumUnitStatus.attack){
						count ++;
						arrayU.Add(r);
						print("TC1 = "+count);
				}}
				foreach (UnitAI s in arrayU){
					if(s.modAttack < 0 || s.modDefense < 0){
						count ++;
						candidates.Add(s);
				}}		
				// Random.Range with int bounds excludes the upper bound, so the index is always
				// within candidates.
				return candidates.Count<=0?null:candidates[Random.Range(0,candidates.Count)];
			}else
				return null;
		}
		else if(button == "recover"){
			arrayU = new List<UnitAI>(GameObject.Find("PoolUnitPlayer").GetComponentsInChildren<UnitAI>());
			count = 0;
			foreach (UnitAI unit in arrayU){
				if(unit.GetUnitStatus() == EnumUnitStatus.defeat){
					count ++;
					candidates.Add(unit);
			}}
			return count<=0?null:candidates[Random.Range(0,candidates.Count)];
		}
		else
			return null;
	}
	
	/// <summary>
	/// All-or-nothing: every crystal is checked before any is deducted. Costs R2 B0 G3 against
	/// stock 5/1/2 fail on green, so nothing changes and false is returned. It reads unitAI, which
	/// BattlePainel sets right before calling.
	/// </summary>
	public bool UnitCost(){		
		bool cost = false;
		if(sysData.GetCrystalRed() >= unitAI.costRed &&
		   sysData.GetCrystalBlue() >= unitAI.costBlue &&
		   sysData.GetCrystalGreen() >= unitAI.costGreen)
			cost = true;
		
		if(cost){
			sysData.SetCrystalRed(sysData.GetCrystalRed()-unitAI.costRed);
			sysData.SetCrystalBlue(sysData.GetCrystalBlue()-unitAI.costBlue);
			sysData.SetCrystalGreen(sysData.GetCrystalGreen()-unitAI.costGreen);
		}
		
		return cost;
	}
	
	/// <summary>
	/// Rects here are relative to the ALERT window. Confirm loads captain selection; Back clears
	/// warning, which re-enables Resume and Main Menu.
	/// </summary>
	public void WarningWindow(int windowID) {
		GUI.Box(new Rect(Screen.width*0.05f,Screen.height*0.1f,Screen.width*0.7f,Screen.height*0.1f),textData.GetText("resumeWarning"),"BoxUnitSlot");
        if(GUI.Button(new Rect(Screen.width*0.225f,Screen.height*0.25f,Screen.width*0.16f,Screen.height*0.075f), textData.GetText("confirm"), "BoxClose"))
			StartCoroutine(sysData.LoadLevel("SelectCaptain"));
		if(GUI.Button(new Rect(Screen.width*0.425f,Screen.height*0.25f,Screen.width*0.16f,Screen.height*0.075f), textData.GetText("back"), "BoxClose"))
			warning = false;
    }
	
	public EnumPainelFace GetPainelFaces(int i){
		return painelFaces[i];
	}
	public float GetCurHackPlayer(){
		return curHackPlayer;
	}
	
	public float GetCurHackEnemy(){
		return curHackEnemy;
	}
	
	public int GetMedkitCost(){
		return medkitCost;
	}
	
	public float GetMedkitPower(){
		return medkitPower;
	}
	
	/// <summary>
	/// Maps a panel slot to a unit index through SceneData.GetUnitsActive, then fetches that unit.
	/// </summary>
	public UnitAI GetUnitData(int bp){
		return sceneData.GetUnitsPlayer(sceneData.GetUnitsActive(bp));
	}
	
	/// <summary>
	/// Empty when the slot has no unit or an inactive one, or when its face style is one of the
	/// four closed-slot styles. Otherwise it reads "HEALTH: " followed by the resistence value.
	/// </summary>
	public string GetUnitResistence(int bp){
		string r = "";
		if(GetUnitData(bp) != null && GetUnitData(bp).GetUnitStatus() != EnumUnitStatus.inactive)
		r = "HEALTH: "+GetUnitData(bp).resistence.ToString(); 
		if (faceCustomStyle[bp] == "UnitCloseFront" || faceCustomStyle[bp] == "UnitCloseCentral" || faceCustomStyle[bp] == "UnitCloseBack" || faceCustomStyle[bp] == "UnitCloseHacker")
		r = "";
		return r;
	}
	
	public void SetAIEnemy(AIEnemy aIEnemy){
		aie = aIEnemy;
	}
	
	/// <summary>
	/// Parameters come green first, but the Color is built as (r, g, b), so callers pass g, r, b.
	/// It sets "_Color" on each renderer's material.
	/// </summary>
	public void SetBackgroundColor(float g, float r, float b){
		foreach (Renderer component in backgroundRenderers){
			component.material.SetColor("_Color",new Color(r,g,b,1));
		}
	}
	
	/// <summary>
	/// Clamps to 0..1, so 1.3 is stored as 1 and -0.2 as 0.
	/// </summary>
	public void SetCurHackPlayer(float f){
		if (f < 0)
			f = 0;
		if (f > 1)
			f = 1;
		curHackPlayer = f;
	}
	
	public void SetCurHackEnemy(float f){
		if (f < 0)
			f = 0;
		if (f > 1)
			f = 1;
		curHackEnemy = f;
	}
	
	/// <summary>
	/// Indices outside 0..9 are only logged. From stage 6 the enemy portrait (index 9) is forced to
	/// the guardian face, and to the boss face at stage 8, whatever style was passed in.
	/// </summary>
	public void SetFaceCustomStyle(int i, string customStyle){
		if (i > 9 || i <0)
			print("faceCustomStyle valid range : 0 to 9 ");
		else{
			faceCustomStyle[i] = customStyle;
			if (i == 9 && sysData.GetStage() >= 6){
				faceCustomStyle[i] = "FaceGuardian";
				if (sysData.GetStage() == 8)
				faceCustomStyle[i] = "FaceBoss";
			}
		}
	}
	
	public void SetIsEnabled(bool b){
		isEnabled = b;
	}
	
	public void SetMenuEndBattle(bool b){
		menuEndBattle = b;
	}
	
	/// <summary>
	/// Matches the portrait override: "GUARDIAN" from stage 6, "ANCIENT" at stage 8, otherwise the
	/// enemy captain's enum name in upper case.
	/// </summary>
	public void SetEnemyName(){
		if (sysData.GetStage() >= 6){
				nameEnemy = "GUARDIAN";
				if (sysData.GetStage() == 8)
				nameEnemy = "ANCIENT";
			}
		else
			nameEnemy = sysData.captainEnemy.ToString().ToUpper();
	}
	
	public void SetPainelFaces(int i , EnumPainelFace enumPF){
		if(i > 7 || i < 0)
			print ("painelFaces valid range : 0 to 7 ");
		else
			painelFaces[i] = enumPF;
	}
	
	/// <summary>
	/// show turns on the full-screen end-of-round overlay in OnGUI; isVictory picks the victory or
	/// defeat banner.
	/// </summary>
	public void SetWinner(bool isVictory,  bool show){
		msgVictory = isVictory;
		endRound = show;
	}
	
	/// <summary>
	/// Replaces the label that ConfigSlots built, including its cost digit.
	/// </summary>
	public void SetUnitCostG(string s){
		unitCostG = s;
	}
	
	public void SetUnitCostB(string s){
		unitCostB = s;
	}
	
	public void SetUnitCostR(string s){
		unitCostR = s;
	}
}
