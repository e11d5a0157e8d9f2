/*
 * Tests for the background picker scene. Each test starts in the Menu, with frameBg reset to 0 and
 * the picker opened through BtnBg. A swipe is a press and a release at y 400, with one frame after
 * each. The tests then read frameBg, the shown sprite, the saved "randomBg" value and the
 * backgrounds of the next game.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ChangeBgTests : GameTest {
	public ChangeBgTests() {
		// frameBg is static, so it keeps the last test's value unless it is reset here before the
		// picker opens.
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
		Assert.Equal(0, ChangeBg.frameBg);
		Swipe(300, 320);
		Assert.Equal(0, ChangeBg.frameBg);
		// Starting from 0, a 21 pixel drag to the right gives 6, and a 21 pixel drag to the left
		// goes from 6 back to 0, so the index wraps over seven backgrounds.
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
		HashSet<int> picked = new HashSet<int>();
		for (int game = 0; game < 20; game++) {
			// Each reload of GamePlay must show the sprite named after the current frameBg.
			Assert.Equal("Background_0" + ChangeBg.frameBg, SpriteOf("BgGamePlay"));
			picked.Add(ChangeBg.frameBg);
			Engine.LoadLevel("GamePlay");
			Engine.Frame();
		}
		Assert.InRange(picked.Count, 2, 7);
		Assert.InRange(picked.Min(), 0, 6);
		Assert.InRange(picked.Max(), 0, 6);
	}
}
