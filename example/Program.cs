// The start: plays the host's part on the console. It reads one command a line, runs it and at least one
// step, and shows after each what the screen would; sounds, ads and log lines are printed as they happen.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the game from the commands on standard input
/// </summary>
public static class Program
{
	static void Main()
	{
		// Boot loads the menu and runs its first frame, so the menu's scripts have had Start
		// before the first screen line is printed.
		Scenes.Start();
		Console.WriteLine(Screen());
		string line;
		// Quit is checked before each read, so once a command quits the game no further input is
		// read; end of input also ends the loop.
		while (!Application.quit && (line = Console.ReadLine()) != null)
		{
			Run(line);
			Console.WriteLine(Application.quit ? "the game quits" : Screen());
		}
	}

	/// <summary>
	/// Runs one command: a button, a key, a foot on a head, scene N or wait SECONDS; then the steps
	/// </summary>
	public static void Run(string command)
	{
		// The appended empty word lets words[1] be read for a one-word command, and gives a blank
		// line a words[0] of "", which falls to default and prints "not here".
		var words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries).Append("").ToArray();
		var steps = 1;
		switch (words[0].ToLowerInvariant())
		{
			case "w": case "s": case "e": case "d":
				Input.Press(Enum.Parse<KeyCode>(words[0], true));
				break;
			case "hit1":
				Scenes.p1?.col2d.Touch(Scenes.head2); //player 1's foot meets player 2's head
				break;
			case "hit2":
				Scenes.p2?.col2d.Touch(Scenes.head1);
				break;
			case "scene" when int.TryParse(words[1], out var level):
				Scenes.ads.ChangeToScene(level);
				break;
			case "wait" when float.TryParse(words[1], CultureInfo.InvariantCulture, out var seconds):
				// Game seconds become fixed steps: wait 0.5 gives 0.5 / 0.02 = 25 steps, and wait
				// 0.001 rounds to 0 and is raised to 1.
				steps = Math.Max(1, (int)Math.Round(seconds / Time.fixedDeltaTime));
				break;
			default:
				if (Scenes.buttons.TryGetValue(words[0], out var button))
					button.Click();
				else
					Console.WriteLine("not here: " + command);
				break;
		}
		// At 60 frames and 50 fixed steps a second, one frame in six runs no step, so counting
		// frames would overshoot; at time scale 0 no step ever runs, so each frame counts as one
		// or the wait would never end.
		for (var i = 0; i < steps && !Application.quit; ) //frames, until that many fixed steps ran, or one frame each while paused
			i += Math.Max(Application.Step(), Time.timeScale > 0f ? 0 : 1);
	}

	/// <summary>
	/// One line: the scene, the visible texts and buttons, the players and the time scale
	/// </summary>
	public static string Screen()
	{
		var texts = Scenes.texts.Where(t => t.enabled && t.gameObject.activeSelf).Select(t => t.gameObject.name + " \"" + t.text + "\"");
		var buttons = Scenes.buttons.Values.Where(b => b.enabled && b.gameObject.activeSelf).Select(b => b.gameObject.name);
		var screen = "scene " + Application.loadedLevel + " | texts: " + string.Join(", ", texts) + " | buttons: " + string.Join(" ", buttons);
		if (Scenes.p1 != null)
			screen += Player(" | P1", Scenes.p1.transform, Scenes.p1.anim) + Player(" | P2", Scenes.p2.transform, Scenes.p2.anim);
		return screen + " | time scale " + Time.timeScale;
	}

	static string Player(string name, Transform body, Animator anim)
	{
		return string.Format(CultureInfo.InvariantCulture, "{0} at ({1:0.00}, {2:0.00}) faces {3} jumping {4} kicking {5}", name, body.position.x,
			body.position.y, body.localScale.x > 0 ? "right" : "left", anim.GetBool("isJumping"), anim.GetBool("isKicking"));
	}
}
