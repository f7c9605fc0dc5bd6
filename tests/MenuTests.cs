/*
 * These tests drive the title screen's menu by clicks on the text it shows: its buttons, the
 * instructions, and the sound, music and language options. The sound choice must survive a
 * restart, and the music must play again after a battle changed its track while it was off. The
 * last test opens the GUITest level and checks that its button opens the store page.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TapToStartShowsTheMenuAndQuitEndsTheProgram()
	{
		Game.Start("StartLogo");
		Assert.True(Game.Shows("TAP TO START"));
		// The "empty" control is the full-screen tap that opens the menu.
		Game.Click("empty");
		foreach (string button in new[] { "CAMPAING", "SKIRMISH", "INSTRUCTIONS", "QUIT" })
			Assert.True(Game.Shows(button));
		Assert.False(Game.Shows("RESUME"));
		Game.Click("QUIT");
		Assert.True(PlayerLoop.quit);
		Assert.Empty(PlayerLoop.exceptions);
	}

	[Fact]
	public void InstructionsShowEachTopicsTextUntilBack()
	{
		Game.Start("StartLogo");
		Game.Click("empty");
		Game.Click("INSTRUCTIONS");
		Assert.Contains(PlayerLoop.Screen(), line => line.StartsWith("label: \"OBJECTIVE:"));
		Game.Click("ARMORED");
		Assert.Contains(PlayerLoop.Screen(), line => line.StartsWith("label: \"ARMORED UNITS:"));
		Assert.DoesNotContain(PlayerLoop.Screen(), line => line.StartsWith("label: \"OBJECTIVE:"));
		Game.Click("BACK");
		Assert.False(Game.Shows("INSTRUCTIONS") && Game.Shows("ARMORED"));
		Assert.True(Game.Shows("CAMPAING"));
	}

	[Fact]
	public void SoundOffIsKeptAcrossARestart()
	{
		Game.Start("StartLogo");
		Game.Click("empty");
		Game.Click("ButtonOption");
		Game.Click("SOUND ON");
		Assert.Contains("toggle: \"SOUND ON\" [toggle] (off)", PlayerLoop.Screen());
		Game.Click("BACK");

		// keepPrefs keeps the file where the sound choice was saved, and the music toggle stays at
		// its default.
		Game.Start("StartLogo", keepPrefs: true);
		Game.Click("empty");
		Game.Click("ButtonOption");
		Assert.Contains("toggle: \"SOUND ON\" [toggle] (off)", PlayerLoop.Screen());
		Assert.Contains("toggle: \"MUSIC ON\" [toggle] (on)", PlayerLoop.Screen());
	}

	[Fact]
	public void MusicOffStopsTheMusic()
	{
		Game.Start("StartLogo");
		AudioSource music = Game.Find<AudioSource>("_System");
		Assert.True(music.isPlaying);
		Game.Click("empty");
		Game.Click("ButtonOption");
		Game.Click("MUSIC ON");
		Assert.False(music.isPlaying);
		// A battle changes the track while the music is off.
		Game.Click("BACK");
		Game.Click("SKIRMISH");
		PlayerLoop.Wait(2.5f);
		Game.Click("START");
		PlayerLoop.Wait(4.1f + 7.7f);
		PlayerLoop.Key(KeyCode.Escape);
		Game.Click("MAIN MENU");
		PlayerLoop.Wait(2.1f);
		Game.Click("empty");
		Game.Click("ButtonOption");
		Game.Click("MUSIC ON");
		Assert.True(music.isPlaying);
		Assert.False(music.mute);
		// Turning the music back on must also restore it unmuted at full volume.
		Assert.Equal(1, music.volume);
	}

	[Fact]
	public void TheLanguageButtonTurnsTheMenuIntoPortugueseAndBack()
	{
		Game.Start("StartLogo");
		Game.Click("empty");
		Game.Click("ButtonOption");
		// The language button is labelled with the language now in use, so clicking englishUS
		// switches to Portuguese.
		Game.Click("englishUS");
		Game.Click("VOLTAR");
		Assert.True(Game.Shows("CAMPANHA"));
		Assert.True(Game.Shows("SAIR"));
		Game.Click("ButtonOption");
		Game.Click("portugueseBR");
		Game.Click("BACK");
		Assert.True(Game.Shows("CAMPAING"));
	}

	[Fact]
	public void TheTestScreensFullVersionButtonOpensTheStorePage()
	{
		Game.Start("GUITest");
		Assert.True(Game.Shows("ALERT!"));
		string printed = Game.Printed(() => Game.Click("VERSÃO COMPLETA"));
		Assert.Contains("OpenURL: https://play.google.com/store/apps/details?id=YOUR_APP_ID", printed);
	}
}
