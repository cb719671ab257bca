// Entry point: does the engine's part, building the levels as their scenes hold them and running one frame a typed command.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Player {
	/// <summary>
	/// Creates the objects a level's scene holds, by level name; an unknown name builds nothing.
	/// Application.Frame clears GameObject.all before calling this, so these become the only
	/// objects.
	/// </summary>
	public static void Build(string level) {
		if (level == "Start") {
			// Named only, so the click command can reach them through GameObject.Find.
			foreach (string n in new[] { "PlayButton", "ExitButton", "MarketButton", "VKButton", "TwitterButton" }) new GameObject(n).AddComponent<Button>();
			new GameObject("StartGUI").AddComponent<StartGUI>();
		} else if (level == "Main") {
			new GameObject("MainGUI").AddComponent<MainGUI>().Skin = new GUISkin();
		} else if (level == "Shok") {
			GameObject o = new GameObject("Main Camera");
			o.AddComponent<Camera>();
			o.AddComponent<AudioSource>();
			o.AddComponent<Shock>().skin = new GUISkin { customStyles = new[] { new GUIStyle() } };
		}
	}

	/// <summary>
	/// LoadLevel only queues "Start"; the empty Frame that follows is needed to build it at that
	/// frame's end and print "Level Start".
	/// </summary>
	public static void Begin() {
		Application.Build = Build;
		Application.LoadLevel("Start");
		Application.Frame(null);
	}

	// click NAME, tap X Y, key Escape, frames N, screen
	public static void Run(string line) {
		string[] w = line.Split(' ');
		// Only a two-word command names an object, so b stays null for every other command.
		GameObject o = GameObject.Find(w.Length == 2 ? w[1] : null);
		Button b = o == null ? null : o.GetComponent<Button>();
		float x = 0, y = 0;
		int n;
		// Each input action runs after new scripts get Start and before Update and OnGUI in that
		// frame.
		if (w[0] == "click" && b != null) Application.Frame(() => b.onClick.Invoke());
		else if (w[0] == "tap" && w.Length == 3 && float.TryParse(w[1], out x) && float.TryParse(w[2], out y)) Application.Frame(() => { Input.tap = true; Input.x = x; Input.y = y; });
		else if (line == "key Escape") Application.Frame(() => Input.key = KeyCode.Escape);
		else if (w[0] == "frames" && w.Length == 2 && int.TryParse(w[1], out n)) for (; n > 0; n--) Application.Frame(null);
		else if (line == "screen") Console.WriteLine(Application.loadedLevelName + "\n" + string.Join("\n", GUI.drawn));
		else Console.WriteLine("Unknown command or name: " + line);
	}

	/// <summary>
	/// Reads commands until Application.Quit sets quit or the input ends.
	/// </summary>
	static void Main() {
		Begin();
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) Run(line);
	}
}
