// Stand-in for the Unity engine: Transform. A child's world position is its parent's plus its
// localPosition; rotation is kept as Euler angles and parents' rotations are not composed.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 angles;

		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Angles are kept between 0 and 360, as Unity reports them.
		/// </summary>
		public Vector3 eulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public Quaternion rotation { get { return Quaternion.Euler(angles); } set { eulerAngles = value.euler; } }

		static float Wrap(float a) { a %= 360f; return a < 0 ? a + 360f : a; }

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set
			{
				Vector3 d = value.normalized;
				if (d.magnitude == 0) return;
				float pitch = -(float)System.Math.Asin(d.y) * 180f / (float)System.Math.PI;
				float yaw = (float)System.Math.Atan2(d.x, d.z) * 180f / (float)System.Math.PI;
				eulerAngles = new Vector3(pitch, yaw, 0);
			}
		}

		public void Rotate(Vector3 e) { eulerAngles = angles + e; }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		/// <summary>
		/// Setting the parent keeps the world position, as in Unity.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set { Vector3 world = position; SetParentLocal(value); position = world; Engine.Refresh(gameObject); }
		}

		internal void SetParentLocal(Transform p)
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = p;
			if (p != null) p.children.Add(this);
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Vector3 InverseTransformPoint(Vector3 p) { return p - position; }
	}
}
