/*
 * These tests check the battle rules against a live Battlefield level. Game.Battle sets the level
 * up with the enemy AI off, so only the test moves the units. Each test takes units from SceneData
 * by pool index and changes their resistence, modifiers or line. It then advances the single
 * player loop with PlayerLoop.Wait or Frame and asserts on the new state. The cases cover damage
 * and healing sums, defeat and recovery, unit skills, targeting, the battle lines each captain
 * gets, and how rounds decide the battle.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class BattleRulesTests
{
	[Fact]
	public void DefenseLowersTheDamageDownToATenthOfTheResistenceAndHealingStopsAtTheMaximum()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.landford, enemyAI: false);
		UnitAI heavy = sceneData.GetUnitsPlayer(3);
		// Unit 3 starts at 160 resistence, and with no defense modifier the hit loses 6 points:
		// 160 - (30 - 6) = 136.
		heavy.GotHit(30, true);
		Assert.Equal(160 - (30 - 6), heavy.resistence);
		// A defense modifier of 2 raises the reduction from 6 to 8, so the same hit leaves 136 -
		// 22 = 114.
		heavy.modDefense = 2;
		heavy.GotHit(30, true);
		Assert.Equal(136 - (30 - 8), heavy.resistence);
		// A hit of 10 less 8 would cost only 2, but damage never drops below a tenth of the
		// resistence before the hit. So 114 - 11.4 = 102.6, truncated to 102.
		heavy.GotHit(10, true);
		Assert.Equal((int)(114 - 11.4f), heavy.resistence);
		// A call with false heals instead: 102 + 100 would be 202, which is capped at the maximum
		// of 160.
		heavy.GotHit(100, false);
		Assert.Equal(160, heavy.resistence);
	}

	[Fact]
	public void ADefeatedUnitLeavesItsLineAfterThreeSecondsUnlessRecoveredWithHalfItsResistence()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.landford, enemyAI: false);
		sceneData.ActiveUnit(0, 1, true);
		sceneData.ActiveUnit(1, 1, true);
		UnitAI first = sceneData.GetUnitsPlayer(0);
		UnitAI second = sceneData.GetUnitsPlayer(1);
		// Recovering a unit that is still standing leaves its full 100 resistence untouched.
		StartRecover(second);
		Assert.Equal(100, second.resistence);

		// A raised attack modifier, so the test can show that defeat resets it to 0.
		first.modAttack = 2;
		first.GotHit(1000, true);
		second.GotHit(1000, true);
		Assert.Equal(EnumUnitStatus.defeat, first.GetUnitStatus());
		Assert.Equal(0, first.modAttack);
		// Recovery of a defeated unit puts it back to attacking at half its maximum, 100 / 2 = 50.
		StartRecover(second);
		Assert.Equal(EnumUnitStatus.attack, second.GetUnitStatus());
		Assert.Equal(50, second.resistence);

		// 3.1 seconds passes the three-second delay, after which the unrecovered unit is hidden
		// and marked inactive.
		PlayerLoop.Wait(3.1f);
		Assert.False(first.gameObject.activeSelf);
		Assert.Equal(EnumUnitStatus.inactive, first.GetUnitStatus());
		Assert.Equal(19, sceneData.GetUnitsActive(0));
		Assert.Equal(1, sceneData.GetUnitsActive(1));
		// Once the defeated unit has left, the first front line is offered again.
		Assert.Equal(0, sceneData.GetBattleline("front"));
	}

	/// <summary>
	/// StartCoroutine runs RecoverUnit up to its first yield at once, so the callers can assert
	/// right after this returns.
	/// </summary>
	static void StartRecover(UnitAI unit)
	{
		unit.StartCoroutine(unit.RecoverUnit());
	}

	[Fact]
	public void NanokitHealsAShareOfTheMaximumResistence()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.landford, enemyAI: false);
		UnitAI infantary = sceneData.GetUnitsPlayer(0);
		// NanokitUnit(0.4f) heals 40% of the maximum of 100: 20 + 40 = 60. From 90 the result is
		// capped at 100.
		infantary.SetResistence(20);
		infantary.StartCoroutine(infantary.NanokitUnit(0.4f));
		Assert.Equal(60, infantary.resistence);
		infantary.SetResistence(90);
		infantary.StartCoroutine(infantary.NanokitUnit(0.4f));
		Assert.Equal(100, infantary.resistence);
	}

	[Fact]
	public void ZamorianSupportBuffsTheAllyItHealsUpToFive()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.bork, enemyAI: false);
		sceneData.ActiveUnit(0, 1, true);
		sceneData.ActiveUnit(2, 1, true);
		UnitAI lancer = sceneData.GetUnitsPlayer(0);
		Assert.Equal(EnumUnitSkill.buffATK, sceneData.GetUnitsPlayer(6).unitSkill);
		// Regeneration is zeroed so that any gain in resistence comes from the support's heal and
		// not from the armored regeneration tested below.
		lancer.regeneration = 0;
		lancer.SetResistence(50);
		PlayerLoop.Wait(2.1f);
		Assert.Equal(1, lancer.modAttack);
		Assert.True(lancer.resistence > 50);
		// At 5 the heal must not raise the attack modifier any further.
		lancer.modAttack = 5;
		lancer.SetResistence(50);
		PlayerLoop.Wait(2.1f);
		Assert.Equal(5, lancer.modAttack);
	}

	[Fact]
	public void ZamorianArmoredRegenerateEverySecond()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.bork, enemyAI: false);
		sceneData.ActiveUnit(0, 1, true);
		UnitAI lancer = sceneData.GetUnitsPlayer(0);
		lancer.SetResistence(50);
		PlayerLoop.Wait(3.2f);
		// Over 3.2 seconds three one-second ticks of 2 points each pass: 50 + 6 = 56.
		Assert.Equal(50 + 3 * 2, lancer.resistence);
	}

	[Fact]
	public void OrionRemedyClearsOnlyBadStatus()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.landford, enemyAI: false);
		sceneData.ActiveUnit(0, 1, true);
		sceneData.ActiveUnit(3, 2, true);
		UnitAI infantary = sceneData.GetUnitsPlayer(0);
		Assert.Equal(EnumUnitSkill.remedy, sceneData.GetUnitsPlayer(10).unitSkill);
		infantary.SetResistence(50);
		// A negative attack modifier counts as a bad status and must be cleared, while the
		// positive defense modifier must stay.
		infantary.modAttack = -2;
		infantary.modDefense = 2;
		PlayerLoop.Wait(2.1f);
		Assert.Equal(0, infantary.modAttack);
		Assert.Equal(2, infantary.modDefense);
	}

	[Fact]
	public void MachineArtilleryDebuffsDownToMinusFiveButNotTheHackersAttack()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.dlinia, enemyAI: false);
		sceneData.ActiveUnit(4, 1, true);
		Assert.Equal(EnumUnitSkill.debuffATK, sceneData.GetUnitsPlayer(12).unitSkill);
		// ActiveUnit returns the index of the enemy unit it teleported, and GetUnitsEnemy reads
		// that index.
		UnitAI hacker = sceneData.GetUnitsEnemy(sceneData.ActiveUnit(7, 1, false));
		PlayerLoop.Wait(2.6f);
		// The artillery damages the hacker but leaves its attack modifier at 0.
		Assert.True(hacker.resistence < hacker.maxResistence);
		Assert.Equal(0, hacker.modAttack);

		// With the hacker defeated, the artillery's next target is the front unit. Its high
		// defense keeps the hits' damage low over the waits.
		hacker.GotHit(1000, true);
		UnitAI front = sceneData.GetUnitsEnemy(sceneData.ActiveUnit(0, 1, false));
		front.defense = 100;
		PlayerLoop.Wait(2.6f);
		Assert.Equal(-1, front.modAttack);
		// At -5 the debuff must not lower the modifier any further.
		front.modAttack = -5;
		PlayerLoop.Wait(2.6f);
		Assert.Equal(-5, front.modAttack);
	}

	[Fact]
	public void ArmoredUnitsTargetOnlyArmoredOpponentsWhileAnyStand()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.landford, enemyAI: false);
		sceneData.ActiveUnit(0, 1, true);
		UnitAI infantary = sceneData.GetUnitsPlayer(0);
		UnitAI artillery = sceneData.GetUnitsEnemy(sceneData.ActiveUnit(5, 1, false));
		UnitAI front = sceneData.GetUnitsEnemy(sceneData.ActiveUnit(0, 1, false));
		// Twenty calls, so that a pick that could change between calls would show the artillery at
		// least once while the armored unit stands.
		for (int i = 0; i < 20; i++)
			Assert.Same(front, infantary.SearchTarget("Opponent"));
		front.GotHit(1000, true);
		Assert.Same(artillery, infantary.SearchTarget("Opponent"));
	}

	[Theory]
	[InlineData(EnumCaptain.landford, new[] { 0, 1, 2 }, new[] { 3, 4 }, new[] { 5, 6 })]
	[InlineData(EnumCaptain.kalya, new[] { 0, 1 }, new[] { 2, 3, 4 }, new[] { 5, 6 })]
	[InlineData(EnumCaptain.claus, new[] { 0, 1 }, new[] { 2, 3 }, new[] { 4, 5, 6 })]
	public void EachCaptainHasHisBattleLinesAndEachLineItsPoolUnits(EnumCaptain captain, int[] front, int[] center, int[] back)
	{
		SceneData sceneData = Game.Battle(captain, enemyAI: false);
		// The anchor objects under LinePlayer, in order. The first element of each tuple below is
		// the index of that line type's first anchor.
		string[] names = { "FrontalI", "FrontalII", "FrontalIII", "CentralI", "CentralII", "CentralIII", "BackI", "BackII", "BackIII" };
		int named = 0;
		HashSet<int> codes = new HashSet<int>();
		foreach (var (lineType, lines, battleLine, first) in new[] { ("front", front, EnumBattleLine.front, 0),
			("center", center, EnumBattleLine.center, 3), ("back", back, EnumBattleLine.back, 6), ("hacker", new[] { 7 }, EnumBattleLine.hacker, 9) })
		{
			named = first;
			foreach (int line in lines)
			{
				// GetBattleline returns the next free line of the type. Teleporting a unit there
				// below takes that line, so the next call moves on.
				Assert.Equal(line, sceneData.GetBattleline(lineType));
				foreach (int unitCode in new[] { 1, 2 })
				{
					UnitAI unit = sceneData.GetUnitsPlayer(sceneData.GetUnitPoolCode(line, unitCode, true));
					Assert.Equal(battleLine, unit.battleLine);
					codes.Add(unit.GetUnitCode());
				}
				UnitAI teleported = sceneData.GetUnitsPlayer(sceneData.ActiveUnit(line, 1, true));
				string lineName = line == 7 ? "HackerI" : names[named++];
				Assert.Equal(GameObject.Find("LinePlayer/" + lineName).transform.position, teleported.transform.position);
			}
			// Once every line of the type is taken, 9 comes back.
			Assert.Equal(9, sceneData.GetBattleline(lineType));
		}
		// Eight lines with two pool codes each make sixteen lookups, and these must give fifteen
		// distinct unit codes.
		Assert.Equal(15, codes.Count);
	}

	[Fact]
	public void TwoRoundsWonWinTheBattle()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.landford, enemyAI: false);
		GUIRound guiRound = Game.Find<GUIRound>("RoundScreen");
		SysData sysData = Game.Find<SysData>("_System");
		// The player wins round 1, so the round screen shows the win texture in its first slot.
		Game.EndRound(true);
		Assert.Same(guiRound.winTex, guiRound.winRound1.texture);
		Game.EndRound(false);
		Assert.Same(guiRound.loseTex, guiRound.winRound2.texture);
		// At one round each the battle goes on.
		Assert.Equal(EnumGameStatus.battle, sysData.GetGameStatus());
		Game.EndRound(true);
		Assert.Same(guiRound.winTex, guiRound.winRound3.texture);
		Assert.True(sysData.IsWinner());
		// Winning the third round ends the battle and loads the menu level.
		Assert.Equal("MenuScreen", Application.loadedLevelName);
	}

	[Fact]
	public void RoundThreesIntroPlacesAndMovesTheThirdDigit()
	{
		Game.Battle(EnumCaptain.landford, enemyAI: false);
		GUIRound guiRound = Game.Find<GUIRound>("RoundScreen");
		Game.EndRound(true);
		// Waits for the first round's fight image to go, then has the enemy win round 2 so that
		// round three's intro begins.
		while (guiRound.fight.gameObject.activeSelf)
			PlayerLoop.Frame();
		Game.Find<GUIBattlePainel>("_SceneData").SetCurHackEnemy(1);
		while (!guiRound.fight.gameObject.activeSelf)
			PlayerLoop.Frame();
		// When the fight image appears the third digit sits at 1.65. 2.4 seconds later it has
		// moved up by 7, compared to three decimals.
		Assert.Equal(0.825f + 0.825f, guiRound.num3.position.y, 3);
		PlayerLoop.Wait(2.4f);
		Assert.Equal(0.825f + 0.825f + 7, guiRound.num3.position.y, 3);
	}

	[Fact]
	public void TwoRoundsLostLoseTheBattle()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.landford, enemyAI: false);
		SysData sysData = Game.Find<SysData>("_System");
		Game.EndRound(false);
		Game.EndRound(false);
		Assert.False(sysData.IsWinner());
		Assert.Equal(EnumGameStatus.battleOver, sysData.GetGameStatus());
		Assert.Equal("MenuScreen", Application.loadedLevelName);
	}

	[Fact]
	public void WhenTheClockEndsMoreDataWinsTheRoundAndATieLosesIt()
	{
		SceneData sceneData = Game.Battle(EnumCaptain.landford, enemyAI: false);
		GUIBattlePainel gbp = Game.Find<GUIBattlePainel>("_SceneData");
		GUIRound guiRound = Game.Find<GUIRound>("RoundScreen");
		SysData sysData = Game.Find<SysData>("_System");
		// The player has more data, 0.3 against 0.2, so the player must take round 1 when the
		// clock ends.
		gbp.SetCurHackPlayer(0.3f);
		gbp.SetCurHackEnemy(0.2f);
		// After 85 seconds the clock is still running.
		PlayerLoop.Wait(85);
		Assert.Equal(EnumGameStatus.battle, sysData.GetGameStatus());
		while (sceneData.GetTimeBattle() > 0)
			PlayerLoop.Frame();
		Assert.Same(guiRound.winTex, guiRound.winRound1.texture);
		// Waits through the end-of-round and intro delays. With no data set for round 2, the
		// clock's end must count as a loss.
		PlayerLoop.Wait(2 + 4.6f);
		while (sceneData.GetTimeBattle() > 0)
			PlayerLoop.Frame();
		Assert.Same(guiRound.loseTex, guiRound.winRound2.texture);
	}
}
