/*
 * These tests call SysData directly on a bare _System object that Game.System builds in an Empty
 * level, without running a battle. xUnit makes a new instance for each test, so each test gets its
 * own level and object. They check the clamping of crystal energy and the stage, the faction each
 * captain belongs to, and the enemy list built for each player captain.
 */
using System.Linq;
using Xunit;

public class SysDataTests
{
	readonly SysData sysData;

	public SysDataTests()
	{
		Game.Empty();
		sysData = Game.System();
	}

	[Fact]
	public void EnergyIsKeptWithinZeroAndAThousand()
	{
		// Each crystal's energy is clamped to 0..1000: -1 becomes 0, 1001 becomes 1000.
		sysData.SetCrystalRed(-1);
		sysData.SetCrystalBlue(1001);
		sysData.SetCrystalGreen(-7);
		Assert.Equal(new[] { 0, 1000, 0 }, new[] { sysData.GetCrystalRed(), sysData.GetCrystalBlue(), sysData.GetCrystalGreen() });
		sysData.SetCrystalRed(1200);
		sysData.SetCrystalBlue(-3);
		sysData.SetCrystalGreen(1000);
		Assert.Equal(new[] { 1000, 0, 1000 }, new[] { sysData.GetCrystalRed(), sysData.GetCrystalBlue(), sysData.GetCrystalGreen() });
	}

	[Fact]
	public void StageIsKeptWithinZeroAndEight()
	{
		sysData.SetStage(-1);
		Assert.Equal(0, sysData.GetStage());
		// The stage is clamped to 0..8, so 9 becomes 8.
		sysData.SetStage(9);
		Assert.Equal(8, sysData.GetStage());
	}

	[Fact]
	public void EachCaptainBelongsToHisFaction()
	{
		EnumCaptain[] orion = { EnumCaptain.landford, EnumCaptain.claus, EnumCaptain.kalya };
		EnumCaptain[] zamorian = { EnumCaptain.bork, EnumCaptain.lethal, EnumCaptain.zark };
		foreach (EnumCaptain captain in System.Enum.GetValues(typeof(EnumCaptain)))
		{
			EnumFaction faction = orion.Contains(captain) ? EnumFaction.orionAlliance
				: zamorian.Contains(captain) ? EnumFaction.zamorianEmpire : EnumFaction.machineLegion;
			// Setting the same captain for both sides must give the same faction to the player and
			// to the enemy.
			sysData.SetCaptain(captain, true);
			sysData.SetCaptain(captain, false);
			Assert.Equal(faction, sysData.factionPlayer);
			Assert.Equal(faction, sysData.factionEnemy);
		}
	}

	[Fact]
	public void EnemyListMeetsEveryCaptainOnceEndingWithThePlayersOwn()
	{
		foreach (EnumCaptain captain in System.Enum.GetValues(typeof(EnumCaptain)))
		{
			sysData.SetCaptain(captain, true);
			sysData.SetCaptainEnemyList();
			EnumCaptain[] list = sysData.GetCaptainEnemyList();
			// Nine distinct captains means every captain appears once. The last is the player's
			// own, and the first is the current enemy.
			Assert.Equal(9, list.Distinct().Count());
			Assert.Equal(captain, list[8]);
			Assert.Equal(list[0], sysData.captainEnemy);
		}
	}
}
