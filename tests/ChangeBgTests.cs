using UnityEngine;
using Xunit;

public class ChangeBgTests : GameTest {
	public ChangeBgTests() {
		ChangeBg.frameBg = 0;
		Click(Find("BtnBg"));
		Engine.Frame();
	}

	static void Swipe(float fromX, float toX) {
		Engine.MouseDown(fromX, 400);
		Engine.Frame();
		Engine.MouseUp(toX, 400);
		Engine.Frame();
	}

	[Fact]
	public void SwipeShowsNextBackgroundAndEscapeReturnsToMenu() {
		Swipe(300, 200);
		Assert.Equal(1, ChangeBg.frameBg);
		Assert.Equal("Background_01", SpriteOf("ChangeBg"));
		Escape();
		Assert.Equal("Menu", Engine.Scene);
	}

	[Fact]
	public void SwipeNeedsMoreThan20PixelsAndWrapsBothWays() {
		Swipe(300, 280);
		Swipe(280, 300);
		Assert.Equal(0, ChangeBg.frameBg);
		Swipe(279, 300);
		Assert.Equal(6, ChangeBg.frameBg);
		Swipe(300, 279);
		Assert.Equal(0, ChangeBg.frameBg);
	}

	[Fact]
	public void OkTurnsRandomOffAndTheNextGameShowsTheChoice() {
		Swipe(300, 100);
		Swipe(300, 100);
		Click(Find("BgOk"));
		Assert.Equal("Menu", Engine.Scene);
		Assert.Equal(2, ChangeBg.frameBg);
		Assert.Equal(0, PlayerPrefs.GetInt("randomBg", 1));
		Play();
		Assert.Equal("Background_02", SpriteOf("BgGamePlay"));
		Assert.Equal("Background_02-st", SpriteOf("Bgstt"));
	}

	[Fact]
	public void RandomTurnsRandomOnAndEachGamePicksOneOfSeven() {
		Click(Find("BgOk"));
		Click(Find("BtnBg"));
		Click(Find("BgRandom"));
		Assert.Equal("Menu", Engine.Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("randomBg", 0));
		Assert.Equal(0, ChangeBg.frameBg);
		Play();
		Assert.InRange(ChangeBg.frameBg, 0, 6);
		Assert.Equal("Background_0" + ChangeBg.frameBg, SpriteOf("BgGamePlay"));
	}
}
