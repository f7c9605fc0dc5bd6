/*
 * These tests drive the game end to end: through clicks from the title, or from Game.Battle with
 * the enemy AI on. They cover the captains locked in the free version and a whole skirmish won by
 * clicking unit faces. They also cover the enemy AI's spending, the supply buttons' costs and the
 * pause menu. Random.seed is fixed where the AI's choices must repeat from run to run.
 */
using UnityEngine;
using Xunit;

public class BattleTests
{
	[Fact]
	public void OnlyTheFirstThreeCaptainsStartInTheFreeVersion()
	{
		Game.Start("StartLogo");
		Game.Click("empty");
		Game.Click("SKIRMISH");
		PlayerLoop.Wait(2.5f);
		Game.Click("FullBork");
		Assert.Contains("box: \"\" [FaceBork]", PlayerLoop.Screen());
		Assert.Contains(PlayerLoop.Screen(), line => line.StartsWith("label: \"CAPTAIN BORK:"));
		// Lethal is outside the first three captains, so START shows the warning instead of a
		// battle.
		Game.Click("FullLethal");
		Game.Click("START");
		Assert.True(Game.Shows("WARNING!"));
		// Printed captures the console, where the store link's OpenURL call shows up.
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=com.example.fullgame", Game.Printed(() => Game.Click("FULL VERSION")));
		Game.Click("CLOSE");
		Assert.False(Game.Shows("WARNING!"));
		PlayerLoop.Wait(4.5f);
		Assert.Equal("MenuScreen", Application.loadedLevelName);
		Game.Click("MAIN MENU");
		PlayerLoop.Wait(2.1f);
		Assert.Equal("StartLogo", Application.loadedLevelName);
	}

	[Fact]
	public void ASkirmishIsWonByThePlayersHacker()
	{
		// A fixed seed makes the AI and the battle play out the same on every run.
		Random.seed = 1;
		Game.Start("StartLogo");
		Game.Click("empty");
		Game.Click("SKIRMISH");
		PlayerLoop.Wait(2.5f);
		Game.Click("FullDlinia");
		Game.Click("START");
		PlayerLoop.Wait(4.5f);
		SysData sysData = Game.Find<SysData>("_System");
		Assert.Contains("guitext: \"DLINIA\"", PlayerLoop.Screen());
		Assert.Contains("guitext: \"" + sysData.captainEnemy.ToString().ToUpper() + "\"", PlayerLoop.Screen());
		// Once a second it clicks the hacker and two unit faces. It stops when the level leaves
		// Battlefield or after 400 seconds of game time.
		for (float end = Time.time + 400; Application.loadedLevelName == "Battlefield" && Time.time < end; )
		{
			PlayerLoop.Click("UnitFaceMLHacker");
			PlayerLoop.Click("UnitFaceMLAgile");
			PlayerLoop.Click("UnitFaceMLDark");
			PlayerLoop.Wait(1);
		}
		Assert.Equal("MenuScreen", Application.loadedLevelName);
		Assert.Equal(EnumGameStatus.battleOver, sysData.GetGameStatus());
		Assert.True(sysData.IsWinner());
		Assert.Empty(PlayerLoop.exceptions);
	}

	[Fact]
	public void TheEnemyTeleportsAndPaysForItsUnitsAndHackerAndFiresTheEmp()
	{
		Random.seed = 1;
		SceneData sceneData = Game.Battle(EnumCaptain.landford);
		AIEnemy aie = Game.Find<AIEnemy>("_SceneData");
		GUIBattlePainel gbp = Game.Find<GUIBattlePainel>("_SceneData");
		int green = aie.GetCrystalGreen();
		PlayerLoop.Wait(1.1f);
		UnitAI first = sceneData.GetUnitsEnemy(aie.GetUnitsActive(0));
		Assert.Equal(EnumUnitStatus.attack, first.GetUnitStatus());
		Assert.Equal(EnumBattleLine.front, first.battleLine);
		Assert.Equal(GameObject.Find("LineEnemy/FrontalI").transform.position, first.transform.position);
		// The expected sum is one green crystal gained during the wait, less the cost of the unit
		// the enemy deployed.
		Assert.Equal(green + 1 - first.costGreen, aie.GetCrystalGreen());

		// Waits up to 60 seconds for the hacker slot to change from its starting value of 19.
		for (float end = Time.time + 60; aie.GetUnitsActive(7) == 19 && Time.time < end; )
			PlayerLoop.Frame();
		UnitAI hacker = sceneData.GetUnitsEnemy(aie.GetUnitsActive(7));
		Assert.Equal(EnumBattleLine.hacker, hacker.battleLine);
		PlayerLoop.Wait(10);
		Assert.True(gbp.GetCurHackEnemy() > 0);

		// A player hack of 0.5 gives the enemy's EMP something to lower.
		gbp.SetCurHackPlayer(0.5f);
		PlayerLoop.Wait(10);
		Assert.True(gbp.GetCurHackPlayer() < 0.5f);
	}

