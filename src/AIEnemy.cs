/*
 * Plays the enemy side of a battle: while the game status is battle, about once a second it adds
 * one crystal of each colour, teleports at most one unit onto a free line and may fire the E.M.P.
 * NewRound resets the eight lines and the starting crystals by captain. Start registers it with
 * SceneData and GUIBattlePainel, and the public accessors expose its crystals, line codes and
 * panel faces.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Class: AIEnemy
/// The enemy captain: gains energy, teleports its units and hacker, fires the E.M.P.
/// </summary>
public class AIEnemy : MonoBehaviour
{
	int crystalRed;
	int crystalBlue;
	int crystalGreen;
	GUIBattlePainel gbp;
	EnumPainelFace[] painelFaces = new EnumPainelFace[8];
	SceneData sceneData;
	float secondCooldown;
	SysData sysData;
	int[] unitsActive = new int[8];
	
	public virtual void Start ()
	{
		sysData = (SysData)GameObject.Find("_System").GetComponent(typeof(SysData));
		sceneData = (SceneData)GameObject.Find("_SceneData").GetComponent(typeof(SceneData));
		gbp = (GUIBattlePainel)sceneData.GetComponent(typeof(GUIBattlePainel));
		sceneData.SetAIEnemy(this);
		gbp.SetAIEnemy(this);
	}
	
	public virtual void Update ()
	{
		if( sysData.GetGameStatus() != EnumGameStatus.battle )
			return;
		
		if( secondCooldown > 0 )
		{
			secondCooldown -= Time.deltaTime;
			return;
		}
		// Reaching zero resets the countdown, so the crystals grow by one each about once a second
		// and stop at 1000.
		secondCooldown = 1;
		SetCrystals(crystalRed + 1, crystalBlue + 1, crystalGreen + 1);
		
		TeleportUnit();
		
		// This check runs after TeleportUnit, which may already have spent blue crystals in this
		// tick; the E.M.P. costs 5 blue and fires only while the player's hack is above 0.01.
		if( crystalBlue >= 5 && gbp.GetCurHackPlayer() > 0.01f )
		{
			SetCrystals(crystalRed, crystalBlue - 5, crystalGreen);
			StartCoroutine(gbp.ButtonEMP(false));
		}
	}
	
	/// <summary>
	/// Frees the battle lines and sets the starting energy by captain.
	/// </summary>
	public virtual void NewRound (EnumCaptain captain)
	{
		for (int n = 0; n < unitsActive.Length; n++)
			unitsActive[n] = 19;
		// Resetting the countdown delays the first crystal gain and teleport by a second.
		secondCooldown = 1;
		
		// SetCrystals takes red, blue, green: Claus, Dlinia and Zark start with 20 blue, Kalya,
		// Alpha and Bork with 20 red, and every other captain with 20 green.
		if( captain == EnumCaptain.claus || captain == EnumCaptain.dlinia || captain == EnumCaptain.zark )
			SetCrystals(10, 20, 10);
		else if( captain == EnumCaptain.kalya || captain == EnumCaptain.alpha || captain == EnumCaptain.bork )
			SetCrystals(20, 10, 10);
		else
			SetCrystals(10, 10, 20);
	}
	
	/// <summary>
	/// Teleports a unit onto the first free line whose face allows it and whose costs can be paid.
	/// </summary>
	public virtual void TeleportUnit ()
	{
		for (int line = 0; line < unitsActive.Length; line++)
		{
			if( unitsActive[line] != 19 )
				continue;
			
			int unitCode = 1;
			if( line != 7 )
				unitCode = Random.Range(1, 3);
			UnitAI unit = sceneData.GetUnitsEnemy(sceneData.GetUnitPoolCode(line, unitCode, false));
			
			// The unit's battle line must equal the face set for that line through SetPainelFaces,
			// compared as integers, and every cost must be covered; otherwise the search moves on
			// to the next free line.
			if( (int)unit.battleLine == (int)painelFaces[line] && crystalRed >= unit.costRed
			   && crystalBlue >= unit.costBlue && crystalGreen >= unit.costGreen )
			{
				SetCrystals(crystalRed - unit.costRed, crystalBlue - unit.costBlue, crystalGreen - unit.costGreen);
				unitsActive[line] = sceneData.ActiveUnit(line, unitCode, false);
				return;
			}
		}
	}
	
	public virtual void SetCrystals (int red, int blue, int green)
	{
		// Clamping keeps spending from going negative and caps growth at 1000.
		crystalRed = Mathf.Clamp(red, 0, 1000);
		crystalBlue = Mathf.Clamp(blue, 0, 1000);
		crystalGreen = Mathf.Clamp(green, 0, 1000);
	}
	
	public virtual int GetCrystalRed () { return crystalRed; }
	public virtual int GetCrystalBlue () { return crystalBlue; }
	public virtual int GetCrystalGreen () { return crystalGreen; }
	public virtual int GetUnitsActive (int battleLine) { return unitsActive[battleLine]; }
	public virtual void SetUnitsActive (int battleLine, int unitCode) { unitsActive[battleLine] = unitCode; }
	public virtual EnumPainelFace GetPainelFaces (int i) { return painelFaces[i]; }
	public virtual void SetPainelFaces (int i, EnumPainelFace enumPF) { painelFaces[i] = enumPF; }
}
