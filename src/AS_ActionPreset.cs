using UnityEngine;

/// <summary>
/// What the action camera does through a shot: follow the bullet once it is seen to reach a
/// target, turn to the target, and let go when the bullet is gone.
/// </summary>
public class AS_ActionPreset : MonoBehaviour {

	public float BaseDistance = 3f;

	AS_ActionCamera Cam () {
		return GetComponent<AS_ActionCamera>();
	}

	public void Shoot (GameObject bullet) {
		Cam().ObjectLookAt = null;
	}

	public void FirstDetected (AS_Bullet bullet, AS_BulletHiter hiter, Vector3 point) {
		Cam().ObjectLookAt = bullet.gameObject;
	}

	public void TargetDetected (AS_Bullet bullet, AS_BulletHiter hiter, Vector3 point) {
		Cam().ObjectLookAt = hiter.gameObject;
	}

	public void TargetHited (AS_Bullet bullet, AS_BulletHiter hiter, Vector3 point) {
		Cam().ObjectLookAt = hiter.gameObject;
	}

	public void OnBulletDestroy () {
		Cam().ObjectLookAt = null;
		FPSInputController.fpsinputref.Reset_();
	}
}
