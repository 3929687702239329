/*
 * Centers an NGUI scroll view on this object when asked. Each entry point first looks in the
 * parents for a UICenterOnChild and hands off to it if it is enabled. Otherwise, if a clipped
 * UIPanel is found, it springs that panel so this object moves to the panel's origin. OnClick also
 * may notify Ui_Manager and plays a click sound. MyOnClick does the same work only when
 * storeMyVal_Gob marks this object as the center.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Center Scroll View on Click")]
public class UICenterOnClick : MonoBehaviour
{
	/// <summary>
	/// Does the same centering as OnClick, gated by forgunfirst.
	/// </summary>
	private void Start1()
    {
		if (forgunfirst)
		{
			UICenterOnChild center = NGUITools.FindInParents<UICenterOnChild>(gameObject);
			UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
			// A UICenterOnChild that is found but disabled still blocks the spring fallback,
			// because the else branch is skipped.
			if (center != null)
			{
				if (center.enabled)
				{
					center.CenterOn(transform);
				}
			}
			else if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
			{
				UIScrollView scrollView = panel.GetComponent<UIScrollView>();
				// Negating this object's position in panel space gives the panel position that
				// brings it to the origin. For example, a child at (200, 50) in panel space yields
				// (-200, -50).
				Vector3 offset = -panel.cachedTransform.InverseTransformPoint(transform.position);
				// On axes the scroll view cannot move, the panel keeps its current coordinate, so
				// it springs along the movable axis only.
				if (!scrollView.canMoveHorizontally)
				{
					offset.x = panel.cachedTransform.localPosition.x;
				}
				if (!scrollView.canMoveVertically)
				{
					offset.y = panel.cachedTransform.localPosition.y;
				}
				// Animates the panel toward the computed position at strength 6 rather than
				// jumping there.
				SpringPanel.Begin(panel.cachedGameObject, offset, 6f);
			}
		}
	}

	public void OnClick()
    {
		UICenterOnChild center = NGUITools.FindInParents<UICenterOnChild>(gameObject);
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (center != null)
		{
			if (center.enabled)
			{
				center.CenterOn(transform);
			}
		}
		else if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
		{
			UIScrollView scrollView = panel.GetComponent<UIScrollView>();
			Vector3 offset = -panel.cachedTransform.InverseTransformPoint(transform.position);
			if (!scrollView.canMoveHorizontally)
			{
				offset.x = panel.cachedTransform.localPosition.x;
			}
			if (!scrollView.canMoveVertically)
			{
				offset.y = panel.cachedTransform.localPosition.y;
			}
			SpringPanel.Begin(panel.cachedGameObject, offset, 6f);
		}

		if(for_only_guns)
			Ui_Manager.uimanager_ref.GunsOff_On(myval);

		// Needs an object tagged "Btn" with an AudioSource, and it plays on every click.
		GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
	}

	public void MyOnClick()
    {
		// Needs storeMyVal_Gob on this object. Unlike OnClick, no sound is played here.
		if (GetComponent<storeMyVal_Gob>().iamcenter)
        {
			UICenterOnChild center = NGUITools.FindInParents<UICenterOnChild>(gameObject);
			UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
			if (center != null)
			{
				if (center.enabled)
				{
					center.CenterOn(transform);
				}
			}
			else if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
			{
				UIScrollView scrollView = panel.GetComponent<UIScrollView>();
				Vector3 offset = -panel.cachedTransform.InverseTransformPoint(transform.position);
				if (!scrollView.canMoveHorizontally)
				{
					offset.x = panel.cachedTransform.localPosition.x;
				}
				if (!scrollView.canMoveVertically)
				{
					offset.y = panel.cachedTransform.localPosition.y;
				}
				SpringPanel.Begin(panel.cachedGameObject, offset, 6f);
			}

			if(for_only_guns)
				Ui_Manager.uimanager_ref.GunsOff_On(myval);

		}
		}

	/// <summary>
	/// Centers only, with no manager call and no sound.
	/// </summary>
	public void LevComplete_center()
	{
		UICenterOnChild center = NGUITools.FindInParents<UICenterOnChild>(gameObject);
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (center != null)
		{
			if (center.enabled)
			{
				center.CenterOn(transform);
			}
		}
		else if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
		{
			UIScrollView scrollView = panel.GetComponent<UIScrollView>();
			Vector3 offset = -panel.cachedTransform.InverseTransformPoint(transform.position);
			if (!scrollView.canMoveHorizontally)
			{
				offset.x = panel.cachedTransform.localPosition.x;
			}
			if (!scrollView.canMoveVertically)
			{
				offset.y = panel.cachedTransform.localPosition.y;
			}
			SpringPanel.Begin(panel.cachedGameObject, offset, 6f);
		}
	}
	public bool oncenter;
	public bool for_only_guns;
	public bool forgunfirst;
	/// <summary>
	/// The value passed to GunsOff_On when for_only_guns is set.
	/// </summary>
	public int myval;
}
