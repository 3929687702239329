// Stand-in for the NGUI UI package: labels, sprites, panels, scroll views, centring on a child,
// the spring that moves a panel and the NGUITools helpers the game calls.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	float fill = 1f;
	public Color color = Color.white;

	/// <summary>
	/// Kept between 0 and 1.
	/// </summary>
	public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
}

public class UIDrawCall
{
	public enum Clipping { None, SoftClip }
}

public class UIPanel : MonoBehaviour
{
	public UIDrawCall.Clipping clipping;
	public Transform cachedTransform { get { return transform; } }
	public GameObject cachedGameObject { get { return gameObject; } }
}

public class UIScrollView : MonoBehaviour
{
	public bool canMoveHorizontally = true;
	public bool canMoveVertically;
}

/// <summary>
/// Springs the panel above it so that a child stands at the panel's centre (its parent's origin).
/// </summary>
public class UICenterOnChild : MonoBehaviour
{
	public float springStrength = 8f;

	public void CenterOn(Transform target)
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		Vector3 local = panel.cachedTransform.localPosition;
		Vector3 goal = -panel.cachedTransform.InverseTransformPoint(target.position);
		UIScrollView view = panel.GetComponent<UIScrollView>();
		if (view == null || !view.canMoveHorizontally) goal.x = local.x;
		if (view == null || !view.canMoveVertically) goal.y = local.y;
		goal.z = local.z;
		SpringPanel.Begin(panel.cachedGameObject, goal, springStrength);
	}
}

/// <summary>
/// Moves its object's localPosition to the target over the next frames, then stops.
/// </summary>
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 now = transform.localPosition;
		float step = 1f - (float)System.Math.Exp(-strength * Time.deltaTime);
		now = now + (target - now) * step;
		if (Vector3.Distance(now, target) < 0.01f) { now = target; enabled = false; }
		transform.localPosition = now;
	}
}

public static class NGUITools
{
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T found = t.GetComponent<T>();
			if (found != null) return found;
		}
		return null;
	}

	/// <summary>
	/// Both bounds included.
	/// </summary>
	public static int RandomRange(int min, int max) { return min == max ? min : Random.Range(min, max + 1); }
}
