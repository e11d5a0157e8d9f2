/*
 * The host's part, as the player app on a phone would play it: registers the game's scenes, loads
 * the Menu, then reads commands from standard input, one a line, until quit, the end of input or
 * Application.Quit. Screen pixels run from the bottom left (0 0) to the top right (480 800).
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
	const string Help = "commands: wait S | click X Y | down X Y | up X Y | touch X Y | key escape | background | look | quit";

	/// <summary>
	/// Runs one frame after loading the Menu, so the menu's scripts get Start and a first Update
	/// before the first command is read.
	/// </summary>
	public static void Main() {
		Scenes.Register();
		Engine.LoadLevel("Menu");
		Engine.Frame();
		Console.WriteLine(Help);
		string line;
		// Engine.Quit is checked before each read, so a command that makes a script call
		// Application.Quit ends the loop without waiting for another line.
		while (!Engine.Quit && (line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0 && words[0] == "quit") {
				return;
			}
			try {
				Command(words);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				// Only a missing argument or a number that won't parse lands here; any other
				// exception leaves Main.
				Console.WriteLine(Help);
			}
		}
	}

	static void Command(string[] words) {
		switch (words.FirstOrDefault()) {
			case null:
				return;
			case "wait":
				Engine.Run(Number(words[1]));
				return;
			case "click":
				// A click spans two frames: this frame delivers the press, and the frame at the
				// end of Command delivers the release.
				Engine.MouseDown(Number(words[1]), Number(words[2]));
				Engine.Frame();
				Engine.MouseUp(Number(words[1]), Number(words[2]));
				break;
			case "down":
				Engine.MouseDown(Number(words[1]), Number(words[2]));
				break;
			case "up":
				Engine.MouseUp(Number(words[1]), Number(words[2]));
				break;
			case "touch":
				Engine.Touch(Number(words[1]), Number(words[2]));
				break;
			case "key" when words[1] == "escape":
				Engine.Key(KeyCode.Escape);
				break;
			case "background":
				Engine.Background();
				break;
			case "look":
				Look();
				return;
			default:
				Console.WriteLine(Help);
				return;
		}
		// Queued input only reaches scripts in the next frame, so each input command runs one;
		// wait, look and unknown commands return before it.
		Engine.Frame();
	}

	static void Look() {
		Console.WriteLine("scene " + Engine.Scene + ", time scale " + Time.timeScale);
		foreach (GameObject go in Engine.Objects) {
			Vector2 pixel = Engine.ScreenPoint(go.transform.position);
			SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
			Collider2D collider = go.GetComponent<Collider2D>();
			AudioSource audio = go.GetComponent<AudioSource>();
			// Positions are rounded to whole pixels: a world point at (0, 1) under the menu
			// camera, with size 5 and aspect 0.6, prints at 240 480.
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} [{1}] at {2:0} {3:0}{4}{5}{6}{7}", go.name, go.tag, pixel.x, pixel.y,
				renderer?.sprite != null ? " sprite " + renderer.sprite.name : "", renderer != null && !renderer.enabled ? " hidden" : "",
				collider != null && !collider.enabled ? " collider off" : "", audio != null ? (audio.isPlaying ? " playing" : " silent") : ""));
		}
		foreach (string label in Engine.Labels) {
			Console.WriteLine("  label: " + label);
		}
	}

	static float Number(string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
