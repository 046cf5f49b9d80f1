// The host's part of the Unity player for the game's two scenes, "menu" and "game": builds each scene
// in code, fills the scripts' fields, runs the frames and takes one command a line on standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

	static void Main ()
	{
		Load ("menu");
		Frame ();
		Console.WriteLine (Show ());
		for (string line; !Application.quitting && (line = Console.ReadLine ()) != null;)
		{
			Command (line.Trim ());
			Console.WriteLine (Show ());
		}
	}

	public static void Load (string name)
	{
		Scene.objects.Clear ();
		started.Clear ();
		Scene.name = name;
		Application.levelToLoad = null;
		var scripts = new GameObject ("scripts");
		if (name == "menu")
		{
			// Only studioPress shows the studios panel, so it starts hidden.
			var studios = new GameObject ("studios");
			studios.SetActive (false);
			scripts.AddComponent<MelreDor> ().studios = studios;
			scripts.AddComponent<Besttime> ();
			scripts.AddComponent<scenebuttons> ().levelname = "game";
		}
		else
		{
			var stand = new GameObject ("stand");
			var cam = new GameObject ("camera");
			cam.transform.parent = stand.transform;
			var gun = stand.AddComponent<controllere> ();
			gun.parennt = stand;
			gun.cam = cam;
			cam.AddComponent<hitsimple> ();
			cam.AddComponent<Hitobject> ();
			// 10 units away: straight ahead, 30 degrees right and 60 degrees left.
			foreach (var (target, x, z) in new[] { ("ahead", 0f, 10f), ("right", 5f, 8.66f), ("left", -8.66f, 5f) })
			{
				var o = new GameObject (target) { tag = "mens" };
				o.transform.position = new Vector3 (x, 0, z);
				o.AddComponent<SphereCollider> ().radius = 1;
			}
			scripts.AddComponent<Scoree> ();
			scripts.AddComponent<scoresystem> ();
			scripts.AddComponent<scenebuttons> ().levelname = "menu";
		}
		scripts.AddComponent<escbutton> ();
		// Every object field that the scene leaves unset gets an object of its own, named after it.
		foreach (var b in Scripts ())
			foreach (var f in b.GetType ().GetFields ().Where (f => f.GetValue (b) == null && (f.FieldType == typeof (GameObject) || f.FieldType.IsSubclassOf (typeof (Component)))))
			{
				var o = new GameObject (f.Name);
				f.SetValue (b, f.FieldType == typeof (GameObject) ? o : o.AddComponent (f.FieldType));
			}
	}

	static List<MonoBehaviour> Scripts () => Scene.objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToList ();

	static void Call (MonoBehaviour b, string method, BindingFlags access) => b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.DeclaredOnly | access)?.Invoke (b, null);

	public static void Frame ()
	{
		if (Application.levelToLoad != null)
			Load (Application.levelToLoad);
		Time.deltaTime = 0.02f;
		var scripts = Scripts ();
		foreach (var b in scripts.Where (started.Add).ToList ())
			Call (b, "Start", BindingFlags.NonPublic);
		foreach (var b in scripts)
			Call (b, "Update", BindingFlags.NonPublic);
	}

	// A whole number runs that many frames; Escape presses the key for one frame; any other word
	// presses the button that calls the scripts' public method of that name.
	public static void Command (string command)
	{
		if (int.TryParse (command, out int frames))
			for (int i = 0; i < frames; i++)
				Frame ();
		else if (command == "Escape")
		{
			Input.keyDown = KeyCode.Escape;
			Frame ();
			Input.keyDown = KeyCode.None;
		}
		else
			foreach (var b in Scripts ())
				Call (b, command, BindingFlags.Public);
	}

	// The scene's name, then each shown object that holds no script.
	public static string Show () => "[" + Scene.name + "]" + string.Concat (Scene.objects
		.Where (o => o.activeSelf && !o.components.OfType<MonoBehaviour> ().Any ()).Select (Shown).Where (s => s != null).Select (s => "  " + s));

	static string Shown (GameObject o) => o.components.Last () switch
	{
		Behaviour b when !b.enabled => null,
		Text t => o.name + "=" + t.text,
		Animator a => a.playing == null ? null : o.name + "=" + a.playing,
		AudioSource s when !s.played => null,
		_ => o.name
	};
}