	[Fact]
	public void SuppliesWorkForTheirEnergyOnly()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.landford);
		SysData sysData = Game.Find<SysData>("_System");
		GUIBattlePainel gbp = Game.Find<GUIBattlePainel>("_SceneData");
		// With the scene's updates and the enemy AI off, only the clicks below change the units
		// and the crystals.
		sceneData.enabled = false;
		Game.Find<AIEnemy>("_SceneData").enabled = false;
		Game.Click("UnitFaceAOInfantary");
		Game.Click("UnitFaceAOInfantary");
		UnitAI first = sceneData.GetUnitsPlayer(0);
		UnitAI second = sceneData.GetUnitsPlayer(1);

		first.GotHit(1000, true);
		sysData.SetCrystalGreen(4);
		// A recover costs 5 green, so 4 is refused and the unit stays defeated.
		Assert.Contains("Insuficient Green Crystal energy", Game.Printed(() => Game.Click("RECOVER")));
		Assert.Equal(EnumUnitStatus.defeat, first.GetUnitStatus());
		sysData.SetCrystalGreen(5);
		Game.Click("RECOVER");
		Assert.Equal(EnumUnitStatus.attack, first.GetUnitStatus());
		Assert.Equal(50, first.resistence);
		Assert.Equal(0, sysData.GetCrystalGreen());

		second.SetResistence(40);
		sysData.SetCrystalRed(1);
		Assert.Contains("Insuficient Red Crystal energy", Game.Printed(() => Game.Click("NANOKIT")));
		Assert.Equal(40, second.resistence);
		sysData.SetCrystalRed(2);
		// A nanokit costs 2 red. It heals the damaged standing unit by 40 of its 100, from 40 to
		// 80, and leaves the recovered one at 50.
		Game.Click("NANOKIT");
		Assert.Equal(80, second.resistence);
		Assert.Equal(50, first.resistence);
		Assert.Equal(0, sysData.GetCrystalRed());

		gbp.SetCurHackEnemy(0.5f);
		sysData.SetCrystalBlue(4);
		Assert.Contains("Insuficient Blue Crystal energy", Game.Printed(() => Game.Click("E.M.P.")));
		Assert.Equal(0.5f, gbp.GetCurHackEnemy());
		sysData.SetCrystalBlue(5);
		Game.Click("E.M.P.");
		// An EMP costs 5 blue and takes 0.01 off the enemy's hack: 0.5 to 0.49.
		Assert.Equal(0.49f, gbp.GetCurHackEnemy(), 3);
		Assert.Equal(0, sysData.GetCrystalBlue());

		second.GotHit(1000, true);
		// With the second unit defeated, the medkit target is the damaged unit still standing.
		// Once both are defeated, either one may be picked for recovery.
		Assert.Same(first, gbp.SearchTarget("medkit"));
		first.GotHit(1000, true);
		Assert.Contains(gbp.SearchTarget("recover"), new[] { first, second });
	}

	[Fact]
	public void EscapePausesTheBattleUntilResumeAndLeadsToTheCaptainsOrTheTitle()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.landford);
		SysData sysData = Game.Find<SysData>("_System");
		PlayerLoop.Key(KeyCode.Escape);
		Assert.True(Game.Shows("PAUSE"));
		int time = sceneData.GetTimeBattle();
		PlayerLoop.Wait(3);
		// While paused, the battle clock does not move.
		Assert.Equal(time, sceneData.GetTimeBattle());
		Game.Click("RESUME");
		Assert.False(Game.Shows("PAUSE"));
		PlayerLoop.Wait(2.1f);
		Assert.True(sceneData.GetTimeBattle() < time);

		PlayerLoop.Key(KeyCode.Escape);
		Game.Click("SELECT CAPTAIN");
		PlayerLoop.Wait(2.1f);
		Assert.Equal("MenuScreen", Application.loadedLevelName);
		Assert.True(Game.Shows("SELECT CAPTAIN"));
		Game.Click("START");
		// 4.1 seconds for the captain screen's start and 7.7 for the intro up to the fight.
		PlayerLoop.Wait(4.1f + 7.7f);
		Assert.Equal(EnumGameStatus.battle, sysData.GetGameStatus());
		PlayerLoop.Key(KeyCode.Escape);
		Game.Click("MAIN MENU");
		PlayerLoop.Wait(2.1f);
		Assert.Equal("StartLogo", Application.loadedLevelName);
		Assert.True(Game.Shows("TAP TO START"));
	}
}
