// Stand-in for the weapon-effects package: each weapon's fire() puts a new shot (its projectile
// prefab) at the weapon, facing its forward, and plays the weapon's sound if it has one.
using UnityEngine;

public class WeaponEffect : MonoBehaviour
{
	public GameObject projectile;
	/// <summary>
	/// Seconds before a shot is gone.
	/// </summary>
	public float shotLife = 1f;

	public void fire()
	{
		GameObject shot = Instantiate(projectile, transform.position, transform.rotation) as GameObject;
		Destroy(shot, shotLife);
		AudioSource sound = GetComponent<AudioSource>();
		if (sound != null) sound.Play();
	}
}

public class genericShooter : WeaponEffect { }
public class shotgun : WeaponEffect { }
public class sniper : WeaponEffect { }
public class Thumper : WeaponEffect { }
public class minigun : WeaponEffect { }
public class slugger : WeaponEffect { }
