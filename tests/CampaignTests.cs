/*
 * These tests play the campaign through HQOpening's story, the captain selection, the stage
 * screens and the battle results. They check the save that PlayerPrefs keeps under saveLevel and
 * saveCaptain. Campaign starts a new campaign up to the first fight, and SavedCampaign writes a
 * save before the title starts. EndBattle hands two rounds to one side, and LineOf finds the
 * winning line the result screen shows.
 */
using UnityEngine;
using Xunit;

public class CampaignTests
{
	[Fact]
	public void ANewCampaignTellsTheStoryThenListsAndStartsTheFirstEnemy()
	{
		Game.Start("StartLogo");
		Game.Click("empty");
		Game.Click("CAMPAING");
		PlayerLoop.Wait(2.1f);
		Assert.Equal("HQOpening", Application.loadedLevelName);
		Assert.Contains(PlayerLoop.Screen(), line => line.StartsWith("box: \"WHEN THE SHADOW WAR ENDED"));
		// Four NEXT clicks page through the story from page 2 to page 5. Its last page comes up
		// below.
		for (int page = 2; page <= 5; page++)
			Game.Click("NEXT");
		Assert.Contains(PlayerLoop.Screen(), line => line.StartsWith("box: \"NOW THE MOST SKILLED LEADERS"));
		Game.Click("NEXT");
		PlayerLoop.Wait(2.1f);
		Assert.True(Game.Shows("SELECT CAPTAIN"));
		Game.Click("START");
		PlayerLoop.Wait(2.1f);
		Assert.True(Game.Shows("STAGE 1"));
		Assert.Contains("box: \"\" [FaceLANDFORD]", PlayerLoop.Screen());
		Game.Click("START BATTLE");
		PlayerLoop.Wait(2.5f);
		Assert.Equal("Battlefield", Application.loadedLevelName);
		Assert.Contains("guitext: \"ALPHA\"", PlayerLoop.Screen());
	}

	[Fact]
	public void ASavedCampaignAsksFirstAndSkipLeavesTheStory()
	{
		SavedCampaign("bork", 3);
		Assert.True(Game.Shows("RESUME"));
		Game.Click("CAMPAING");
		// With a campaign saved, CAMPAING first asks before it starts over.
		Assert.True(Game.Shows("ALERT!"));
		Game.Click("BACK");
		Assert.False(Game.Shows("ALERT!"));
		Game.Click("CAMPAING");
		Game.Click("CONFIRM");
		PlayerLoop.Wait(2.1f);
		Assert.Equal("HQOpening", Application.loadedLevelName);
		Game.Click("SKIP");
		PlayerLoop.Wait(2.1f);
		Assert.True(Game.Shows("SELECT CAPTAIN"));
		// Starting over sets the saved stage back to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("saveLevel"));
	}

	[Fact]
	public void AWonBattleListsTheNextStageAndALostOneTheSameStageAgain()
	{
		Campaign();
		EndBattle(true);
		Assert.True(Game.Shows("-= WINNER =-"));
		Assert.Contains(PlayerLoop.Screen(), line => line.StartsWith("box: \"" + LineOf("landford")));
		Game.Click("NEXT BATTLE");
		PlayerLoop.Wait(1.1f);
		Assert.True(Game.Shows("STAGE 2"));

		Game.Click("START BATTLE");
		PlayerLoop.Wait(2.1f + 7.7f);
		// The second stage's enemy is Zark.
		Assert.Equal(EnumCaptain.zark, Game.Find<SysData>("_System").captainEnemy);
		EndBattle(false);
		Assert.True(Game.Shows("-= LOSER =-"));
		Assert.Contains(PlayerLoop.Screen(), line => line.StartsWith("box: \"" + LineOf("zark")));
		Game.Click("TRY AGAIN");
		PlayerLoop.Wait(1.1f);
		Assert.True(Game.Shows("STAGE 2"));
	}

