// Helpers that make the objects of a scene, as the Unity editor would have saved them.
using UnityEngine;

public static class Build
{
	public static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		if (tag != null) go.tag = tag;
		go.SetActive(active);
		return go;
	}

	public static UILabel Label(string name, GameObject parent, string text = "", bool active = true)
	{
		UILabel label = Make(name, parent, active: active).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	public static AudioSource Sound(GameObject go, string clip)
	{
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = new AudioClip { name = clip };
		return source;
	}

	public static BoxCollider Box(GameObject go, float sx, float sy, float sz, float cz = 0)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(sx, sy, sz);
		box.center = new Vector3(0, 0, cz);
		return box;
	}

	/// <summary>
	/// A progress bar drawn by a material, as DemoBarAnimator animates it.
	/// </summary>
	public static GameObject Bar(string name, GameObject parent)
	{
		GameObject bar = Make(name, parent);
		bar.AddComponent<Renderer>();
		bar.AddComponent<FancyBarExample.DemoBarAnimator>();
		return bar;
	}
}
