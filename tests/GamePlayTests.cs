/*
 * Tests of the GamePlay scene, each starting a game from the Menu through Play in the constructor.
 * They drive the game with clicks, touches, keys and elapsed time. They then check the score, the
 * saved best score, labels, sounds, time scale, the pause and game-over objects, and the lines
 * that ads, scene loads and opened links print to the captured output. The longer tests use Fight
 * to play on until a boss or a level is reached.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests : GameTest {
	public GamePlayTests() {
		Play();
	}

	/// <summary>
	/// First throws when nothing has the Enemy tag, so callers run the game for a while before
	/// asking.
	/// </summary>
	static GameObject LowestBug() {
		return Tagged("Enemy").OrderBy(o => o.transform.position.y).First();
	}

	[Fact]
	public void GameStartsWithBackgroundLabelsClockInterstitialAndWaves() {
		Engine.Run(3.1f);
		Assert.NotNull(Find("BgGamePlay").GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(new[] { "0", "Time: 3" }, Engine.Labels);
		Assert.Contains("[ad] interstitial requested", output.ToString());
		Assert.True(SceneGame.interstitial.IsLoaded());
		Assert.Equal(4, Tagged("Enemy").Count(o => o.name.StartsWith("L1S1B")));
	}

	[Fact]
	public void TappingBugsByMouseAndTouchScoresAndSplatters() {
		Engine.Run(1.1f);
		GameObject first = Tagged("Enemy")[0], second = Tagged("Enemy")[1];
		// The first bug is taken by a mouse click and the second by a touch, which gets one extra
		// frame before the score is read.
		Click(first);
		Assert.Equal(1, Score.score);
		Assert.Equal(1, PlayerPrefs.GetInt("highScoreA", 0));
		Assert.True(Playing("SoundKill1") || Playing("SoundKill2"));
		Assert.Contains(Engine.Objects, o => o.name.StartsWith("EnemyDie"));
		Assert.DoesNotContain(first, Engine.Objects);
		Touch(second.transform.position);
		Engine.Frame();
		Assert.Equal(2, Score.score);
		Assert.DoesNotContain(second, Engine.Objects);
	}

	[Fact]
	public void BossTakesTwentyHitsAtLevelOneThenBonusThenLevelTwo() {
		// Fight returns once the level 1 boss clone exists, or after 60 seconds of play.
		Fight(60, () => Find("BossALevel1(Clone)") != null);
		GameObject boss = Find("BossALevel1(Clone)");
		int before = Score.score;
		for (int hits = 0; hits < 20; hits++) {
			Assert.Contains(boss, Engine.Objects);
			Vector3? point;
			// Frames pass until some point of the boss lies in the tap area and is not covered by
			// another collider.
			while ((point = Reachable(boss)) == null) {
				Engine.Frame();
			}
			Click(point.Value);
		}
		Engine.Frame();
		Assert.DoesNotContain(boss, Engine.Objects);
		// The score rises by 20 for the hits plus a time bonus between 0 and 50, which RuleTests
		// checks exactly.
		Assert.InRange(Score.score, before + 20, before + 20 + 50);
		Assert.True(SceneGame.BONUSLive);
		Assert.NotNull(Find("Bonus(Clone)"));
		Fight(30, () => SceneGame.LEVEL == 2);
		Assert.Equal(2, SceneGame.LEVEL);
		Assert.False(VariableStatic.gameOver);
	}

	[Fact]
	public void LevelsRunOneToFourThenBackToOneFaster() {
		HashSet<string> seen = new HashSet<string>();
		// The condition records every object name together with the level it was seen in. It ends
		// the run when the level is 1 again with timeScale above 1, that is, once the cycle has
		// wrapped.
		Fight(500, () => {
			foreach (GameObject o in Engine.Objects) {
				seen.Add(SceneGame.LEVEL + " " + o.name);
			}
			return SceneGame.LEVEL == 1 && Time.timeScale > 1;
		});
		Assert.False(VariableStatic.gameOver);
		Assert.Contains("2 L1Buom(Clone)", seen);
		Assert.DoesNotContain("1 L1Buom(Clone)", seen);
		Assert.Contains("3 S1B1(Clone)", seen);
		Assert.Contains("3 S5B3(Clone)", seen);
		Assert.Contains("4 L4S8N2(Clone)", seen);
		Assert.Contains("4 L4S9Bu1(Clone)", seen);
		Assert.Equal(1, SceneGame.LEVEL);
		// After the wrap the scale is 1.2, and pausing then resuming must restore 1.2 rather than
		// 1.
		Assert.Equal(1.2f, Time.timeScale);
		Click(Find("BtnPause"));
		Engine.Frame();
		Click(Find("Resume"));
		Assert.Equal(1.2f, Time.timeScale);
	}

	[Fact]
	public void BugAtTheBottomEndsTheGame() {
		Engine.Run(2);
		Click(LowestBug());
		WaitForGameOver();
		Assert.Contains("[ad] interstitial shown", output.ToString());
		Assert.True(CollidersOff("Enemy"));
		// The clock is read at game over; two seconds later the labels must still show that value,
		// and timeScale is 0.
		int time = Score.timeSecondGame;
		Engine.Run(2);
		Assert.Equal(new[] { "1", "Time: " + time, "Score : 1", "Time : " + time, "BestScore : 1" }, Engine.Labels);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TappedButterflyEndsTheGame() {
		// Spawn instantiates the butterfly prefab directly, so the test does not wait for one to
		// appear.
		Spawn(game => game.L1Buom);
		Click(Spawn(game => game.L1Buom));
		Engine.Frame();
		Assert.True(VariableStatic.gameOver);
		Assert.NotNull(Find("GameOver(Clone)"));
		Assert.True(CollidersOff("Enemy") && CollidersOff("Buom"));
	}

	[Fact]
	public void ReplayFromGameOverStartsANewGame() {
		Engine.Run(1);
		Click(LowestBug());
		WaitForGameOver();
		Click(Find("Replay"));
		Engine.Frame();
		Assert.Null(Find("GameOver(Clone)"));
		Assert.Equal(0, Score.score);
		Assert.False(VariableStatic.gameOver);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ShareOpensFeedDialogWithScoreAndTime() {
		Engine.Run(1);
		Click(LowestBug());
		WaitForGameOver();
		Click(Find("BtnShare"));
		// The caption checked below carries score 1 and the stopped clock, with spaces written as
		// plus signs.
		Assert.Contains("[open] http://www.facebook.com/dialog/feed?app_id=", output.ToString());
		Assert.Contains("&caption=My+new+SCORE+is+1+and+TIME+is+" + Score.timeSecondGame + "&", output.ToString());
	}

	[Fact]
	public void MenuFromGameOverAndFromPause() {
		WaitForGameOver();
		Click(Find("BtnMenuBackPause"));
		// Printed strips carriage returns, so "\n" matches on every platform.
		Assert.EndsWith("[ad] banner hidden\n[scene] Menu", Printed());
		Assert.Equal(1, Time.timeScale);
		Play();
		Click(Find("BtnPause"));
		Engine.Frame();
		Click(Find("BtnMenuBackPause"));
		Assert.EndsWith("[ad] banner hidden\n[scene] Menu", Printed());
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseByClickEscapeOrBackgroundAndEscapeAtGameOverGoesToMenu() {
		Assert.Null(Find("ParentPause(Clone)")); // the player sends OnApplicationPause(false) as each object starts
		Engine.Run(59 * Engine.FrameStep); // the click pauses in the frame that the second bug appears
		// Three ways to pause: a click, Escape, and sending the app to the background. Each runs
		// the same checks and ends with a Resume click.
		foreach (System.Action pause in new System.Action[] { () => Click(Find("BtnPause")), Escape, () => { Engine.Background(); Engine.Frame(); } }) {
			pause();
			Engine.Frame();
			Assert.Equal(0, Time.timeScale);
			Assert.NotNull(Find("ParentPause(Clone)"));
			Assert.False(Find("BtnPause").GetComponent<SpriteRenderer>().enabled);
			Assert.True(CollidersOff("Enemy"));
			Assert.EndsWith("[ad] banner shown", Printed());
			Click(Find("Resume"));
		}
		WaitForGameOver();
		Escape();
		Assert.Equal("Menu", Engine.Scene);
	}

	[Fact]
	public void ResumeByTapOrEscape() {
		Engine.Run(0.5f);
		// Each way to resume must fully undo the pause: scale 1, colliders on, pause sprite shown,
		// panel gone and banner hidden.
		foreach (System.Action resume in new System.Action[] { () => Click(Find("Resume")), Escape }) {
			Click(Find("BtnPause"));
			Engine.Frame();
			resume();
			Engine.Frame();
			Assert.Equal(1, Time.timeScale);
			Assert.False(CollidersOff("Enemy"));
			Assert.True(Find("BtnPause").GetComponent<SpriteRenderer>().enabled);
			Assert.Null(Find("ParentPause(Clone)"));
			Assert.EndsWith("[ad] banner hidden", Printed());
		}
	}

	[Fact]
	public void ReplayFromPauseStartsANewGame() {
		Engine.Run(1);
		Click(LowestBug());
		Click(Find("BtnPause"));
		Engine.Frame();
		Click(Find("RePlayPause"));
		Engine.Frame();
		// The log must end in this order: banner hidden, GamePlay loaded, new interstitial
		// requested.
		Assert.EndsWith("[ad] banner hidden\n[scene] GamePlay\n[ad] interstitial requested", Printed());
		Assert.Equal(0, Score.score);
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("ParentPause(Clone)"));
	}
}
