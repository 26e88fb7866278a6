using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the game as the example does: the same scenes, frames and typed commands, from a fresh run of the program.
static class Play {
	public static readonly string SaveFile = Path.Combine(AppContext.BaseDirectory, "GameSave.dat");

	public static void Start(bool keepSave = false) {
		Host.Reset();
		if (!keepSave) File.Delete(SaveFile);
		Host.Seed(1);
		Scenes.Register();
		Host.Load(Scenes.First);
	}

	// Opens a scene directly, with a new save file, these jars, and ads on or off.
	public static void Open(string scene, int jars = 0, bool ads = false) {
		Start();
		PersistentData.instance.LoadGameData();
		PersistentData.instance.pJarCount = jars;
		PersistentData.instance.showAds = !ads;
		Host.Load(scene);
		Host.Frame();
	}

	public static void Do(params string[] commands) {
		foreach (string command in commands) Commands.Do(command);
	}

	public static void Wait(float seconds) { Host.Run(seconds); }
	public static GameObject Find(string name) { return GameObject.Find(name); }
	public static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	public static string Text(string name) { return Get<Text>(name).text; }
	public static string State(string name) { return Get<Animator>(name).state; }
	public static PersistentData Saved { get { return PersistentData.instance; } }

	public static GameObject[] Clones(string name) {
		return UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Select(t => t.gameObject).Where(go => go.name == name + "(Clone)").ToArray();
	}

	public static string Output(Action action) {
		TextWriter was = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			action();
		} finally {
			Console.SetOut(was);
		}
		return printed.ToString();
	}
}