	[Fact]
	public void MainMenuFromThePauseSavesAndResumeBringsTheCampaignBack()
	{
		Campaign();
		EndBattle(true);
		Game.Click("NEXT BATTLE");
		PlayerLoop.Wait(1.1f);
		Game.Click("START BATTLE");
		PlayerLoop.Wait(2.1f + 7.7f);
		PlayerLoop.Key(KeyCode.Escape);
		Game.Click("MAIN MENU");
		PlayerLoop.Wait(2.1f);
		Assert.Equal("StartLogo", Application.loadedLevelName);

		// A restart that keeps the prefs file, so the save written on the way to the title is read
		// back.
		Game.Start("StartLogo", keepPrefs: true);
		Game.Click("empty");
		Game.Click("RESUME");
		PlayerLoop.Wait(2.1f + 1.1f);
		Assert.Equal("MenuScreen", Application.loadedLevelName);
		Assert.True(Game.Shows("STAGE 2"));
		Assert.Contains("box: \"\" [FaceLANDFORD]", PlayerLoop.Screen());
		Assert.False(Game.Shows("-= WINNER =-"));
	}

	[Fact]
	public void WinningTheLastStageTellsTheCaptainsEndingThenTheTitleHasNoCampaignSaved()
	{
		// The stage is stored from 0, so a save at 8 shows STAGE 9, the last one.
		SavedCampaign("landford", 8);
		Game.Click("RESUME");
		PlayerLoop.Wait(2.1f + 1.1f);
		Assert.True(Game.Shows("STAGE 9"));
		Game.Click("START BATTLE");
		PlayerLoop.Wait(2.1f + 7.7f);
		Game.Find<AIEnemy>("_SceneData").enabled = false;
		EndBattle(true);
		Assert.Equal("HQOpening", Application.loadedLevelName);
		Assert.Contains(PlayerLoop.Screen(), line => line.StartsWith("box: \"WITH THE COLLECTED SHADOW DATA, LANDFORD"));
		Game.Click("NEXT");
		Assert.Contains(PlayerLoop.Screen(), line => line.StartsWith("box: \"IF THE BATTLE BETWEEN HUMANS"));
		Game.Click("NEXT");
		Assert.True(Game.Shows("THANK YOU FOR PLAY BATTLERAY ARMIES!"));
		Game.Click("NEXT");
		PlayerLoop.Wait(2.1f);
		Assert.Equal("StartLogo", Application.loadedLevelName);
		Game.Click("empty");
		// After the ending, the title has no campaign to resume.
		Assert.False(Game.Shows("RESUME"));
	}

	[Fact]
	public void ASkirmishsResultContinuesToTheCaptainSelection()
	{
		Game.Battle(EnumCaptain.landford, enemyAI: false);
		EndBattle(false);
		Assert.True(Game.Shows("-= LOSER =-"));
		Game.Click("CONTINUE");
		PlayerLoop.Wait(2.1f);
		Assert.True(Game.Shows("SELECT CAPTAIN"));
		Assert.False(Game.Shows("-= LOSER =-"));
	}

	// A new campaign with Landford, from the title, up to the first battle's fight.
	static void Campaign()
	{
		Game.Start("StartLogo");
		Game.Click("empty");
		Game.Click("CAMPAING");
		PlayerLoop.Wait(2.1f);
		Game.Click("SKIP");
		PlayerLoop.Wait(2.1f);
		Game.Click("START");
		PlayerLoop.Wait(2.1f);
		Game.Click("START BATTLE");
		PlayerLoop.Wait(2.1f + 7.7f);
		// With the enemy AI off, the enemy cannot win a round before the test decides it.
		Game.Find<AIEnemy>("_SceneData").enabled = false;
	}

	// The title's menu of a new start, with a campaign saved at that stage.
	static void SavedCampaign(string captain, int stage)
	{
		// Starting Empty deletes the prefs file, so the save written next is the only one.
		Game.Start("Empty");
		PlayerPrefs.SetInt("saveLevel", stage);
		PlayerPrefs.SetString("saveCaptain", captain);
		Game.Start("StartLogo", keepPrefs: true);
		Game.Click("empty");
	}

	// Two rounds to one side, up to the level that follows the battle.
	static void EndBattle(bool playerWins)
	{
		Game.EndRound(playerWins);
		Game.EndRound(playerWins);
		PlayerLoop.Frame();
	}

	// The pattern of any of the captain's three winning lines.
	static string LineOf(string captain)
	{
		TextData textData = Game.Find<TextData>("_System");
		foreach (int line in new[] { 1, 2, 3 })
			if (Game.Shows(textData.GetText(captain + "Win" + line)))
				return textData.GetText(captain + "Win" + line);
		// A text no screen line starts with, so the caller's assertion fails and shows the
		// captain.
		return captain + " has no line on the screen";
	}
}
