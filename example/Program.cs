// The example host: it loads the menu and plays the levels from commands, one a line on standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Levels must be registered before the first load, which looks them up.
Levels.Register();
// byScript is false, so the first menu gets Awake and Start but not OnLevelWasLoaded.
Engine.Load(0, false);
string line;
// The loop ends when a script calls Application.Quit or when the input runs out.
while (!Engine.quit && (line = Console.ReadLine()) != null) {
	var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (word.Length == 0) continue;
	// The key joins the command with its argument count, so "send rigid SavedManually" becomes
	// "send 2". A command with the wrong number of words falls through to default.
	switch (word[0] + " " + (word.Length - 1)) {
	// The number is parsed in the invariant culture, so "0.5" reads the same under any locale. A
	// value that does not parse fails the when clause and is reported as unknown. Run plays
	// Math.Round(seconds / 0.02) frames, so "wait 0.5" plays 25 frames.
	case "wait 1" when float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
		Engine.Run(seconds);
		break;
	case "click 1":
		// When Find returns null the pattern fails and nothing is sent; Find has already printed
		// why.
		if (Find(word[1]) is GameObject clicked) Engine.Send(clicked, "OnMouseDown");
		break;
	case "send 2":
		if (Find(word[1]) is GameObject target) Engine.Send(target, word[2]);
		break;
	case "hit 2":
		// Both names must resolve, and Trigger then still does nothing unless both objects have a
		// collider.
		if (Find(word[1]) is GameObject a && Find(word[2]) is GameObject b) Engine.Trigger(a, b);
		break;
	case "hold 0":
	case "release 0":
		Engine.mouse = word[0] == "hold";
		break;
	case "touch 0":
		// Run clears the touches after the next frame's Update, so a touch counts only once a wait
		// follows it.
		Engine.touches.Add(new Touch { phase = TouchPhase.Began });
		break;
	case "show 0":
		Show();
		break;
	default:
		Console.WriteLine("unknown command: " + line);
		break;
	}
}

// Only objects active in the hierarchy are found, and a name that begins with "/" is matched as a
// full path.
static GameObject Find(string name) {
	var g = GameObject.Find(name);
	if (g == null) Console.WriteLine("no active object named " + name);
	return g;
}

// Prints the level, the time scale and the volume, then every saved key, then the public static
// fields of each type in the assembly that holds rigidEx. Last come the active objects, with their
// text and with their position when it is not the origin.
static void Show() {
	Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale + ", volume " + AudioListener.volume);
	Console.WriteLine("saved: " + string.Join(", ", Engine.prefs.Select(p => p.Key + " " + p.Value)));
	foreach (var type in typeof(rigidEx).Assembly.GetTypes()) {
		var fields = type.GetFields(BindingFlags.Public | BindingFlags.Static);
		if (fields.Length > 0) Console.WriteLine(type.Name + ": " + string.Join(", ", fields.Select(f => f.Name + " " + f.GetValue(null))));
	}
	foreach (var g in Engine.scene.Where(g => g.activeInHierarchy)) {
		var text = g.GetComponent<GUIText>();
		var p = g.transform.position;
		Console.WriteLine("  " + g.name + (text == null ? "" : " \"" + text.text + "\"") + (p.x == 0 && p.y == 0 && p.z == 0 ? "" : " at " + p));
	}
}
