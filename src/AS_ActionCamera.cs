using UnityEngine;

/// <summary>
/// The action camera: while ObjectLookAt is set it keeps BaseDistance behind it, looking at it.
/// </summary>
public class AS_ActionCamera : MonoBehaviour {

	public static AS_ActionCamera asactioncamref;

	public GameObject ObjectLookAt;		// Followed object, null while no action runs

	void Awake () {
		asactioncamref = this;
		AS_SniperKit.ActionCam = this;
	}

	public AS_ActionPreset GetPresets () {
		return GetComponent<AS_ActionPreset>();
	}

	void Update () {
		if (ObjectLookAt != null)
		{
			Transform target = ObjectLookAt.transform;
			transform.position = target.position - target.forward * GetPresets().BaseDistance;
			transform.forward = target.position - transform.position;
		}
	}
}
