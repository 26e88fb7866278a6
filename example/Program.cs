// The engine's part for this game: loads the first scene, then reads commands, one a line, until input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	public static void Main(string[] args) {
		if (args.Length > 0) Host.Seed(int.Parse(args[0]));
		Scenes.Register();
		Host.Load(Scenes.First);
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null) {
			try {
				Commands.Do(line);
			} catch (Exception e) {
				Console.WriteLine("Bad command: " + line + " (" + e.Message + ")");
			}
		}
	}
}

public static class Commands {

	public static void Do(string line) {
		string[] word = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return;
		switch (word[0]) {
		case "wait":
			Host.Run(float.Parse(word[1], CultureInfo.InvariantCulture));
			break;
		case "click":
			if (!Scenes.Click(word[1])) Console.WriteLine("No button " + word[1]);
			Host.Frame();
			break;
		case "swipe":
			Vector2 from = new Vector2(Screen.width / 2f, Screen.height / 2f);
			Vector2 by = word[1] == "up" ? new Vector2(0, 200) : word[1] == "down" ? new Vector2(0, -200) : new Vector2(-200, 0);
			Touch(TouchPhase.Began, from);
			Touch(TouchPhase.Moved, from + by);
			Touch(TouchPhase.Ended, from + by);
			break;
		case "tap":
			Vector2 at = new Vector2(float.Parse(word[1], CultureInfo.InvariantCulture), float.Parse(word[2], CultureInfo.InvariantCulture));
			Touch(TouchPhase.Began, at);
			Touch(TouchPhase.Ended, at);
			break;
		case "press":
			Host.buttons.Add(word[1]);
			Host.Frame();
			break;
		case "mouse":
			Host.mouse = word[1];
			Host.Frame();
			break;
		case "show":
			Console.WriteLine("Scene " + Application.loadedLevelName);
			foreach (Text text in UnityEngine.Object.FindObjectsOfType(typeof(Text)).Cast<Text>())
				Console.WriteLine("  " + text.name + ": " + (text.text ?? "").Replace("\n", " "));
			foreach (Animator animator in UnityEngine.Object.FindObjectsOfType(typeof(Animator)).Cast<Animator>())
				if (animator.state != null) Console.WriteLine("  " + animator.name + " animator: " + animator.state);
			break;
		default:
			Console.WriteLine("Unknown command: " + line);
			break;
		}
	}

	static void Touch(TouchPhase phase, Vector2 position) {
		Host.touches = new[] { new Touch { phase = phase, position = position } };
		Host.Frame();
	}
}
