// Stand-in for the Unity engine: Object, GameObject and Component, with Unity's rule that a
// destroyed object reads as null, and Instantiate's copy of an object and its children.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Unity's rule that a destroyed object reads as null is kept by the operators on Object: a
	/// destroyed object equals null and converts to false, while ReferenceEquals still sees it.
	/// Changes to activity, enabled state and parent go to Engine.Refresh, which runs the Awake,
	/// OnEnable and OnDisable callbacks.
	/// </summary>
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsGone(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool(Object o) { return !IsGone(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (IsGone(a) || IsGone(b)) return IsGone(a) && IsGone(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (obj) Engine.ScheduleDestroy(obj, t); }
		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }

		/// <summary>
		/// Copies the object (a GameObject with its children, or the GameObject of a component):
		/// every component is a new instance whose public fields are copied, and references inside
		/// the copied hierarchy point at the copies. The copy is placed in the scene, active as the
		/// original is.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
			{
				if (!(pair.Key is Component) || pair.Key is Transform) continue;
				// Only public fields are copied. A private field marked SerializeField, which
				// Unity's Instantiate also copies, starts at its default value in the copy here.
				foreach (FieldInfo f in pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Enter(copy);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, false);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.activeSelf = source.activeSelf;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			copy.transform.localScale = source.transform.localScale;
			if (parent != null) copy.transform.SetParentLocal(parent);
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType());
				if (c is Behaviour) ((Behaviour)n).enabledState = ((Behaviour)c).enabledState;
				copy.Attach(n);
				map[c] = n;
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null) && map.ContainsKey(o)) return map[o];
			Array a = value as Array;
			if (a != null && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				Array b = (Array)a.Clone();
				for (int i = 0; i < b.Length; i++) b.SetValue(Remap(b.GetValue(i), map), i);
				return b;
			}
			return value;
		}

		/// <summary>
		/// Components of the given type on active objects of the scene, in an array of that type.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (GameObject go in Engine.SceneObjects())
				if (go.activeInHierarchy) found.AddRange(go.components.Where(c => type.IsInstanceOfType(c)));
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool inScene;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf { get; internal set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool enterScene)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			Attach(transform);
			if (enterScene) Engine.Enter(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			activeSelf = value;
			Engine.Refresh(this);
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
		}

		public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }
		public T[] GetComponents<T>() where T : class { return components.OfType<T>().ToArray(); }

		public T AddComponent<T>() where T : Component
		{
			foreach (RequireComponent r in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(c => r.m_Type0.IsInstanceOfType(c)))
					Attach((Component)Activator.CreateInstance(r.m_Type0));
			T added = (T)Activator.CreateInstance(typeof(T));
			Attach(added);
			Engine.Refresh(this);
			return added;
		}

		/// <summary>
		/// The first active object of the scene with the tag, or null.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			// Any tag string is accepted here, and one with no match gives null. Unity throws when
			// the tag is not defined in the project's tag list.
			return Engine.SceneObjects().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method on every MonoBehaviour of the object, enabled or not; logs when none has
		/// it and a receiver is required.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			List<MonoBehaviour> receivers = components.OfType<MonoBehaviour>().Where(mb => Engine.Has(mb, methodName)).ToList();
			foreach (MonoBehaviour mb in receivers) Engine.Call(mb, methodName, value);
			if (receivers.Count == 0 && options == SendMessageOptions.RequireReceiver)
				Engine.Log("SendMessage " + methodName + " has no receiver on " + name + "!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }

		public void SendMessageUpwards(string methodName, SendMessageOptions options) { SendMessageUpwards(methodName, null, options); }
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			for (Transform t = transform; t != null; t = t.parent)
				t.gameObject.SendMessage(methodName, value, options);
		}
	}

	public class Behaviour : Component
	{
		internal bool enabledState = true;
		public bool enabled
		{
			get { return enabledState; }
			set { if (enabledState == value) return; enabledState = value; Engine.Refresh(this); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, onEnabled;

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }
		public void CancelInvoke() { Engine.CancelInvokes(this); }

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((System.Collections.IEnumerator)Engine.Call(this, methodName, null));
		}
		public void StartCoroutine(System.Collections.IEnumerator routine) { Engine.AddCoroutine(this, routine); }

		public static void print(object message) { Debug.Log(message); }
	}
}
