using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test loads a scene through the example's build list and scene builder, from cleared prefs,
/// and drives it with the example's typed commands.
/// </summary>
public abstract class GameTest {
	protected readonly StringWriter log = new StringWriter();

	// prefs: "key=value", the key as stored, colon and space included.
	protected void Load(string scene, params string[] prefs) {
		Console.SetOut(log);
		PlayerPrefs.DeleteAll();
		foreach (var p in prefs)
			PlayerPrefs.SetInt(p.Substring(0, p.LastIndexOf('=')), int.Parse(p.Substring(p.LastIndexOf('=') + 1)));
		Time.timeScale = 1;
		SplashCheck.startGame = false;
		Host.Install();
		Engine.Load(scene);
	}
	// A level past its first-run help, with play pressed.
	protected void Play(string scene, params string[] prefs) {
		Load(scene, prefs.Append("firstTimeDone=1").ToArray());
		Run("click play");
	}
	protected static void Run(params string[] lines) {
		foreach (var line in lines)
			Host.Run(line);
	}
	protected static GameObject Obj(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name); }
	protected static bool Shown(string name) { return Obj(name).activeSelf; }
	protected static int Count(string name) { return Engine.Objects.Count(o => o.name == name); }
	protected static T Get<T>(string name) { return Obj(name).GetComponent<T>(); }
}
