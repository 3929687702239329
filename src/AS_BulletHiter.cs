using UnityEngine;

/// <summary>
/// Marks a target, over which its collider lies, for the bullet's prediction and the action camera.
/// </summary>
public class AS_BulletHiter : MonoBehaviour {

	public bool HasAction = true;			// Starts the action camera
	public float BaseActionDistance = 3f;	// Camera distance behind the bullet

	public void OnHit (RaycastHit hit, AS_Bullet bullet) {
		bullet.HitDistance = Vector3.Distance(bullet.pointShoot, hit.point);
	}
}
