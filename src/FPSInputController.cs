using UnityEngine;

/// <summary>
/// The fire control: pressing it scopes in, dragging turns the aim and releasing fires the shot.
/// After a shot, Reset_ waits timetoreset seconds before the next one may be aimed.
/// </summary>
public class FPSInputController : MonoBehaviour {

	public static FPSInputController fpsinputref;

	public bool Anim;					// Scope animation on
	public GameObject Gun_;				// Carries the AudioSource of the shot
	public GunMecanim gunHanddle;		// The gun in hand
	public GameObject AimGun;			// Scope view, with the breath bar (DecreaseMe)
	public Camera Cam_;					// Zoomed while scoped
	public bool ResetDone;				// A shot is waiting for its reset
	public float timetoreset = 3.9f;
	public GameObject Miss_;			// Animator with the "Miss" state
	public GameObject Points_;			// UILabel of the points of the last hit
	public float DragSpeed = 0.1f;		// Degrees of aim per dragged pixel

	float normalFOV;

	void Awake () {
		fpsinputref = this;
		normalFOV = Cam_.fieldOfView;
	}

	void OnPress (bool isPressed) {
		if (isPressed)
		{
			if (!ResetDone)
			{
				AimGun.SetActive(true);
				Anim = true;
				Cam_.fieldOfView = gunHanddle.ZoomFOVLists[0];
			}
		}
		else if (AimGun.activeSelf)
		{
			// The same shot the breath bar fires when it runs out.
			Anim = false;
			Gun_.GetComponent<AudioSource>().Play();
			gunHanddle.Shoot();
			if (Level_Manager_Script.Level_Manager_Script_Ref.bullets_ != 0)
			{
				Level_Manager_Script.Level_Manager_Script_Ref.bullets_--;
			}
			AimGun.SetActive(false);
			Cam_.fieldOfView = normalFOV;
			ResetDone = true;
		}
	}

	void OnDrag (Vector2 delta) {
		if (AimGun.activeSelf)
		{
			gunHanddle.transform.Rotate(-delta.y * DragSpeed, delta.x * DragSpeed, 0);
		}
	}

	public void Reset_ () {
		Invoke("ResetOver", timetoreset);
	}

	void ResetOver () {
		Points_.SetActive(false);
		ResetDone = false;
		Level_Manager_Script.Level_Manager_Script_Ref.Bullets_Over();
	}
}
