/*
 * Base class of every test class. Its constructor clears the saved settings file and the statics
 * the game keeps across scenes, captures console output, registers the scenes and loads the Menu.
 * Dispose restores the console and fails the test if any output mentions "Exception". The helpers
 * turn world positions into screen pixels for clicks and touches, and Fight plays by tapping
 * reachable bugs. Since all tests share static state, the console and the engine, the assembly
 * turns off parallel runs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test as the program does: saved settings cleared, scenes registered, the Menu loaded, output captured.</summary>
public abstract class GameTest : IDisposable {
	/// <summary>
	/// The real console is kept so that Dispose can restore it.
	/// </summary>
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected GameTest() {
		File.Delete(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
		BtnHelp.flagHelp = false;
		VariableStatic.TimeScale = 1;
		VariableStatic.gameOver = false;
		Console.SetOut(output);
		Scenes.Register();
		Engine.LoadLevel("Menu");
		Engine.Frame();
	}

	public void Dispose() {
		Console.SetOut(console);
		// Any "Exception" text in the output fails the test, even after all its asserts have
		// passed.
		Assert.DoesNotContain("Exception", output.ToString());
	}

	protected string Printed() {
		return output.ToString().Trim().Replace("\r", "");
	}

	protected static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	protected static GameObject[] Tagged(string tag) {
		return GameObject.FindGameObjectsWithTag(tag);
	}

	protected static void Click(GameObject go) {
		Click(go.transform.position);
	}

	/// <summary>
	/// Press and release happen at the same pixel, with a frame after each, so the game sees the
	/// down and the up in separate frames.
	/// </summary>
	protected static void Click(Vector3 world) {
		Vector2 pixel = Engine.ScreenPoint(world);
		Engine.MouseDown(pixel.x, pixel.y);
		Engine.Frame();
		Engine.MouseUp(pixel.x, pixel.y);
		Engine.Frame();
	}

	protected static void Touch(Vector3 world) {
		Vector2 pixel = Engine.ScreenPoint(world);
		Engine.Touch(pixel.x, pixel.y);
		Engine.Frame();
	}

	protected static void Escape() {
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
	}

	protected static void Play() {
		Click(Find("BtnPlay"));
		Engine.Frame();
	}

	protected static GameObject Spawn(Func<SceneGame, GameObject> prefab) {
		return (GameObject)UnityEngine.Object.Instantiate(prefab(Find("SceneGame").GetComponent<SceneGame>()));
	}

	protected static void WaitForGameOver() {
		// Waits at most 1200 frames and does not fail if the game never ends, then runs one more
		// frame after the game-over object appears.
		for (int i = 0; i < 1200 && Find("GameOver(Clone)") == null; i++) {
			Engine.Frame();
		}
		Engine.Frame();
	}

	protected static bool Playing(string name) {
		return Find(name).GetComponent<AudioSource>().isPlaying;
	}

	protected static string SpriteOf(string name) {
		return Find(name).GetComponent<SpriteRenderer>().sprite.name;
	}

	protected static bool CollidersOff(string tag) {
		return Tagged(tag).All(o => !o.GetComponent<Collider2D>().enabled);
	}

	/// <summary>A point of the object that a tap reaches first, if any, below where new bugs and butterflies appear.</summary>
	protected static Vector3? Reachable(GameObject go) {
		Collider2D own = go.GetComponent<Collider2D>();
		// Offsets go from -0.3 to 0.3 in steps of 0.3 on both axes, and the first point that
		// qualifies wins.
		for (float dx = -0.3f; dx <= 0.3f; dx += 0.3f) {
			for (float dy = -0.3f; dy <= 0.3f; dy += 0.3f) {
				Vector3 point = go.transform.position + new Vector3(dx, dy, 0);
				// A point counts only if it is within 2.9 horizontally, between -4.4 and 3.8
				// vertically, and the collider found there is the object's own. A bug lying over
				// it makes the point fail.
				if (Math.Abs(point.x) < 2.9f && point.y < 3.8f && point.y > -4.4f && Physics2D.OverlapPoint(point) == own) {
					return point;
				}
			}
		}
		return null;
	}

	/// <summary>Plays as a careful player: taps the oldest reachable bug, never a butterfly, until the time is up or the condition holds.</summary>
	protected static void Fight(float seconds, Func<bool> until) {
		// Each pass spends two frames, either in a click or in two frame steps, so seconds times
		// 60 bounds the frame count.
		for (int frames = 0; frames < seconds * 60 && !until(); frames += 2) {
			// Reachable is tried on each tagged bug in the order the tag search returns them, and
			// the first point found is taken.
			Vector3? point = Tagged("Enemy").Select(Reachable).FirstOrDefault(p => p != null);
			if (point != null) {
				Click(point.Value);
			} else {
				Engine.Run(2 * Engine.FrameStep);
			}
		}
	}
}
