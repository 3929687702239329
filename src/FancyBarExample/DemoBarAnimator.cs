/*
 * Drives a fill bar's shader from newFill: every 1/changeSpeed seconds the bar jumps to the latest
 * newFill, and the size of the jump is kept in delta, which shrinks back toward zero each frame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace FancyBarExample
{
	public class DemoBarAnimator : MonoBehaviour
	{
		public float dampening = 5;
		public float changeSpeed = 0.5f;

		private float timeout = 0 ;

		private Material mat;

		private float fillTarget;
		private float delta;

		public float newFill;

		private void Awake()
		{
			var rend = GetComponent<Renderer>();
			var image = GetComponent<Image>();

			if (rend != null)
			{
				//copy material, to not change shared one in manipulating it
				mat = new Material(rend.material);
				rend.material = mat;
			}
			else if (image != null)
			{
				//copy material, to not change shared one in manipulating it
				mat = new Material(image.material);
				image.material = mat;
			}
			else
			{
				Debug.LogWarning("No Renderer or Image attached to " + name);
			}
		}

		private void Update()
		{
			// At changeSpeed 0.5, timeout passes 1 after about two seconds, so newFill is only
			// sampled that often.
			timeout += Time.deltaTime * changeSpeed;

			if (timeout > 1)
			{
				timeout = 0;
				// Moving from a fill of 0.8 to 0.5 gives delta = 0 - (0.8 - 0.5) = -0.3, which is
				// added to any delta still left over.
				delta -= (fillTarget - newFill);
				fillTarget = newFill;
		
			}

			// Each frame removes the fraction deltaTime*dampening of delta; at 60 fps with
			// dampening 5, that is about 8%.
			delta = Mathf.Lerp (delta, 0, Time.deltaTime * dampening);

				mat.SetFloat("_Delta", delta);
			mat.SetFloat("_Fill", fillTarget);
		}
	}
}
