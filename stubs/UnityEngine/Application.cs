// Stand-in for the Unity engine: Application, Debug and PlayerPrefs. Addresses opened and logs
// are printed; PlayerPrefs live in memory, and in a file when the host names one.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static void OpenURL(string url) { Engine.Log("Open URL: " + url); }

		/// <summary>
		/// Replaces the scene with the one registered under the name, after the current frame.
		/// </summary>
		public static void LoadLevel(string name) { Engine.RequestScene(name); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
		public static void LogWarning(object message) { Engine.Log("Warning: " + message); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		internal static void Open(string path)
		{
			values.Clear();
			file = path;
			if (file == null || !File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				if (p[1] == "i") values[p[0]] = int.Parse(p[2], CultureInfo.InvariantCulture);
				else values[p[0]] = float.Parse(p[2], CultureInfo.InvariantCulture);
			}
		}

		static void Set(string key, object value)
		{
			values[key] = value;
			if (file != null)
				File.WriteAllLines(file, values.Select(v => v.Key + "\t" + (v.Value is int ? "i" : "f") + "\t" + (v.Value is float ? ((float)v.Value).ToString("R", CultureInfo.InvariantCulture) : v.Value.ToString())));
		}

		/// <summary>
		/// A missing key, or one stored as the other kind, reads 0.
		/// </summary>
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0f; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
	}
}
