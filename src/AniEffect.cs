/*
 * Turns on the Animator components of both assigned objects when nOW is called.
 */
using UnityEngine;

public class AniEffect : MonoBehaviour {

	public GameObject cancelgob;
	public GameObject continuegob;

	public void nOW(){

		cancelgob.GetComponent<Animator> ().enabled = true;
		continuegob.GetComponent<Animator> ().enabled = true;
	}
}
