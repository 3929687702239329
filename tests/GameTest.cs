using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, with PlayerPrefs in memory, and plays typed commands.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Engine.Out = output;
		Host.Start(null);
	}

	/// <summary>
	/// Runs the commands and gives what they printed.
	/// </summary>
	protected string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string c in commands) Host.Run(c);
		return output.ToString().Substring(from);
	}

	/// <summary>
	/// Loads the scene again, as a later start of the game would, keeping PlayerPrefs.
	/// </summary>
	protected string Reload(string scene = "MainMenu")
	{
		Engine.LoadScene(scene);
		return Run("wait 0.1");
	}

	protected string Level(int lev)
	{
		PlayerPrefs.SetInt("Lev", lev);
		return Reload("GamePlay");
	}

	/// <summary>
	/// Scopes in, turns the aim by the drag, fires and waits for the bullet.
	/// </summary>
	protected string Shoot(float dx, float dy)
	{
		return Run("press FPSInputController", "drag FPSInputController " + dx + " " + dy, "release FPSInputController", "wait 0.5");
	}

	protected static GameObject Obj(string name)
	{
		return Engine.SceneObjects().First(g => g.name == name);
	}

	protected static T Get<T>(string name) where T : class { return Obj(name).GetComponent<T>(); }
	protected static bool Shown(string name) { return Obj(name).activeInHierarchy; }
	protected static string Text(string name) { return Get<UILabel>(name).text; }
	protected static Level_Manager_Script Manager { get { return Get<Level_Manager_Script>("Level_Manager_Script"); } }
}
