// Stand-in for the Unity engine: the components with no engine behind them here (animation,
// sound, rendering, camera, pictures), which keep what is set on them; a sound that plays and a
// downloaded picture are printed or read for real.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		/// <summary>
		/// The state last played.
		/// </summary>
		public string state;
		public void Play(string stateName) { state = stateName; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>
		/// Prints the clip (or the object) that plays; a disabled source plays nothing.
		/// </summary>
		public void Play()
		{
			if (enabled) Engine.Log("Sound: " + (clip ? clip.name : name));
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		System.Collections.Generic.Dictionary<string, float> floats = new System.Collections.Generic.Dictionary<string, float>();

		public Material() { }
		public Material(Material source)
		{
			color = source.color;
			floats = new System.Collections.Generic.Dictionary<string, float>(source.floats);
		}
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { float v; return floats.TryGetValue(name, out v) ? v : 0; }
	}

	public class Renderer : Component
	{
		Material shown;
		public Material material { get { return shown ?? (shown = new Material()); } set { shown = value; } }
	}

	public class LineRenderer : Renderer
	{
		public void SetPosition(int index, Vector3 position) { }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class Texture2D : Object
	{
		public int width, height;
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
	}

	/// <summary>
	/// Reads a file (a relative path from the program's folder) or an http address; a PNG's
	/// width and height make the texture.
	/// </summary>
	public class WWW
	{
		Task<byte[]> load;
		bool finished;
		public string error { get; private set; }
		public string text { get; private set; }
		public Texture2D texture { get; private set; }

		public WWW(string url)
		{
			if (url != null && (url.StartsWith("http://") || url.StartsWith("https://")))
				load = Task.Run(() => new HttpClient { Timeout = TimeSpan.FromSeconds(10) }.GetByteArrayAsync(url));
			else
			{
				try { load = Task.FromResult(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, url ?? ""))); }
				catch (Exception e) { load = Task.FromException<byte[]>(e); }
			}
		}

		public bool isDone
		{
			get
			{
				if (!load.IsCompleted) return false;
				if (!finished) Finish();
				return true;
			}
		}

		void Finish()
		{
			finished = true;
			if (load.IsFaulted) { error = load.Exception.InnerException.Message; return; }
			byte[] data = load.Result;
			text = System.Text.Encoding.UTF8.GetString(data);
			if (data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
				texture = new Texture2D { width = BigEndian(data, 16), height = BigEndian(data, 20) };
		}

		static int BigEndian(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Material material = new Material();
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
