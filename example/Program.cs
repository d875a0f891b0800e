// The example host: does Unity's part for the game's scripts. It hands the stand-in engine the build
// list and a scene builder, then runs frames for typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host {
	// 0 Intro, 1-24 "level P.L" (index 6 x page + level), 25 practice, 26 time attack, 27 Menu, and the
	// Intro cinematic's own scene, started by name.
	public static readonly string[] scenes = new[] { "Intro" }
		.Concat(Enumerable.Range(0, 24).Select(i => "level " + i / 6 + "." + (i % 6 + 1)))
		.Concat(new[] { "level 0", "TimeAttack", "Menu", "Cinematic" }).ToArray();

	// Fields whose objects some script shows (SetActive(true)), so they start hidden.
	static readonly string[] shownByScripts = ("splash Mute unMute LogIn leaderBoard achievements signOut levelLockedBtn pageLockedBtn "
		+ "back menu pageSelect pageSelectLock helpObjects helpMenu Previous Next help loadingScreen stars1 stars2 stars3 "
		+ "levelSelectPage1 levelSelectPage2 levelSelectPage3 levelSelectPage4 levelSelectPage1Lock levelSelectPage2Lock "
		+ "levelSelectPage3Lock levelSelectPage4Lock page1Score page2Score page3Score page4Score page2 page3 page4 "
		+ "page2Lock page3Lock page4Lock helpscreen pauseMenu ballsLeft pause tearplane gui").Split(' ');

	/// <summary>Editor switches: public bool fields of the scenes' scripts set true, as named after the scene on the command line.</summary>
	public static string[] switches = new string[0];

	static GameObject root;
	static int spot;

	public static void Install() {
		Engine.buildList = scenes;
		Engine.sceneBuilder = Build;
	}

	static void Build(int index) {
		Console.WriteLine("loaded level " + index + ": " + scenes[index]);
		root = new GameObject("root");
		spot = 0;
		GameObject ball = null;
		if (index == 0)
			Add("IntroScript", Spot(), typeof(IntroScript));
		else if (scenes[index] == "Cinematic")
			Add("Intro", Spot(), typeof(Intro));
		else if (scenes[index] == "Menu") {
			Add("UICamera", new Vector3(0, 0, -10), typeof(Camera)).tag = "UICamera";
			Add("MenuNav", Spot(), typeof(MenuNav));
		}
		else {
			// Balls fly from the camera along the tap's ray: the wall is on the straight line, the
			// boom and the BallDestroy trigger off it.
			Add("MainCamera", new Vector3(0, 0, -10), typeof(Camera)).tag = "MainCamera";
			Add("GuiScript", Spot(), typeof(GuiScript));
			ball = Engine.Prefab("Ball");
			ball.tag = "Ball";
			foreach (var type in new[] { typeof(Ball), typeof(Kick), typeof(Rigidbody), typeof(Collider) })
				ball.AddComponent(type);
			ball.GetComponent<Kick>().force = 5;
			var spawn = Add("Spawn", new Vector3(0, 0, -10), typeof(Spawn)).GetComponent<Spawn>();
			spawn.ball = ball;
			spawn.force = 20;
			Add("boom", new Vector3(-6, -4, 0), typeof(Collider)).tag = "TriggerPlane";
			Add("wall", new Vector3(0, 0, 0), typeof(Collider));
			Add("BallDestroy", new Vector3(6, -4, 0), typeof(BallDestroy), typeof(Collider)).GetComponent<Collider>().isTrigger = true;
			Add("Audience", Spot(), typeof(Audience), typeof(Animator));
			Add("Dots", Spot(), typeof(Dots)).transform.parent = Add("DotsParent", Spot()).transform;
		}
		foreach (var o in Engine.Objects.Append(ball).Where(o => o != null))
			Fill(o);
		if (scenes[index] == "Menu")
			Engine.Objects.First(o => o.name == "help").SetActive(true);  // the menu's help button starts shown
	}

	static GameObject Add(string name, Vector3 position, params Type[] components) {
		var go = new GameObject(name);
		go.transform.position = position;
		foreach (var type in components)
			go.AddComponent(type);
		return go;
	}
	// Each filled object stands at its own spot on the z = 0 plane.
	static Vector3 Spot() {
		int i = spot++;
		return new Vector3(-19 + 2 * (i % 20), 2 + 2 * (i / 20), 0);
	}

	// Sets the editor switches, and fills each empty public GameObject, component or GameObject array field of the object's scripts
	// with blank objects named after the field, children of the scene's root.
	static void Fill(GameObject owner) {
		foreach (var script in owner.GetComponents<MonoBehaviour>())
			foreach (var field in script.GetType().GetFields()) {
				if (field.FieldType == typeof(bool) && switches.Contains(field.Name))
					field.SetValue(script, true);
				if (field.GetValue(script) != null)
					continue;
				if (field.FieldType == typeof(GameObject[]))
					field.SetValue(script, Enumerable.Range(0, field.Name == "helpObjects" ? 9 : 24)
						.Select(i => (GameObject)Blank(field.Name + "[" + i + "]", field.Name, typeof(GameObject))).ToArray());
				else if (field.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(field.FieldType))
					field.SetValue(script, Blank(field.Name, field.Name, field.FieldType));
			}
	}
	static object Blank(string name, string field, Type type) {
		var go = Add(name, Spot());
		go.transform.parent = root.transform;
		go.SetActive(!shownByScripts.Contains(field));
		go.tag = Regex.IsMatch(name, @"^page\dLock$") ? "PageLock" : Regex.IsMatch(name, @"^P\dlvl\dLock$") ? "LevelLock" : go.tag;
		if (go.tag != "Untagged")
			go.AddComponent<Collider>();
		return type == typeof(GameObject) ? go : go.AddComponent(type);
	}

	/// <summary>The first shown object of that name in the loaded scene.</summary>
	public static GameObject Find(string name) {
		return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeSelf);
	}

	/// <summary>Runs one typed command.</summary>
	public static void Run(string line) {
		var words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0]) {
		case "wait":
			for (int i = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) * 50); i > 0 && !Engine.quit; i--)
				Engine.Frame();
			break;
		case "key":
			Engine.Frame(arg);
			break;
		case "click":
		case "tap":
			var target = Find(arg);
			if (target == null)
				Console.WriteLine("no shown object " + arg);
			else if (words[0] == "tap")
				Engine.Frame(null, target.transform.position);
			else {
				target.SendMessage("OnClick");
				Engine.Frame();
			}
			break;
		case "show":
			foreach (var o in Engine.Objects) {
				string text = o.name + (o.activeSelf ? " shown" : " hidden") + " at " + o.transform.position + " scale " + o.transform.localScale;
				if (o.GetComponent<Animator>() is Animator a) {
					// the stand-in's animator keeps its bools in a private field
					var bools = (Dictionary<string, bool>)typeof(Animator).GetField("bools", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a);
					text += " speed " + a.speed.ToString(CultureInfo.InvariantCulture) + string.Concat(bools.Where(b => b.Value).Select(b => " " + b.Key));
				}
				Console.WriteLine(text + (o.GetComponent<UILabel>() is UILabel l ? " \"" + l.text + "\"" : ""));
			}
			break;
		case "":
			break;
		default:
			Console.WriteLine("commands: click NAME, tap NAME, key NAME, wait SECONDS, show");
			break;
		}
	}

	static void Main(string[] args) {
		Install();
		switches = args.Skip(1).ToArray();
		if (!Engine.Load(args.Length > 0 ? args[0] : scenes[0])) {
			Console.WriteLine("no scene " + args[0] + "; scenes: " + string.Join(", ", scenes));
			return;
		}
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Run(line);
		PlayerPrefs.Save();
	}
}
