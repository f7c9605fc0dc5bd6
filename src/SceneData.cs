/*
 * Runs a best-of-three battle scene between the player and an enemy driven by an AIEnemy. Start
 * reads shared settings from the _System object's SysData, builds a parked pool of 19 units per
 * side, maps each side's battle-line slots to scene transforms, picks map and music by enemy
 * faction, and calls StartBattle, which launches NewRound. While SysData reports battle status,
 * Update ticks once a second to grant crystals, run the round clock and judge the round from the
 * two hack values. Victory and Defeat then start another round or load the next scene. SetAIEnemy
 * has to run before Start, because NewRound calls aie at once.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class SceneData : MonoBehaviour {

	public EnumGameStatus gameStatus;
	AIEnemy aie;
	GUIBattlePainel gbp;
	GUIRound guiRound;
	/// <summary>
	/// Each of these three arrays holds seven prefabs, one per unit type; ConfigPoolUnit uses index
	/// 0 for pool slots 0-2, 1 for 3-5, 2 for 6-8, 3 for 9-11, 4 for 12-14, 5 for 15-17 and 6 for
	/// slot 18.
	/// </summary>
	public GameObject[] prefabsUnitsAO;
	public GameObject[] prefabsUnitsIZ;
	public GameObject[] prefabsUnitsML;
	GameObject poolUnitEnemy;
	GameObject poolUnitPlayer;
	/// <summary>
	/// Current round, 1 to 3; StartBattle sets it and Victory or Defeat advance it.
	/// </summary>
	int round;
	/// <summary>
	/// Rounds the player has won in this match; a second win ends it.
	/// </summary>
	int roundWin;	
	/// <summary>
	/// Seconds left before Update's next one-second tick.
	/// </summary>
	float secondCooldown;
	SysData sysData;
	public Material materialEnemy;
	
	/// <summary>
	/// Start keeps only the map matching the enemy faction active.
	/// </summary>
	public GameObject mapAO;
	public GameObject mapIZ;
	public GameObject mapML;
	
	/// <summary>
	/// Ten spawn points per side, filled by SetBattleLines; ActiveUnit indexes them by battle line.
	/// </summary>
	Transform[] lineEnemy;
	Transform[] linePlayer;
	/// <summary>
	/// Terminal particle transforms; NewRound turns their emission off each round.
	/// </summary>
	Transform tpl;
	Transform tpr;
	/// <summary>
	/// Seconds left in the round; NewRound sets 90 and Update counts it down.
	/// </summary>
	int timeBattle;
	/// <summary>
	/// Enemy pool of 19 units indexed by pool code; ConfigPoolUnit sets each unit's code to its
	/// index.
	/// </summary>
	UnitAI[] unitsEnemy;
	
	UnitAI[] unitsPlayer;
	/// <summary>
	/// Player's occupied lines: entry i holds the pool code of the unit on line i, or 19 when the
	/// line is free, a value outside the pool's 0-18 range. NewRound refills it with 19.
	/// </summary>
	int[] unitsActive;
			
	public virtual void Start() {

		// Lookup failures in this block are printed and Start carries on.
		try {
			sysData = (SysData)GameObject.Find("_System").GetComponent(typeof(SysData));
			
			tpl=GameObject.Find("TerminalParticleLeft").transform;
		tpr=GameObject.Find("TerminalParticleRight").transform;
		} catch (Exception e){
			print (e);
		}
		gbp = (GUIBattlePainel)(GetComponent(typeof(GUIBattlePainel)));
		// RoundScreen is found before it is hidden, since GameObject.Find skips inactive objects;
		// NewRound shows it again.
		guiRound = (GUIRound)GameObject.Find("RoundScreen").
			GetComponent(typeof(GUIRound));
		guiRound.gameObject.SetActive(false);
		


		// The pools must exist before ConfigPoolUnit, which writes into them through a shared
		// array reference.
		unitsPlayer = new UnitAI[19];
		unitsEnemy = new UnitAI[19];
		unitsActive = new int[8];

		// The enemy captain is settled before the pools and lines are built, as those read
		// sysData's enemy faction and captain. Outside skirmish it comes from the stage's enemy
		// list; in skirmish RandomEnemy picks it.
		if (!sysData.IsSkirmish())
			sysData.SetCaptain(sysData.GetCaptainEnemyList(sysData.GetStage()),false);
		else
			sysData.RandomEnemy();

		ConfigPoolUnit(sysData.factionPlayer,"Player");
		ConfigPoolUnit(sysData.factionEnemy,"Enemy");
		
		SetBattleLines(sysData.captainPlayer, true);
		SetBattleLines(sysData.captainEnemy, false);
		
		// Map and music follow the enemy faction: zamorianEmpire gets the IZ map and track 2,
		// machineLegion the ML map and track 3, any other faction the AO map and track 1.
		if (sysData.factionEnemy == EnumFaction.zamorianEmpire) {
			mapAO.SetActive(false);
			mapML.SetActive(false);
			mapIZ.SetActive(true);
			StartCoroutine(sysData.MusicOn(2));
		}
		else if (sysData.factionEnemy ==EnumFaction.machineLegion) {
			mapAO.SetActive(false);
			mapML.SetActive(true);
			mapIZ.SetActive(false);	
			StartCoroutine(sysData.MusicOn(3));
		}
		else {
			mapAO.SetActive(true);
			mapML.SetActive(false);
			mapIZ.SetActive(false);
			StartCoroutine(sysData.MusicOn(1));
		}
		
		((FadeInOut)sysData.GetComponent(typeof(FadeInOut))).FadeIn();
		gbp.ConfigMe();
		// StartCoroutine runs NewRound up to its first wait inside this call, so the pools, lines
		// and aie have to be ready by this point.
		StartBattle();
	}
				
	public virtual void Update() {
		
		// Nothing ticks outside battle status, so the round intro, the win and loss banners and
		// the Escape menu all pause both the clock and the crystal income.
		if (sysData.GetGameStatus() == EnumGameStatus.battle) {
			// The counter resets to 1 instead of carrying the overshoot, so ticks land slightly
			// more than a second apart.
			if (secondCooldown>0)
				secondCooldown-=Time.deltaTime;
			else {
				secondCooldown=1;
				// Each tick grants one crystal of every colour.
				sysData.SetCrystalRed(sysData.GetCrystalRed()+1);
				sysData.SetCrystalBlue(sysData.GetCrystalBlue()+1);
				sysData.SetCrystalGreen(sysData.GetCrystalGreen()+1);
				
			 	// The clock stops at zero rather than going negative.
			 	if (timeBattle>0)
					timeBattle--;
				// At time-out the player wins only with a strictly higher hack value, so a tie is
				// a defeat. Before time-out a hack value of exactly 1 ends the round, the player's
				// checked first. Victory and Defeat leave battle status at once, so only one of
				// them starts per round.
				if (timeBattle<=0) 
					if (gbp.GetCurHackPlayer() > gbp.GetCurHackEnemy())
						StartCoroutine(Victory());
					else
						StartCoroutine(Defeat());
				else 
					if (gbp.GetCurHackPlayer()==1)
						StartCoroutine(Victory());
					else if (gbp.GetCurHackEnemy()==1)
						StartCoroutine(Defeat());
			}
			// Escape leaves battle status and opens the end-battle menu; ticking stays stopped
			// until battle status is set again, as ActiveUnit and NewRound do.
			if (Input.GetKeyDown(KeyCode.Escape)) {
				sysData.SetGameStatus(EnumGameStatus.menuScreen);
				gbp.SetMenuEndBattle(true);
			}
		} 
		
		
	}


	/// <summary>
	/// Records a won round, shows the win banner for two seconds, then starts the next round or, at
	/// two wins, ends the match. Trace: winning round 1 gives 1-0 and round 2; winning round 2
	/// makes roundWin 2 and ends the match; losing it leads to round 3 through Defeat.
	/// </summary>
	public virtual IEnumerator Victory () {
		sysData.SetGameStatus(EnumGameStatus.menuScreen);
		roundWin++;
		guiRound.SetRoundWin(round, true);
		gbp.SetWinner(true,true);
		yield return new WaitForSeconds(2);
		gbp.SetWinner(true,false);
		// Round 3 is only reached at one win each, so a win there always lands in the second
		// branch.
		if ((round<3)&(roundWin<2)) {
			round++;
			StartCoroutine(NewRound());	
		} else if (roundWin==2) {
		
			//Ordem Fim de Jogo
			sysData.SetIsWinner(true);
			sysData.SetGameStatus(EnumGameStatus.battleOver);
			// Below stage 8 the game returns to the menu; from stage 8 it saves, stops the music
			// and loads HQOpening.
			if (sysData.GetStage() < 8)
				StartCoroutine(sysData.LoadLevel("MenuScreen"));
			else {
				sysData.SaveGame(false);
				StartCoroutine(sysData.MusicOff());
				StartCoroutine(sysData.LoadLevel("HQOpening"));			
			}
		}

	}
				
	/// <summary>
	/// Mirrors Victory for a lost round; roundWin is left unchanged.
	/// </summary>
	public virtual IEnumerator Defeat () {
		sysData.SetGameStatus(EnumGameStatus.menuScreen);
		guiRound.SetRoundWin(round, false);
		gbp.SetWinner(false,true);
		yield return new WaitForSeconds(2);
		gbp.SetWinner(false,false);
		// Another round follows a loss in round 1, or a loss in round 2 after winning round 1
		// (1-1). A loss in round 2 at 0-1, or any loss in round 3, ends the match as lost.
		if (round==1 || ((round==2) & (roundWin==1))) {
			round++;
			StartCoroutine(NewRound());	
		} else {
			sysData.SetIsWinner(false);
			sysData.SetGameStatus(EnumGameStatus.battleOver);
			Application.LoadLevel("MenuScreen");
		}

	}

	/// <summary>
	/// Returns the first free player slot, one whose unitsActive entry is 19, inside the range the
	/// captain's layout gives the line type, or 9 when none is free; 9 lies outside the eight
	/// slots. Example: landford with slot 0 taken and slot 1 free, asking for front, gets 1.
	/// </summary>
	public virtual int GetBattleline (String lineType) {
		int basePos,bl=9;
		if (lineType == "front") {
			// Front slots: 0-2 for landford, omega and lethal, whose layout has three frontal
			// lines, otherwise 0-1.
			if ((sysData.captainPlayer == EnumCaptain.landford)|
				    (sysData.captainPlayer == EnumCaptain.omega)|
				    (sysData.captainPlayer == EnumCaptain.lethal)) {
				for (basePos = 0; basePos <3; basePos++)
						if (unitsActive[basePos]==19) {
							bl=basePos;
							break;
						}
				} else {
					for (basePos = 0; basePos <2; basePos++)
						if (unitsActive[basePos]==19) {
							bl=basePos;
							break;
						}
				}
		} else if (lineType == "center") {
			// Center slots: 2-4 for kalya, alpha and bork; 3-4 for landford, omega and lethal,
			// whose front already takes slot 2; otherwise 2-3.
			if ((sysData.captainPlayer == EnumCaptain.kalya)|
				    (sysData.captainPlayer == EnumCaptain.alpha)|
				    (sysData.captainPlayer == EnumCaptain.bork)) {
				for (basePos = 2; basePos <5; basePos++)
						if (unitsActive[basePos]==19) {
							bl=basePos;
							break;
						}
				} else if ((sysData.captainPlayer == EnumCaptain.landford)|
				    			(sysData.captainPlayer == EnumCaptain.omega)|
				    			(sysData.captainPlayer == EnumCaptain.lethal)) {
					for (basePos = 3; basePos <5; basePos++)
							if (unitsActive[basePos]==19) {
								bl=basePos;
								break;
							}
				} else {
					for (basePos = 2; basePos <4; basePos++)
						if (unitsActive[basePos]==19) {
							bl=basePos;
							break;
						}
				}
		} else if (lineType == "back") {
			// Back slots: 4-6 for claus, zark and dlinia, otherwise 5-6.
			if ((sysData.captainPlayer == EnumCaptain.claus)|
				    (sysData.captainPlayer == EnumCaptain.zark)|
				    (sysData.captainPlayer == EnumCaptain.dlinia)) {
				for (basePos = 4; basePos <7; basePos++)
						if (unitsActive[basePos]==19) {
							bl=basePos;
							break;
						}
				} else {
					for (basePos = 5; basePos <7; basePos++)
						if (unitsActive[basePos]==19) {
							bl=basePos;
							break;
						}
				}
		} else {
			// Any other line type asks only for the hacker slot, 7.
			if (unitsActive[7]==19) {
					bl=7;
			} else {
				bl=9;
			}
		}//endIf
		
		return bl;
	}	
	
	/// <summary>
	/// Resets both sides for a round: AI, unit pools, player slots, starting crystals, panel faces,
	/// particles, clock and hack values, then plays the round intro. Update resumes ticking only
	/// once the last step restores battle status.
	/// </summary>
	public virtual IEnumerator NewRound () {
		// A fresh array, then every slot set to 19 so all player lines read as free.
		unitsActive = new int[8];
		aie.NewRound(sysData.captainEnemy);
		foreach (UnitAI unit in unitsPlayer)
				unit.UnitReset();
		foreach (UnitAI unit in unitsEnemy)
				unit.UnitReset();
		for (int n=0; n<unitsActive.Length; n++)
				unitsActive[n]=19;
		
		EnumCaptain captain=sysData.captainPlayer;

		// Starting crystals: claus, dlinia and zark get 20 blue; kalya, alpha and bork 20 red; any
		// other captain 20 green; the other two colours start at 10.
		if ((captain==EnumCaptain.claus)|
			(captain==EnumCaptain.dlinia)|
			(captain==EnumCaptain.zark)) {
			sysData.SetCrystalRed(10);
			sysData.SetCrystalBlue(20);
			sysData.SetCrystalGreen(10);
		}else if ((captain==EnumCaptain.kalya)|
			(captain==EnumCaptain.alpha)|
			(captain==EnumCaptain.bork)) {
			sysData.SetCrystalRed(20);
			sysData.SetCrystalBlue(10);
			sysData.SetCrystalGreen(10);
		} else {
			sysData.SetCrystalRed(10);
			sysData.SetCrystalBlue(10);
			sysData.SetCrystalGreen(20);	
		}
		// Player faces go through gbp and also refresh the panel styles; enemy faces go to aie.
		ResetPainelFaces(sysData.captainPlayer,true);
		ResetPainelFaces(sysData.captainEnemy,false);
		tpl.particleSystem.enableEmission=false;
		tpr.particleSystem.enableEmission=false;
		secondCooldown=1;
		timeBattle=90;
		gbp.SetCurHackPlayer(0);	
		gbp.SetCurHackEnemy(0);
		// Round 1 waits three extra seconds before the intro.
		if (round ==1)
			yield return new WaitForSeconds(3);
		guiRound.gameObject.SetActive(true);
		StartCoroutine(guiRound.RoundStart(round));
		// Waits 4.5 seconds for the round intro before play resumes.
		yield return new WaitForSeconds(4.5f);
		print ("Stage: "+sysData.GetStage()+
			" Victories: "+roundWin+"\nRound "+round+" Fight!");
		
		sysData.SetGameStatus(EnumGameStatus.battle);
	}

	/// <summary>
	/// Places a pool unit on a battle line and returns its pool code. battleLine indexes both the
	/// spawn points and unitsActive, so it has to be 0-7. Only the player side is recorded in
	/// unitsActive here; enemy slots live in aie, as DeactiveUnit shows. Setting battle status also
	/// resumes Update's clock.
	/// </summary>
	public virtual int ActiveUnit(int battleLine, int unitCode, bool isPlayer) {
		int basePos=GetUnitPoolCode(battleLine,unitCode,isPlayer);

		if (isPlayer) {
			// The unit's ActiveUnit coroutine runs up to its first wait before the unit is moved
			// onto the spawn point.
			StartCoroutine(unitsPlayer[basePos].ActiveUnit());
			unitsPlayer[basePos].gameObject.transform.
				position=linePlayer[battleLine].position;
			unitsActive[battleLine]= basePos;
			sysData.SetGameStatus(EnumGameStatus.battle);
		} else {
			StartCoroutine(unitsEnemy[basePos].ActiveUnit());
			unitsEnemy[basePos].gameObject.transform.
				position=lineEnemy[battleLine].position;
		}

		return basePos;
	}
	
	/// <summary>
	/// Frees the slot holding pool code code: the first matching player slot in unitsActive, or the
	/// enemy slot through aie, goes back to 19. If no slot holds the code, nothing changes.
	/// </summary>
	public virtual void DeactiveUnit(int code, bool isPlayer) {
	
		if (isPlayer) {
			for (int n=0; n<8; n++)
				if (unitsActive[n]==code){
					unitsActive[n] = 19;
					break;
				}
		} else {
			for (int n=0; n<8; n++)
				if (aie.GetUnitsActive(n)==code){
					aie.SetUnitsActive(n,19);
					break;
				}
		}
	}


	public virtual int GetUnitPoolCode (int battleLine, int unitCode, bool isPlayer) {
		int basePos = 0;
			
		if (battleLine == 0) {
			if (unitCode == 1)
				basePos=0;
			else
				basePos=3;
		} else if (battleLine == 1) {
			if (unitCode == 1)
				basePos=1;
			else
				basePos=4;		
		} else if ((battleLine == 2) && (isPlayer!=false)) {
			if ((unitCode == 1) && 
				(gbp.GetPainelFaces(battleLine)==EnumPainelFace.frontalClose))
				basePos=2;
			else if ((unitCode == 1) && 
				(gbp.GetPainelFaces(battleLine)==EnumPainelFace.centralClose))
				basePos=6;
			else if ((unitCode == 2) && 
				(gbp.GetPainelFaces(battleLine)==EnumPainelFace.frontalClose))
				basePos=5;	
			else if ((unitCode == 2) && 
				(gbp.GetPainelFaces(battleLine)==EnumPainelFace.centralClose))
				basePos=9;	
		} else if ((battleLine == 2) && (isPlayer==false)) {
			if ((unitCode == 1) && 
				(aie.GetPainelFaces(battleLine)==EnumPainelFace.frontalClose))
				basePos=2;
			else if ((unitCode == 1) && 
				(aie.GetPainelFaces(battleLine)==EnumPainelFace.centralClose))
				basePos=6;
			else if ((unitCode == 2) && 
				(aie.GetPainelFaces(battleLine)==EnumPainelFace.frontalClose))
				basePos=5;	
			else if ((unitCode == 2) && 
				(aie.GetPainelFaces(battleLine)==EnumPainelFace.centralClose))
				basePos=9;	
		}
		
		if (battleLine == 3) {
			if (unitCode == 1)
				basePos=7;
			else
				basePos=10;
		} else  if ((battleLine == 4) && (isPlayer != false)) {
			if ((unitCode == 1) && 
				(gbp.GetPainelFaces(battleLine)==EnumPainelFace.centralClose))
				basePos=8;
			else if ((unitCode == 1) && 
				(gbp.GetPainelFaces(battleLine)==EnumPainelFace.backClose))
				basePos=12;	
			else if ((unitCode == 2) && 
				(gbp.GetPainelFaces(battleLine)==EnumPainelFace.centralClose))
				basePos=11;	
			else if ((unitCode == 2) && 
				(gbp.GetPainelFaces(battleLine)==EnumPainelFace.backClose))
					basePos=15;	
		} else if ((battleLine == 4) && (isPlayer == false)) {
			if ((unitCode == 1) && 
				(aie.GetPainelFaces(battleLine)==EnumPainelFace.centralClose))
				basePos=8;
			else if ((unitCode == 1) && 
				(aie.GetPainelFaces(battleLine)==EnumPainelFace.backClose))
				basePos=12;	
			else if ((unitCode == 2) && 
				(aie.GetPainelFaces(battleLine)==EnumPainelFace.centralClose))
				basePos=11;	
			else if ((unitCode == 2) && 
				(aie.GetPainelFaces(battleLine)==EnumPainelFace.backClose))
					basePos=15;	
		}	
		if (battleLine == 5) {
			if (unitCode == 1)
				basePos=13;
			else
				basePos=16;
		}
		if (battleLine == 6) {
			if (unitCode == 1)
				basePos=14;
			else
				basePos=17;
		}
		if (battleLine == 7) {
			basePos=18;
		}
		
		return basePos;
		
	}
	
	/// <summary>
	/// Sets one panel slot's face style from the player's faction: battleLine 1 to 6 give the
	/// faction's unit faces in pool order, any other value its hacker face. Factions other than
	/// orionAlliance and zamorianEmpire use the ML styles.
	/// </summary>
	public virtual void SetGBPFace(int battleLine) {
		if (sysData.factionPlayer == EnumFaction.orionAlliance)
			if (battleLine==1)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceAOInfantary"); 
			else if (battleLine==2)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceAOHeavy"); 
			else if (battleLine==3)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceAOMedic"); 
			else if (battleLine==4)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceAOEngineer"); 
			else if (battleLine==5)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceAOSniper"); 
			else if (battleLine==6)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceAODrone"); 
			else 
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceAOHacker"); 
		else if (sysData.factionPlayer == EnumFaction.zamorianEmpire)
			if (battleLine==1)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceIZLancer"); 
			else if (battleLine==2)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceIZBrutal"); 
			else if (battleLine==3)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceIZChemistry"); 
			else if (battleLine==4)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceIZVeteran"); 
			else if (battleLine==5)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceIZCannon"); 
			else if (battleLine==6)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceIZArcher"); 
			else 
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceIZHacker"); 
		else 
			if (battleLine==1)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceMLAgile"); 
			else if (battleLine==2)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceMLProvoke"); 
			else if (battleLine==3)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceMLTech"); 
			else if (battleLine==4)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceMLFixer"); 
			else if (battleLine==5)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceMLDark"); 
			else if (battleLine==6)
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceMLStun"); 
			else 
				gbp.SetFaceCustomStyle(battleLine, "UnitFaceMLHacker"); 
				
	}
			
	/// <summary>
	/// Builds one side's 19-unit pool for a faction under that side's pool object. The name Player
	/// fills unitsPlayer facing 270 degrees about Y; any other name fills unitsEnemy facing 90
	/// degrees. Each unit is tagged with name and gets its pool index as unit code, which
	/// GetUnitPoolCode and DeactiveUnit rely on. A faction outside the three listed builds nothing.
	/// </summary>
	public virtual void ConfigPoolUnit(EnumFaction faction, string name) {
		GameObject unit = null;
		GameObject unitParent=null;
		UnitAI[] arrayPool=null;
		Quaternion rot=Quaternion.identity;
		
		poolUnitPlayer = GameObject.Find("PoolUnitPlayer");
		poolUnitEnemy = GameObject.Find("PoolUnitEnemy");
		
		
		// Units are parked at y 1000; the second, fourth and sixth type blocks use z 10, the
		// others z 0, and SetCoordZ stores that z on each unit.
		Vector3 posPool=new Vector3(0,1000,0);
		Vector3 posPool2=new Vector3(0,1000,10);
		
		if (name=="Player") {
			unitParent=poolUnitPlayer;
			arrayPool=unitsPlayer;
			rot=Quaternion.Euler(0,270,0);
		} else {
			unitParent=poolUnitEnemy;
			arrayPool=unitsEnemy;
			rot=Quaternion.Euler(0,90,0);
		}	
		
		if (faction==EnumFaction.orionAlliance) {
			for (int n= 0; n <19;n++) {
				if ((n<=2) & (prefabsUnitsAO[0])) {
					unit = (GameObject)Instantiate(prefabsUnitsAO[0],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"AOInfantary";
				}else if ((n>2) & (n<=5)&(prefabsUnitsAO[1])) {
					unit = (GameObject)Instantiate(prefabsUnitsAO[1],posPool2, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"AOHeavyArmor";

				}else if ((n>5) & (n<=8)&(prefabsUnitsAO[2])) {
					unit = (GameObject)Instantiate(prefabsUnitsAO[2],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"AOMedic";
				}else if ((n>8) & (n<=11)&(prefabsUnitsAO[3])) {
					unit = (GameObject)Instantiate(prefabsUnitsAO[3],posPool2, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"AOEngineer";
				}else if ((n>11) & (n<=14)&(prefabsUnitsAO[4])) {
					unit = (GameObject)Instantiate(prefabsUnitsAO[4],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"AOSniper";
				}else if ((n>14) & (n<=17)&(prefabsUnitsAO[5])) {
					unit = (GameObject)Instantiate(prefabsUnitsAO[5],posPool2, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"AODroneMaster";
				}else if ((n==18)&(prefabsUnitsAO[6])) {
					unit = (GameObject)Instantiate(prefabsUnitsAO[6],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"AOHacker";
				}
				// From stage 6 on, enemy units get materialEnemy on their UnitModel child; a
				// failure is printed and the loop goes on.
				try {
					if ((name!="Player") & (sysData.GetStage()>=6)) {
						print(unit.name +" Texturizing");
						unit.transform.FindChild("UnitModel").renderer.material=materialEnemy;
						}
				}catch (Exception e) {print ("Texture UnitModel Error: "+e);}
				unit.tag=name;
				// Each unit is reset and given code n, its own index in the pool.
				arrayPool[n]=(UnitAI)unit.GetComponent(typeof(UnitAI));
				arrayPool[n].SetCoordZ(arrayPool[n].gameObject.transform.position.z);
				arrayPool[n].UnitReset();
				arrayPool[n].SetUnitCode(n);
			}
		}else if (faction==EnumFaction.zamorianEmpire){
			// Same steps as the AO loop, with the IZ prefabs and names.
			for (int n= 0; n <19;n++) {
				if ((n<=2) & (prefabsUnitsIZ[0])) {
					unit = (GameObject)Instantiate(prefabsUnitsIZ[0],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"IZLancer";
				}else if ((n>2) & (n<=5)&(prefabsUnitsIZ[1])) {
					unit = (GameObject)Instantiate(prefabsUnitsIZ[1],posPool2, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"IZBrutal";
								
				}else if ((n>5) & (n<=8)&(prefabsUnitsIZ[2])) {
					unit = (GameObject)Instantiate(prefabsUnitsIZ[2],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"IZChemistry";
				}else if ((n>8) & (n<=11)&(prefabsUnitsIZ[3])) {
					unit = (GameObject)Instantiate(prefabsUnitsIZ[3],posPool2, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"IZVeteran";
				}else if ((n>11) & (n<=14)&(prefabsUnitsIZ[4])) {
					unit = (GameObject)Instantiate(prefabsUnitsIZ[4],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"IZCannon";
				}else if ((n>14) & (n<=17)&(prefabsUnitsIZ[5])) {
					unit = (GameObject)Instantiate(prefabsUnitsIZ[5],posPool2, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"IZArcher";
				}else if ((n==18)&(prefabsUnitsIZ[6])) {
					unit = (GameObject)Instantiate(prefabsUnitsIZ[6],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"IZHacker";
				}
				try {
					if ((name!="Player") & (sysData.GetStage()>=6)) {
							print(unit.name +" Texturizing");
							unit.transform.FindChild("UnitModel").renderer.material=materialEnemy;
						}
				}catch (Exception e) {print ("Texture UnitModel Error: "+e);}
				unit.tag=name;
				arrayPool[n]=(UnitAI)unit.GetComponent(typeof(UnitAI));
				arrayPool[n].SetCoordZ(arrayPool[n].gameObject.transform.position.z);
				arrayPool[n].UnitReset();
				arrayPool[n].SetUnitCode(n);
			}
		}else if (faction==EnumFaction.machineLegion){
			// Same steps as the AO loop, with the ML prefabs and names.
			for (int n= 0; n <19;n++) {
				if ((n<=2) & (prefabsUnitsML[0])) {
					unit = (GameObject)Instantiate(prefabsUnitsML[0],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"MLAgile";
				}else if ((n>2) & (n<=5)&(prefabsUnitsML[1])) {
					unit = (GameObject)Instantiate(prefabsUnitsML[1],posPool2, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"MLProvoke";
				}else if ((n>5) & (n<=8)&(prefabsUnitsML[2])) {
					unit = (GameObject)Instantiate(prefabsUnitsML[2],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"MLTech";
				}else if ((n>8) & (n<=11)&(prefabsUnitsML[3])) {
					unit = (GameObject)Instantiate(prefabsUnitsML[3],posPool2, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"MLFixer";
				}else if ((n>11) & (n<=14)&(prefabsUnitsML[4])) {
					unit = (GameObject)Instantiate(prefabsUnitsML[4],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"MLDark";
				}else if ((n>14) & (n<=17)&(prefabsUnitsML[5])) {
					unit = (GameObject)Instantiate(prefabsUnitsML[5],posPool2, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"MLStun";
				}else if ((n==18)&(prefabsUnitsML[6])) {
					unit = (GameObject)Instantiate(prefabsUnitsML[6],posPool, rot);
					unit.transform.parent=unitParent.transform; 
					unit.name=name+n.ToString()+"MLHacker";
				}
				try {
					if ((name!="Player") & (sysData.GetStage()>=6)) {
							print(unit.name +" Texturizing");
							unit.transform.FindChild("UnitModel").renderer.material=materialEnemy;
						}
				}catch (Exception e) {print ("Texture UnitModel Error: "+e);}
				unit.tag=name;
				arrayPool[n]=(UnitAI)unit.GetComponent(typeof(UnitAI));	
				arrayPool[n].SetCoordZ(arrayPool[n].gameObject.transform.position.z);
				arrayPool[n].UnitReset();
				arrayPool[n].SetUnitCode(n);
			}
		}
	}

	public virtual void ResetPainelFaces(EnumCaptain captain, bool isPlayer) {
		
		if (isPlayer) {
		
			if ((captain == EnumCaptain.claus)|
				(captain == EnumCaptain.dlinia)|
				(captain == EnumCaptain.zark)) {
					gbp.SetPainelFaces(0,EnumPainelFace.frontalClose);
					gbp.SetPainelFaces(1,EnumPainelFace.frontalClose);
					gbp.SetPainelFaces(2,EnumPainelFace.centralClose);
					gbp.SetPainelFaces(3,EnumPainelFace.centralClose);
					gbp.SetPainelFaces(4,EnumPainelFace.backClose);
					gbp.SetPainelFaces(5,EnumPainelFace.backClose);
					gbp.SetPainelFaces(6,EnumPainelFace.backClose);
					gbp.SetPainelFaces(7,EnumPainelFace.hackerClose);
			}else if ((captain == EnumCaptain.kalya) |
			    		(captain == EnumCaptain.alpha) |
			    		(captain == EnumCaptain.bork)) {
					gbp.SetPainelFaces(0,EnumPainelFace.frontalClose);
					gbp.SetPainelFaces(1,EnumPainelFace.frontalClose);
					gbp.SetPainelFaces(2,EnumPainelFace.centralClose);
					gbp.SetPainelFaces(3,EnumPainelFace.centralClose);
					gbp.SetPainelFaces(4,EnumPainelFace.centralClose);
					gbp.SetPainelFaces(5,EnumPainelFace.backClose);
					gbp.SetPainelFaces(6,EnumPainelFace.backClose);
					gbp.SetPainelFaces(7,EnumPainelFace.hackerClose);
			} else {
					gbp.SetPainelFaces(0,EnumPainelFace.frontalClose);
					gbp.SetPainelFaces(1,EnumPainelFace.frontalClose);
					gbp.SetPainelFaces(2,EnumPainelFace.frontalClose);
					gbp.SetPainelFaces(3,EnumPainelFace.centralClose);
					gbp.SetPainelFaces(4,EnumPainelFace.centralClose);
					gbp.SetPainelFaces(5,EnumPainelFace.backClose);
					gbp.SetPainelFaces(6,EnumPainelFace.backClose);
					gbp.SetPainelFaces(7,EnumPainelFace.hackerClose);
			}//endIf
			// Only the player side refreshes the panel styles.
			UpdateBattlePainel();
		} else {
			if ((captain == EnumCaptain.claus)|
				(captain == EnumCaptain.dlinia)|
				(captain == EnumCaptain.zark)) {
					aie.SetPainelFaces(0,EnumPainelFace.frontalClose);
					aie.SetPainelFaces(1,EnumPainelFace.frontalClose);
					aie.SetPainelFaces(2,EnumPainelFace.centralClose);
					aie.SetPainelFaces(3,EnumPainelFace.centralClose);
					aie.SetPainelFaces(4,EnumPainelFace.backClose);
					aie.SetPainelFaces(5,EnumPainelFace.backClose);
					aie.SetPainelFaces(6,EnumPainelFace.backClose);
					aie.SetPainelFaces(7,EnumPainelFace.hackerClose);
			}else if ((captain == EnumCaptain.kalya) |
			    		(captain == EnumCaptain.alpha) |
			    		(captain == EnumCaptain.bork)) {
					aie.SetPainelFaces(0,EnumPainelFace.frontalClose);
					aie.SetPainelFaces(1,EnumPainelFace.frontalClose);
					aie.SetPainelFaces(2,EnumPainelFace.centralClose);
					aie.SetPainelFaces(3,EnumPainelFace.centralClose);
					aie.SetPainelFaces(4,EnumPainelFace.centralClose);
					aie.SetPainelFaces(5,EnumPainelFace.backClose);
					aie.SetPainelFaces(6,EnumPainelFace.backClose);
					aie.SetPainelFaces(7,EnumPainelFace.hackerClose);
			} else {
					aie.SetPainelFaces(0,EnumPainelFace.frontalClose);
					aie.SetPainelFaces(1,EnumPainelFace.frontalClose);
					aie.SetPainelFaces(2,EnumPainelFace.frontalClose);
					aie.SetPainelFaces(3,EnumPainelFace.centralClose);
					aie.SetPainelFaces(4,EnumPainelFace.centralClose);
					aie.SetPainelFaces(5,EnumPainelFace.backClose);
					aie.SetPainelFaces(6,EnumPainelFace.backClose);
					aie.SetPainelFaces(7,EnumPainelFace.hackerClose);
			}
		}

	}
	
	
	/// <summary>
	/// Panel slot 8 gets the player captain's face and slot 9 the enemy's, each styled Face plus
	/// the captain's enum name; ConfigUnitSlot fills slots 0-6.
	/// </summary>
	public virtual void UpdateBattlePainel() {
		gbp.SetFaceCustomStyle(8, "Face"+sysData.captainPlayer.ToString());
		ConfigUnitSlot();
		gbp.SetFaceCustomStyle(9, "Face"+sysData.captainEnemy.ToString());
	}
	
	/// <summary>
	/// Slots 0-6 get the faction's unit faces in pool block order; factions other than
	/// orionAlliance and zamorianEmpire use the ML styles.
	/// </summary>
	public virtual void ConfigUnitSlot() {
		if (sysData.factionPlayer == EnumFaction.orionAlliance) {
			gbp.SetFaceCustomStyle(0, "UnitFaceAOInfantary");
			gbp.SetFaceCustomStyle(1, "UnitFaceAOHeavy");
			gbp.SetFaceCustomStyle(2, "UnitFaceAOMedic");
			gbp.SetFaceCustomStyle(3, "UnitFaceAOEngineer");
			gbp.SetFaceCustomStyle(4, "UnitFaceAOSniper");
			gbp.SetFaceCustomStyle(5, "UnitFaceAODrone");
			gbp.SetFaceCustomStyle(6, "UnitFaceAOHacker");
		} else if (sysData.factionPlayer == EnumFaction.zamorianEmpire) {
			gbp.SetFaceCustomStyle(0, "UnitFaceIZLancer");
			gbp.SetFaceCustomStyle(1, "UnitFaceIZBrutal");
			gbp.SetFaceCustomStyle(2, "UnitFaceIZChemistry");
			gbp.SetFaceCustomStyle(3, "UnitFaceIZVeteran");
			gbp.SetFaceCustomStyle(4, "UnitFaceIZCannon");
			gbp.SetFaceCustomStyle(5, "UnitFaceIZArcher");
			gbp.SetFaceCustomStyle(6, "UnitFaceIZHacker");
		} else {
			gbp.SetFaceCustomStyle(0, "UnitFaceMLAgile");
			gbp.SetFaceCustomStyle(1, "UnitFaceMLProvoke");
			gbp.SetFaceCustomStyle(2, "UnitFaceMLTech");
			gbp.SetFaceCustomStyle(3, "UnitFaceMLFixer");
			gbp.SetFaceCustomStyle(4, "UnitFaceMLDark");
			gbp.SetFaceCustomStyle(5, "UnitFaceMLStun");
			gbp.SetFaceCustomStyle(6, "UnitFaceMLHacker");
		}
	}


	/// <summary>
	/// Hides the three round-win markers and detaches them from their parents, resets the round to
	/// 1 and wins to 0, then starts the first round.
	/// </summary>
	public virtual void StartBattle() {

		guiRound.winRound1.enabled = false;
		guiRound.winRound1.transform.parent=null;
		guiRound.winRound2.enabled = false;
		guiRound.winRound2.transform.parent=null;
		guiRound.winRound3.enabled = false;
		guiRound.winRound3.transform.parent=null;
		round = 1;
		roundWin=0;
		StartCoroutine(NewRound());	

			
	}
	
	/// <summary>
	/// Pool code of the unit on a player line, or 19 when free; battleLine has to be 0-7.
	/// </summary>
	public virtual int GetUnitsActive (int battleLine) {
		return unitsActive[battleLine];
	}
	
	public virtual UnitAI GetUnitsEnemy (int i) {
		return unitsEnemy[i];
	}
	public virtual UnitAI GetUnitsPlayer (int i) {
		return unitsPlayer[i];
	}
		
	/// <summary>
	/// Seconds left in the current round.
	/// </summary>
	public virtual int GetTimeBattle() {
		return timeBattle;
	}
	
	/// <summary>
	/// Fills one side's ten spawn points with children of LinePlayer or LineEnemy, found by path.
	/// The captain argument is replaced by sysData's captain for that side. Indexes follow the face
	/// layout: for kalya, alpha and bork index 4 is CentralIII, for any captain outside both named
	/// groups index 2 is FrontalIII, and 7-9 are always the three hacker points.
	/// </summary>
	public virtual void SetBattleLines (EnumCaptain captain, bool isPlayer) {
		Transform[] lines=null;
		string side=null;
		
		if (isPlayer) {
			captain = sysData.captainPlayer;
			linePlayer = new Transform[10];
			lines = linePlayer;
			side="LinePlayer/";
		} else {
			captain = sysData.captainEnemy;
			lineEnemy	 = new Transform[10];
			lines = lineEnemy;
			side = "LineEnemy/";
		}
			
		if (captain == EnumCaptain.claus  | captain == EnumCaptain.dlinia |
		    captain == EnumCaptain.zark) {
			lines[0] = GameObject.Find(side+"FrontalI").transform;
			lines[1] = GameObject.Find(side+"FrontalII").transform;
			lines[2] = GameObject.Find(side+"CentralI").transform;
			lines[3] = GameObject.Find(side+"CentralII").transform;
			lines[4] = GameObject.Find(side+"BackI").transform;
			lines[5] = GameObject.Find(side+"BackII").transform;
			lines[6] = GameObject.Find(side+"BackIII").transform;
			lines[7] = GameObject.Find(side+"HackerI").transform;
			lines[8] = GameObject.Find(side+"HackerII").transform;
			lines[9] = GameObject.Find(side+"HackerIII").transform;
			

		} else if (captain == EnumCaptain.kalya | captain == EnumCaptain.alpha |
		    	captain == EnumCaptain.bork) {
			lines[0]= GameObject.Find(side+"FrontalI").transform;
			lines[1] = GameObject.Find(side+"FrontalII").transform;
			lines[2] = GameObject.Find(side+"CentralI").transform;
			lines[3] = GameObject.Find(side+"CentralII").transform;
			lines[4] = GameObject.Find(side+"CentralIII").transform;
			lines[5] = GameObject.Find(side+"BackI").transform;
			lines[6] = GameObject.Find(side+"BackII").transform;
			lines[7] = GameObject.Find(side+"HackerI").transform;
			lines[8] = GameObject.Find(side+"HackerII").transform;
			lines[9] = GameObject.Find(side+"HackerIII").transform;

		} else {   
			lines[0] = GameObject.Find(side+"FrontalI").transform;
			lines[1] = GameObject.Find(side+"FrontalII").transform;
			lines[2] = GameObject.Find(side+"FrontalIII").transform;
			lines[3] = GameObject.Find(side+"CentralI").transform;
			lines[4] = GameObject.Find(side+"CentralII").transform;
			lines[5] = GameObject.Find(side+"BackI").transform;
			lines[6] = GameObject.Find(side+"BackII").transform;
			lines[7] = GameObject.Find(side+"HackerI").transform;
			lines[8] = GameObject.Find(side+"HackerII").transform;
			lines[9] = GameObject.Find(side+"HackerIII").transform;

			
		}
	}

	/// <summary>
	/// Has to be called before this component's Start, since Start's first NewRound calls aie.
	/// </summary>
	public virtual void SetAIEnemy (AIEnemy aIEnemy) {
		aie = aIEnemy;
	}

	/// <summary>
	/// Adds f to the enemy's hack value; at exactly 1 the next tick ends the round as a defeat
	/// unless the player is also at 1.
	/// </summary>
	public virtual void SetHackerEnemy(float f) {
		gbp.SetCurHackEnemy(gbp.GetCurHackEnemy()+f);
	}
	/// <summary>
	/// Adds f to the player's hack value; Update compares the two values on every tick.
	/// </summary>
	public virtual void SetHackerPlayer(float f) {
		gbp.SetCurHackPlayer(gbp.GetCurHackPlayer()+f);
	}
}
