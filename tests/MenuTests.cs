/*
 * Tests of the Menu scene, which GameTest loads fresh for each test. They cover the banner, the
 * music and sound toggles kept in saved settings, the help panel blocking Play and the background
 * button, and Escape. Escape closes help when it is open and otherwise sets Engine.Quit.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void MenuOpensWithBannerMusicSoundIconButterfliesAndBug() {
		Vector3 bug = Find("BoMenu").transform.position;
		Engine.Run(4.2f);
		Assert.Contains("[ad] banner shown", output.ToString());
		Assert.True(Playing("AudioBg(Clone)"));
		Assert.Equal("SoundON", SpriteOf("BtnSoundGame"));
		Assert.Null(Find("BuomMenu1") ?? Find("BuomMenu2") ?? Find("BuomMenu3") ?? Find("BuomMenu4"));
		// After 4.2 seconds the placed butterflies BuomMenu1 to 4 are gone, a BuomMenu clone sits
		// exactly at the Play button, and the bug has moved.
		Assert.Equal(Find("BtnPlay").transform.position, Find("BuomMenu(Clone)").transform.position);
		Assert.NotEqual(bug, Find("BoMenu").transform.position);
	}

	[Fact]
	public void PlayHidesBannerAndLoadsGamePlay() {
		Play();
		Assert.Contains("[ad] banner hidden", output.ToString());
		Assert.Equal("GamePlay", Engine.Scene);
	}

	[Fact]
	public void HelpOpensClosesAndEscapeClosesItOrQuits() {
		Click(Find("BtnHelp"));
		Assert.NotNull(Find("Help(Clone)"));
		// While help is open, Play neither changes the scene nor hides the banner.
		Click(Find("BtnPlay"));
		Assert.Equal("Menu", Engine.Scene);
		Assert.DoesNotContain("[ad] banner hidden", output.ToString());
		Click(Find("BtnHelp"));
		Engine.Frame();
		Assert.Null(Find("Help(Clone)"));
		Click(Find("BtnHelp"));
		Escape();
		Engine.Frame();
		Assert.Null(Find("Help(Clone)"));
		Assert.False(Engine.Quit);
		Escape();
		Assert.True(Engine.Quit);
	}

	[Fact]
	public void MusicTogglesAndIsKeptAfterRestart() {
		Click(Find("BtnAudioGame"));
		Assert.False(Playing("AudioBg(Clone)"));
		Assert.Equal(0, PlayerPrefs.GetInt("AudioGame", 1));
		// Reloading the Menu must read the saved AudioGame value 0, so the music stays off and the
		// button shows AudioOff.
		Engine.LoadLevel("Menu");
		Engine.Frame();
		Assert.False(Playing("AudioBg(Clone)"));
		Assert.Equal("AudioOff", SpriteOf("BtnAudioGame"));
		Click(Find("BtnAudioGame"));
		Assert.True(Playing("AudioBg(Clone)"));
	}

	[Fact]
	public void SoundOffIsKeptAndSilencesKills() {
		Click(Find("BtnSoundGame"));
		Engine.LoadLevel("Menu");
		Engine.Frame();
		Assert.Equal("SoundOFF", SpriteOf("BtnSoundGame"));
		Play();
		Engine.Run(0.5f);
		// With sound off a kill still scores, but neither kill sound plays.
		Click(Tagged("Enemy")[0]);
		Assert.Equal(1, Score.score);
		Assert.False(Playing("SoundKill1") || Playing("SoundKill2"));
	}

	[Fact]
	public void BackgroundButtonOpensPickerUnlessHelpIsOpen() {
		Click(Find("BtnHelp"));
		Click(Find("BtnBg"));
		Assert.Equal("Menu", Engine.Scene);
		Click(Find("BtnHelp"));
		Click(Find("BtnBg"));
		Assert.Equal("ChangeBg", Engine.Scene);
	}
}
