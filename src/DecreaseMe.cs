/*
 * Drains a UISprite's fill each frame, playing the "Yel" and "Red" animator states as it falls
 * and, once empty, fires the gun once, takes a bullet from the level manager if any remain and
 * hides the aim. OnEnable resets the bar and flags so each activation restarts the countdown.
 */
using UnityEngine;

public class DecreaseMe : MonoBehaviour {

    public Color yel;
	public Color Red;
	bool _yel, _red;
	
	public bool ShootActive;

	public static DecreaseMe DecreaseMe_Ref;

	void Awake()
	{
		DecreaseMe_Ref = this;
		
	}
	void OnEnable()
	{
		Level_Manager_Script.Level_Manager_Script_Ref.IAmWithoutRelease = false;
		ShootActive = true;
		_yel = false;
		_red = false;
		GetComponent<UISprite>().color = Color.white;
		GetComponent<UISprite>().fillAmount = 1;
		GetComponent<Animator>().Play("white");
	}
	// Update is called once per frame
	void Update () 
	{

		// The drain is per frame, not scaled by time: a full bar empties after about 556 frames.
		GetComponent<UISprite>().fillAmount -= 0.0018f;


		if (GetComponent<UISprite>().fillAmount < 0.4 && GetComponent<UISprite>().fillAmount > 0.25 && !_yel)
		{		
			_yel = true;
			GetComponent<Animator>().Play("Yel");		
		}
		if (GetComponent<UISprite>().fillAmount < 0.25 && !_red)
		{
			_red = true;
			GetComponent<Animator>().Play("Red");
			GetComponent<AudioSource>().Play();
		}

		
		// fillAmount stays at or below zero afterwards, so ShootActive keeps this shot to once per
		// enable.
		if (GetComponent<UISprite>().fillAmount <= 0 && ShootActive)
		{
			Level_Manager_Script.Level_Manager_Script_Ref.IAmWithoutRelease = true;
			FPSInputController.fpsinputref.Anim = false;
			FPSInputController.fpsinputref.Gun_.GetComponent<AudioSource>().Play();
			ShootActive = false;
			FPSInputController.fpsinputref.gunHanddle.Shoot();
			if (GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().bullets_ != 0)
			{
				GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().bullets_--;
			}
			FPSInputController.fpsinputref.AimGun.SetActive(false);
			FPSInputController.fpsinputref.ResetDone = true;
		}
	}
}
