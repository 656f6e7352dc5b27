// Stand-in for the Unity player: loads scene 0, then plays one typed command a line until the input
// ends or the game quits. The README lists the commands.
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlike the Unity player, no frame runs on its own: time moves only on a frames command, and
/// keys, tilt, contacts and ad readiness come only from typed lines.
/// </summary>
public static class Program
{
	public static void Main ()
	{
		Scenes.Register ();
		Host.Load (0);
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			if (line == "" || line.StartsWith ("#"))
				continue;
			try {
				Console.WriteLine (Play (Regex.Matches (line, "\"[^\"]*\"|\\S+").Select (m => m.Value.Trim ('"')).ToArray ()));
			} catch (Exception e) {
				Console.WriteLine ("can't: " + (e.InnerException ?? e).Message);
			}
		}
		if (Host.quit)
			Console.WriteLine ("the game quit");
	}

	static string Play (string[] words)
	{
		string arg = words.Length > 1 ? words[1] : null, other = words.Length > 2 ? words[2] : null;
		switch (words[0]) {
		case "frames":
			Host.Frames (int.Parse (arg));
			return "ran " + arg + " frames; scene " + Application.loadedLevel;
		case "call":
			return Call (arg, other);
		case "on":
		case "off":
			Find (arg).SetActive (words[0] == "on");
			return arg + " " + words[0];
		case "key":
			Host.Press (Enum.Parse<KeyCode> (arg));
			return arg + " pressed";
		case "tilt":
			Input.acceleration = new Vector3 (float.Parse (arg, CultureInfo.InvariantCulture), 0, 0);
			return "tilt " + Input.acceleration.x;
		case "touch":
			Host.Touch (Find (arg), Find (other));
			return arg + " touches " + other;
		case "leave":
			Host.Leave (Find (arg), Find (other));
			return arg + " leaves " + other;
		case "hit":
			Host.Hit (Find (arg), Find (other));
			return arg + " hits " + other;
		case "ads":
			AdsManager.videoReady = arg == "on";
			return AdsManager.videoReady ? "a video is ready" : "no video is ready";
		case "show":
			return Show (Find (arg).transform, "");
		case "prefs":
			return string.Join ("\n", Host.Prefs.OrderBy (p => p.Key).Select (p => p.Key + " = " + p.Value));
		}
		return "unknown command: " + words[0];
	}

	// As a UI button's event: a public method of the active script of that type.
	static string Call (string target, string arg)
	{
		string[] parts = target.Split ('.');
		Type type = typeof (MainMenu).Assembly.GetType (parts[0]) ?? throw new ArgumentException ("no script " + parts[0]);
		// A Unity button event calls the one object chosen in its scene; here the first active
		// script of that type that is found gets the call.
		object script = UnityEngine.Object.FindObjectOfType (type) ?? throw new ArgumentException ("no active " + parts[0]);
		var method = type.GetMethod (parts[1]) ?? throw new ArgumentException (parts[0] + " has no public method " + parts[1]);
		object[] args = null;
		if (method.GetParameters ().Length == 1) {
			Type kind = method.GetParameters ()[0].ParameterType;
			args = new object[] { kind == typeof (string) ? arg : Convert.ChangeType (arg ?? throw new ArgumentException (target + " needs an argument"), kind) };
		}
		method.Invoke (script, args);
		return "called " + target + (arg == null ? "" : " " + arg);
	}

	static GameObject Find (string name)
	{
		return Host.Named (name) ?? throw new ArgumentException ("no object named " + name);
	}

	static string Show (Transform t, string indent)
	{
		GameObject go = t.gameObject;
		string line = indent + go.name + (go.activeSelf ? " active" : " inactive");
		if (go.GetComponent<Text> () != null)
			line += " text \"" + go.GetComponent<Text> ().text + "\"";
		if (go.GetComponent<Button> () != null)
			line += " interactable " + go.GetComponent<Button> ().interactable;
		if (go.GetComponent<Image> ()?.sprite != null)
			line += " sprite " + go.GetComponent<Image> ().sprite.name;
		if (go.GetComponent<Renderer> ()?.material != null)
			line += " material " + go.GetComponent<Renderer> ().material.name;
		if (t.position.x != 0 || t.position.y != 0 || t.position.z != 0)
			line += " at " + t.position;
		foreach (Transform child in t)
			line += "\n" + Show (child, indent + "  ");
		return line;
	}
}
