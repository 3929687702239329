/*
 * Eases the object back and forth between startpos and endpos, starting StartTime seconds after
 * Start. Movement pauses while the ActCam-tagged camera has a look-at object; with mm set, that
 * camera is never looked up.
 */
using UnityEngine;

public class AnimJungleScriptMoveback : MonoBehaviour {

	public Vector3 startpos;
	public Vector3 endpos;
	public float movespeed;
	private float dis;
	private bool StartMoving;

	public float StartTime = 1.5f;
	public bool back;
	public bool workscript ;
	public bool mm ;

	private GameObject actionCam;

	void Start ()
	{
		if(mm == false){
			actionCam = GameObject.FindGameObjectWithTag("ActCam").gameObject;
		}
		Invoke ("_Start_", StartTime);
	}

	void _Start_()
	{
		StartMoving = true;
	}

	void Update () {
		if(StartMoving == true && workscript == false){
			if(back == false){
				dis = Vector3.Distance (gameObject.transform.position, endpos);
				if (dis > 0.1f) {
					// Each frame covers a fixed fraction of the remaining distance, so it slows
					// near endpos; the 0.1 cutoff is what flips direction.
					gameObject.transform.position = Vector3.Lerp (gameObject.transform.position, endpos, movespeed);
				} else {
					back = true;
				}
			}else{
				dis = Vector3.Distance (gameObject.transform.position, startpos);
				if (dis > 0.1f) {
					gameObject.transform.position = Vector3.Lerp (gameObject.transform.position, startpos, movespeed);
				} else {
					back = false;
				}
			}
		}
		if(mm == false){
			if(actionCam.GetComponent<AS_ActionCamera> ().ObjectLookAt == null){
				workscript = false;
			}else{
				workscript = true;
			}
		}
	}
}
