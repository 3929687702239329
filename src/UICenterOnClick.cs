using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Center Scroll View on Click")]
public class UICenterOnClick : MonoBehaviour
{
	private void Start1()
    {
		// Centres only when forgunfirst is set.
		if (forgunfirst)
		{
			UICenterOnChild component = NGUITools.FindInParents<UICenterOnChild>(base.gameObject);
			UIPanel uipanel = NGUITools.FindInParents<UIPanel>(base.gameObject);
			if (component != null)
			{
				if (component.enabled)
				{
					component.CenterOn(base.transform);
				}
			}
			else if (uipanel != null && uipanel.clipping != UIDrawCall.Clipping.None)
			{
				UIScrollView component2 = uipanel.GetComponent<UIScrollView>();
				Vector3 vector = -uipanel.cachedTransform.InverseTransformPoint(base.transform.position);
				if (!component2.canMoveHorizontally)
				{
					vector.x = uipanel.cachedTransform.localPosition.x;
				}
				if (!component2.canMoveVertically)
				{
					vector.y = uipanel.cachedTransform.localPosition.y;
				}
				SpringPanel.Begin(uipanel.cachedGameObject, vector, 6f);
			}
		}
	}

	public void OnClick()
    {
		UICenterOnChild component = NGUITools.FindInParents<UICenterOnChild>(base.gameObject);
		UIPanel uipanel = NGUITools.FindInParents<UIPanel>(base.gameObject);
		// A UICenterOnChild in the parents wins; if it is disabled, nothing is centred and the
		// spring fallback is skipped too.
		if (component != null)
		{
			if (component.enabled)
			{
				component.CenterOn(base.transform);
			}
		}
		else if (uipanel != null && uipanel.clipping != UIDrawCall.Clipping.None)
		{
			UIScrollView component2 = uipanel.GetComponent<UIScrollView>();
			// Panel offset that puts this button at the panel's origin, e.g. a button at local
			// (120, -40) gives a target of (-120, 40).
			Vector3 vector = -uipanel.cachedTransform.InverseTransformPoint(base.transform.position);
			// Axes the scroll view cannot move on keep the panel's current position, so the spring
			// only travels along scrollable axes.
			if (!component2.canMoveHorizontally)
			{
				vector.x = uipanel.cachedTransform.localPosition.x;
			}
			if (!component2.canMoveVertically)
			{
				vector.y = uipanel.cachedTransform.localPosition.y;
			}
			SpringPanel.Begin(uipanel.cachedGameObject, vector, 6f);
		}

		// Runs whether or not anything was centred.
		if(for_only_guns)
			Ui_Manager.uimanager_ref.GunsOff_On(myval);

		// Needs an object tagged "Btn" with an AudioSource; only this entry point plays the click.
		GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
	}

	public void MyOnClick()
    {
		// Needs a storeMyVal_Gob on this object; does nothing unless this is the current item.
		if (GetComponent<storeMyVal_Gob>().iamcenter)
        {
			UICenterOnChild component = NGUITools.FindInParents<UICenterOnChild>(base.gameObject);
			UIPanel uipanel = NGUITools.FindInParents<UIPanel>(base.gameObject);
			if (component != null)
			{
				if (component.enabled)
				{
					component.CenterOn(base.transform);
				}
			}
			else if (uipanel != null && uipanel.clipping != UIDrawCall.Clipping.None)
			{
				UIScrollView component2 = uipanel.GetComponent<UIScrollView>();
				Vector3 vector = -uipanel.cachedTransform.InverseTransformPoint(base.transform.position);
				if (!component2.canMoveHorizontally)
				{
					vector.x = uipanel.cachedTransform.localPosition.x;
				}
				if (!component2.canMoveVertically)
				{
					vector.y = uipanel.cachedTransform.localPosition.y;
				}
				SpringPanel.Begin(uipanel.cachedGameObject, vector, 6f);
			}

			if(for_only_guns)
				Ui_Manager.uimanager_ref.GunsOff_On(myval);

		}
		}

	/// <summary>
	/// Centring only, with no weapon switch or sound.
	/// </summary>
	public void LevComplete_center()
	{
		UICenterOnChild component = NGUITools.FindInParents<UICenterOnChild>(base.gameObject);
		UIPanel uipanel = NGUITools.FindInParents<UIPanel>(base.gameObject);
		if (component != null)
		{
			if (component.enabled)
			{
				component.CenterOn(base.transform);
			}
		}
		else if (uipanel != null && uipanel.clipping != UIDrawCall.Clipping.None)
		{
			UIScrollView component2 = uipanel.GetComponent<UIScrollView>();
			Vector3 vector = -uipanel.cachedTransform.InverseTransformPoint(base.transform.position);
			if (!component2.canMoveHorizontally)
			{
				vector.x = uipanel.cachedTransform.localPosition.x;
			}
			if (!component2.canMoveVertically)
			{
				vector.y = uipanel.cachedTransform.localPosition.y;
			}
			SpringPanel.Begin(uipanel.cachedGameObject, vector, 6f);
		}
	}
	public bool oncenter;
	public bool for_only_guns;
	public bool forgunfirst;
	public int myval;
}
