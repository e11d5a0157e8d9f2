/*
 * Tests of the scoring and losing rules, each in a game started by the constructor. KillBoss
 * spawns a level 1 boss, waits, then taps it 20 times. The other tests check bugs and butterflies
 * leaving the bottom, taps after game over, the saved best score and the pause button's tap area.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest {
	public RuleTests() {
		Play();
	}

	/// <summary>A level 1 boss, tapped 20 times on its right edge, which the first bugs of the level never cover.</summary>
	static void KillBoss(float wait) {
		GameObject boss = Spawn(game => game.BossALevel1);
		Engine.Run(wait);
		for (int hits = 0; hits < 20; hits++) {
			// Each tap is 0.55 to the right of the boss centre, and each takes two frames.
			Click(boss.transform.position + new Vector3(0.55f, 0, 0));
		}
		Assert.DoesNotContain(boss, Engine.Objects);
	}

	[Fact]
	public void BossTimeBonusFallsBy10EachSecondToNoneAfterFive() {
		// Each case reloads GamePlay so the score restarts at 0. For example, a 1.6 second wait
		// must give 20 hit points plus 30, making 50.
		foreach ((float wait, int bonus) in new[] { (0f, 50), (0.6f, 40), (1.6f, 30), (2.6f, 20), (3.6f, 10), (4.6f, 0) }) {
			Engine.LoadLevel("GamePlay");
			Engine.Frame();
			KillBoss(wait);
			Assert.Equal(20 + bonus, Score.score);
		}
	}

	[Fact]
	public void BugsLeavingTheBottomDuringBonusEndNothing() {
		GameObject first = Tagged("Enemy")[0];
		KillBoss(0);
		// Twenty seconds gives the first bug time to leave; while the bonus is live, its leaving
		// must not end the game.
		Engine.Run(20);
		Assert.True(SceneGame.BONUSLive);
		Assert.DoesNotContain(first, Engine.Objects);
		Assert.False(VariableStatic.gameOver);
	}

	[Fact]
	public void ButterflyLeavingTheBottomEndsNothing() {
		GameObject butterfly = Spawn(game => game.L1Buom);
		Engine.Frame();
		// The butterfly is placed at y -4.6, and one frame later it must be gone with the game
		// still running.
		butterfly.transform.position = new Vector3(0, -4.6f, 0);
		Engine.Frame();
		Assert.DoesNotContain(butterfly, Engine.Objects);
		Assert.False(VariableStatic.gameOver);
	}

	[Fact]
	public void NoPointOnceTheGameIsOver() {
		WaitForGameOver();
		foreach (GameObject bug in Tagged("Enemy")) {
			Click(bug);
			Touch(bug.transform.position);
		}
		Assert.Equal(0, Score.score);
	}

	[Fact]
	public void BestScoreIsKeptAndSavedAcrossGames() {
		// The first game scores 2 before the replay from pause, and the second scores 1. At game
		// over the best score still shows and saves 2.
		Engine.Run(1.1f);
		Click(Tagged("Enemy")[0]);
		Click(Tagged("Enemy")[0]);
		Click(Find("BtnPause"));
		Engine.Frame();
		Click(Find("RePlayPause"));
		Engine.Run(0.5f);
		Click(Tagged("Enemy")[0]);
		WaitForGameOver();
		Assert.Equal("BestScore : 2", Engine.Labels.Last());
		Assert.Equal(2, PlayerPrefs.GetInt("highScoreA", 0));
	}

	[Fact]
	public void PauseButtonTakesClicksWithin02OfItsSprite() {
		Vector3 pause = Find("BtnPause").transform.position;
		// An offset of -0.57 must not pause, while -0.5 must set timeScale to 0.
		Click(pause + new Vector3(-0.57f, 0, 0));
		Assert.Equal(1, Time.timeScale);
		Click(pause + new Vector3(-0.5f, 0, 0));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TouchOnThePauseButtonMissesTheBugUnderIt() {
		GameObject bug = Tagged("Enemy")[0];
		Vector3 pause = Find("BtnPause").transform.position;
		// The bug is moved under the pause button, and a touch there must leave it alive with the
		// score still 0.
		bug.transform.position = pause;
		Touch(pause);
		Engine.Frame();
		Assert.Contains(bug, Engine.Objects);
		Assert.Equal(0, Score.score);
	}
}
