// Plays the engine's part for the start: registers the two scenes, runs commands as taps on
// the named objects, and prints what changed on screen after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public const float FrameTime = 1f / 60f;

	static HashSet<GameObject> shown = new HashSet<GameObject>();
	static HashSet<GameObject> switchedOff = new HashSet<GameObject>();
	static Dictionary<Component, string> texts = new Dictionary<Component, string>();

	/// <summary>
	/// Starts afresh with PlayerPrefs from the file (null keeps them in memory) and opens MainMenu.
	/// </summary>
	public static void Start(string prefsFile)
	{
		Engine.Reset(prefsFile);
		shown.Clear();
		switchedOff.Clear();
		texts.Clear();
		Engine.RegisterScene("MainMenu", MainMenuScene.Build);
		Engine.RegisterScene("GamePlay", GamePlayScene.Build);
		Engine.LoadScene("MainMenu");
		PrintChanges();
	}

	/// <summary>
	/// The active object with the name, or null.
	/// </summary>
	public static GameObject Find(string name)
	{
		return Engine.SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public static void Run(string line)
	{
		string[] p = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return;
		int frames = 1;
		if (p[0] == "wait" && p.Length == 2) frames = Math.Max(1, (int)Math.Round(Number(p[1]) * 60));
		else if (p[0] == "click" || p[0] == "press" || p[0] == "release" || p[0] == "drag")
		{
			Engine.RunStarts();
			GameObject target = p.Length > 1 ? Find(p[1]) : null;
			if (target == null) { Engine.Log("No active object named " + (p.Length > 1 ? p[1] : "")); return; }
			if (p[0] == "click") target.SendMessage(p.Length > 2 ? p[2] : "OnClick");
			else if (p[0] == "drag" && p.Length == 4) target.SendMessage("OnDrag", new Vector2(Number(p[2]), Number(p[3])));
			else if (p[0] != "drag") target.SendMessage("OnPress", p[0] == "press");
			else { Engine.Log("Usage: drag NAME DX DY"); return; }
		}
		else { Engine.Log("Commands: click NAME [METHOD], press NAME, release NAME, drag NAME DX DY, wait SECONDS"); return; }
		for (int i = 0; i < frames; i++) Engine.Frame(FrameTime);
		PrintChanges();
	}

	/// <summary>
	/// The parent object, also once both are destroyed (when Unity's null check says null).
	/// </summary>
	static GameObject Parent(GameObject g)
	{
		Transform p = g.transform.parent;
		return ReferenceEquals(p, null) ? null : p.gameObject;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// +Name for each object that appeared and -Name for each that went away (children that only
	/// followed their parent are left out), then Name: text for each shown label whose text changed.
	/// </summary>
	static void PrintChanges()
	{
		HashSet<GameObject> now = new HashSet<GameObject>(Engine.SceneObjects().Where(g => g.activeInHierarchy));
		List<string> lines = new List<string>();
		foreach (GameObject g in shown)
			if (!now.Contains(g) && (Parent(g) is null || !shown.Contains(Parent(g)) || now.Contains(Parent(g)) || !g.activeSelf))
				lines.Add("-" + g.name);
		foreach (GameObject g in now)
			if (!shown.Contains(g) && (Parent(g) is null || shown.Contains(Parent(g)) || switchedOff.Contains(g)))
				lines.Add("+" + g.name);
		foreach (string l in lines.Distinct()) Engine.Log(l);
		shown = now;
		switchedOff = new HashSet<GameObject>(Engine.SceneObjects().Where(g => !g.activeSelf));
		foreach (GameObject g in now)
			foreach (Component c in g.GetComponents<Component>())
			{
				string text = c is UILabel ? ((UILabel)c).text : c is UnityEngine.UI.Text ? ((UnityEngine.UI.Text)c).text : null;
				string before;
				if (text == null || (texts.TryGetValue(c, out before) && before == text)) continue;
				texts[c] = text;
				if (text.Trim().Length > 0) Engine.Log(g.name + ": " + text);
			}
	}
}
