using UnityEngine;

/// <summary>
/// The gun in hand: fires the level's bullet along its aim and keeps the scope's fields of view.
/// </summary>
public class GunMecanim : MonoBehaviour {

	public GameObject Bullets;			// The level's bullet prefab
	public float[] ZoomFOVLists;		// Scope fields of view, the first used on scope-in

	public void Shoot () {
		Instantiate(Bullets, transform.position, transform.rotation);
	}
}
