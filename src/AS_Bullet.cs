using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This Script is management of bullet
/// </summary>
[RequireComponent(typeof(Rigidbody))]		// Whenever you add this Script, RequireComponent Attribute automatically add Rigidbody Component.
public class AS_Bullet : MonoBehaviour {

	/// <summary>
	/// Wind speed
	/// </summary>
	public Vector3 WindSpeed;		// Directional vector3 of wind speed

	/// <summary>
	/// LineRender components
	/// </summary>
	public LineRenderer lineRenderer;		// For debug

	/// <summary>
	/// Bullet hit distance
	/// </summary>
	[HideInInspector]
	public float HitDistance;		// Distance... bullet hit distance

	/// <summary>
	/// Statement values
	/// </summary>
	private bool hited;				// Bullet that hit
	private bool firsthited;		// Bullet clear
	private bool destroyed;			// destroy
	private AS_ActionPreset actionPreset;		//	Action camera parameters

	/// <summary>
	/// Default setting value
	/// </summary>
	public bool Homing = true;						// Whether automatic capture the target such as Rocket
	public int Damage = 10;							// Bullet's damage
	public string DamageMethodName = "ApplyDamage";	// Name will attack bullet damage value
	public string DoHitMethodName = "DoHit";		// Bullet Name will attack Hit
	public float MuzzleVelocity = 790f;				// Muzzle velocity... Bullet speed
	public float LifeTime = 3f;						// Bullet lifetime
	public float DestroyDuration = 1f;				// Duration of destruction... or destruction (DestroyDuration)
	public int HitForce = 3000;						// Force applied... after prediction path of collision (HitForce)
	public int HitCountMax = 10;					// Maximum number of targets hit
	public bool DestroyWhenHit = true;				// Destroy the bullet when it hits
	public float RunningRaylength = 40f;			// Collision distance (physics)
	public float FirstRaylength = 20f;				// Initial gun check collision distance
	public float DetectorLength = 2000f;			// Hit check distance.. Prediction path of collision distance
	public string[] IgnoreTag = { "Player" };		// Collision detection excluded target... yes.. friendly fire excluded
	public string[] DestroyerTag = { "scene" };		// Destroyed on collision of a target (object) ... possible Player can also do set
	private List<Collider> hittedList = new List<Collider>();	// List of colliding objects
	/// <summary>
	/// The mask is negative, so it carries the top bit and selects layer 31 along with the other
	/// set bits; Physics.RaycastAll treats it as a bit mask, not a layer index.
	/// </summary>
	private const int ignoreWalkThru = -738197525;		// ... Just Layer number

	//	Variables
	private Vector3 initialPosition;		// location of first
	private Vector3 initialVelocity;		// speed of starting point
	private Vector3 initialDirection;		// Initial starting point
	private Vector3 latestPosition;			// latest location
	public float speed_ = 40f;				// Bullet speed
	private GameObject targetLocked;		// Targeting target
	private Vector3 targetLockedOffset;	    // Targeting target offset
	private int hitcount = 0;				// Number of collision
	private Rigidbody rigidBodyComp;		// rigidbody component
	public GameObject hiteffect_sprite;		// Performance generated when the attack hits
	public GameObject highspark;			// When you not press the beginning of the game  
	public GameObject Gob_cam;				// Character Camera...Like OTHER PERSON CAMERA
	private bool perfect = false;			// bullet is not shooting in perfectly
	public bool foronlythisbulletLevall = false;	// Control the speed of the bullet
	public int[] Speed_List;						// Speed of the bullets
	private float runningMagnitude;				// current Magnitude
	/// <summary>
	/// target detected
	/// </summary>
	private bool targetdetected = false;		// AS_BulletHiter ... possible attack impact sensed, including the.... Instantiates a Unity screen when targeting the camera

	void Awake()
	{
		if (AS_SniperKit.Environment != null)			// Environment (atmosphere) have nothing... Environment is not... This is not made ...this... It's Environment is not configured... Other No function.
			WindSpeed = AS_SniperKit.Environment.WindSpeed;

		// The action camera preset is fetched in Awake so it is ready before Start runs the
		// prediction, which starts the camera.
		if (AS_SniperKit.ActionCam != null)		// Run Action Cam when AS_Bullet run
		{
			//	Get Action camera parameters
			actionPreset = AS_SniperKit.ActionCam.GetPresets();
			
			if (actionPreset != null)
			{
				//	Camera running
				actionPreset.Shoot(gameObject);
			}
		}
	}

	void MissAfterTimeout()	//  for sniper levels
	{
		//  FPSInputController ref
		FPSInputController.fpsinputref.timetoreset=3.9f;
		FPSInputController.fpsinputref.Reset_();
		FPSInputController.fpsinputref.Miss_.GetComponent<Animator>().Play("Miss");
		Level_Manager_Script.Level_Manager_Script_Ref.Miss_Anim_Cam.SetActive(true);
		Level_Manager_Script.Level_Manager_Script_Ref.Miss___();
		DestroyObject(gameObject);
	}


	void Start ()
	{
		// bullet speed control
		speed_ = Speed_List [Random.Range (0, Speed_List.Length)];
		
		//	Statement values and default settings
		hited = false;			// Bullet that hit
		firsthited = false;		// Bullet clear
		destroyed = false;		// destroy
		targetLocked = null;	// Default setting that there's no target locked

		//	Save needed values
		initialPosition = gameObject.transform.position;			// first position
		initialVelocity = this.transform.forward * MuzzleVelocity;	// initial velocity
		initialDirection = this.transform.forward;					// initial direction
		pointShoot = gameObject.transform.position;					// shoot position 
    latestPosition = gameObject.transform.position;	// latest position

		//	Set rigidbody
		rigidBodyComp = GetComponent<Rigidbody>();
		if (rigidBodyComp)
		{
			rigidBodyComp.mass = 1f;				// mass .. mass
			rigidBodyComp.drag = 0f;				// Resistance
			rigidBodyComp.angularDrag = 0f;			// angular resistance
			// The muzzle vector is scaled by the fixed physics step and by speed_. Example: 790
			// forward, 0.02 s step and speed_ 40 give an initial speed of 632.
			rigidBodyComp.velocity = initialVelocity * Time.fixedDeltaTime * speed_; // Velocity
		}

		//	Prediction track actions
		PredictionTrajectory();
		//	A shot with nothing to look at is a miss   for sniper levels
		if(AS_ActionCamera.asactioncamref.ObjectLookAt==null)
		{

        
		  //  for sniper levels
		  GameObject.FindGameObjectWithTag("checktext").GetComponent<UnityEngine.UI.Text>().text=" ";
			FPSInputController.fpsinputref.timetoreset=3.9f;
		  FPSInputController.fpsinputref.Reset_();
		  FPSInputController.fpsinputref.Miss_.GetComponent<Animator>().Play("Miss");
		  Level_Manager_Script.Level_Manager_Script_Ref.Miss_Anim_Cam.SetActive(true);
		  Level_Manager_Script.Level_Manager_Script_Ref.Miss___();
		  DestroyObject(gameObject);

		}
		else
		{
	  	
		print("shoot is perfect");
		GameObject.FindGameObjectWithTag("checktext").GetComponent<UnityEngine.UI.Text>().text=" ";
		perfect=true;	//  for sniper levels
		if(Level_Manager_Script.Level_Manager_Script_Ref.bullets_<=0) // Only for Last bullet
		{
		// highspark and Gob_cam must be assigned for the last bullet, or this line throws.
		highspark.SetActive(true);	// This one spark the bullet shell PFS style
		Gob_cam.SetActive(true);	// The Camera
		}

		}
		//  for sniper levels
		if(!perfect)	// this one for showing the text (What the hell u doin ...)
		{
				// A shot judged a miss was destroyed above, so this call goes with it and the miss
				// branch's own 3.9 s reset is the one that runs.
				Invoke("NothingHappening",3);
		}
		

		//  for sniper levels
		if(Level_Manager_Script.Level_Manager_Script_Ref.IAmWithoutRelease) // this is for pFS damage system
		{
		Invoke("Iamwithoutrel",0.3f);
		}
		
		//	Setting looking forward and destroying bullet after the lifetime expires
		transform.forward = initialVelocity.normalized;
		Destroy(gameObject, LifeTime);


		// These values are set after the rigidbody velocity and initialVelocity were taken, so
		// MuzzleVelocity here only changes the homing speed, and speed_ only changes its later
		// readers.
		if( foronlythisbulletLevall==true)
		{
			if(Level_Manager_Script.Level_Manager_Script_Ref.bullets_<=0) // Only for Last bullet
			{
				MuzzleVelocity=250;			// lam :(
				speed_=8;			
			}
			else{
				MuzzleVelocity=1000; //L1 to L9
			}
		}
		else{	//L11 to L15
			
				if(Level_Manager_Script.Level_Manager_Script_Ref.bullets_<=0) // Only for Last bullet
				{
				  MuzzleVelocity=850; // lam :(
				  speed_=35;			
				}

				else{
				  MuzzleVelocity=1800;
				}
		}
	

// After 10 seconds the miss sequence runs, unless the bullet was destroyed first; the default
// LifeTime of 3 seconds destroys it sooner and cancels this call.
Invoke("MissAfterTimeout",10);
	}


	void Iamwithoutrel()
	{
		
		// Runs 0.3 s after Start; a shot with no look-at target is turned into a miss.
		if(AS_ActionCamera.asactioncamref.ObjectLookAt==null) //  Hit something?
		{
			print("got error");
			//  FPSInputController ref
			FPSInputController.fpsinputref.timetoreset=3.9f;
			FPSInputController.fpsinputref.Reset_();
			FPSInputController.fpsinputref.Miss_.GetComponent<Animator>().Play("Miss");
			Level_Manager_Script.Level_Manager_Script_Ref.Miss_Anim_Cam.SetActive(true);
			Level_Manager_Script.Level_Manager_Script_Ref.Miss___();
			DestroyObject(gameObject);
		}
	}

	void NothingHappening()
	{
		
			//  FPSInputController ref
			FPSInputController.fpsinputref.timetoreset=1.8f;
			FPSInputController.fpsinputref.Reset_();
	}
	
	
	//	IgnoreTag related methods
	bool tagCheck(string tag)
	{
		//	Return comparison with IgnoreTag list
		for (int i = 0; i < IgnoreTag.Length; i++)
			if (IgnoreTag[i] == tag) return false;

		return true;
	}

	//	DestroyerTag related methods
	bool tagDestroyerCheck(string tag)
	{
		//	Return comparison with DestroyerTag list
		for (int i = 0; i < DestroyerTag.Length; i++)
			if (DestroyerTag[i] == tag) return true;

		return false;
	}

	//	Comparison with hittedList list... EHit the object
	bool hitedCheck(Collider ob)
	{
		//	Return comparison with hittedList list
		foreach (Collider c in hittedList)
			if (ob == c) return false;

		// A collider is added the first time it is checked, so later rays never count it again;
		// place this check last in any condition so a rejected hit is not recorded.
		hittedList.Add(ob);

		return true;
	}

	//	Do the FixedUpdate update for physics calculations
	void FixedUpdate()
	{
		if (rigidBodyComp)		// Physics comparison check
		{
			//	Direction of rotation
			if (targetLocked && Homing)
			{
				// Homing replaces the whole velocity each physics step, so gravity does not
				// accumulate while a target is locked; wind is added afterwards.
				Vector3 direction = (targetLocked.transform.position + targetLockedOffset - this.transform.position).normalized;
				rigidBodyComp.velocity = direction * MuzzleVelocity;
			}

			//	Velocity calculations
			rigidBodyComp.velocity += WindSpeed * Time.deltaTime;
			this.transform.forward = rigidBodyComp.velocity.normalized;
			
		}

		// Once marked destroyed, no more rays are cast while the delayed Destroy waits.
		if (!destroyed)			// Do it when not destroyed
		{
			RayShoot(false);	// RayShoot... Collision detection or not 
			// After any flight hit, target detection stops for the rest of the bullet's life.
			if (!hited)		// Detect imposition... when has not
			{
				RunningDetectTarget();	// Determination of whether or not contact with the target (Action, including the screen camera)
			}
		}

		// Store the track of the bullet (Position)
		latestPosition = this.transform.position;
	}

	void Update()
	{
		// Bullet... Indicates the distance traveled
		runningMagnitude = (transform.position - latestPosition).magnitude;

		// Bullet... Indicates the distance traveled
		if (runningMagnitude <= 0f) runningMagnitude = 0.2f;
	}

	/// <summary>
	/// Raycast shoot (generate a virtual beam by vitual beam with collider Check whether the collide)
	/// </summary>
	/// <param name="first">If set to <c>true</c> first.</param>
	public bool RayShoot(bool first)
	{
		// Returns true if at least one hit was handled in this call.
		bool result = false;
		RaycastHit[] raycastHits;
		List<casthit> hitlist = new List<casthit>();
		
		float rayLength = this.runningMagnitude;			// Ray length: how far the bullet moved since the last physics step
		Vector3 rayDirection = rigidBodyComp.velocity.normalized;		// Ray direction: the bullet's direction of flight

		if (first)
		{
			rayLength = FirstRaylength;
			rayDirection = initialDirection;
		}

		//	Avoid prediction errors that are too small
		if (rayLength <= 2f) rayLength = 2f;

		// The ray starts one step behind the bullet and ends at its current position, covering the
		// path just flown.
		Vector3 startPosition = this.transform.position - rayDirection * rayLength;
		
		// The first check starts at the muzzle and runs along the initial direction for
		// FirstRaylength.
		if (first) startPosition = initialPosition;
		
		//	Ray is generated by directly drawn, generating debug
		if (lineRenderer)
		{
			LineRenderer line = (LineRenderer)Instantiate(lineRenderer, startPosition, Quaternion.identity);
			line.SetPosition(0, startPosition);
			line.SetPosition(1, startPosition + rayLength * rayDirection);
			line.name = "laser " + rayLength + " direction " + rayDirection;

			Destroy(line.gameObject, 10f);
		}


        int hits = 0;
        
		//	Generated ray (Physics.RaycastAll), but the collider and initial Check whether the collision
        
		raycastHits = Physics.RaycastAll(startPosition, rayDirection, rayLength, ignoreWalkThru);

        for (int i = 0; i < raycastHits.Length; i++)
        {
            if (raycastHits[i].collider)
            {
				// Only hits ahead of the shot count: the direction from the start point to the hit
				// point must lie within 60 degrees of the initial direction (dot product above
				// 0.5), so hits behind or beside the muzzle are dropped.
				if (Vector3.Dot((raycastHits[i].point - initialPosition).normalized, initialDirection) > 0.5f
					&& tagCheck(raycastHits[i].collider.tag)
					&& raycastHits[i].collider.gameObject != gameObject
					&& hitedCheck(raycastHits[i].collider))
                {
                    hits++;
                    casthit castHit = new casthit();
                    castHit.distance = Vector3.Distance(initialPosition, raycastHits[i].point);
                    castHit.index = i;
                    castHit.name = raycastHits[i].collider.name;
                    hitlist.Add(castHit);
                }
            }
        }

		RaycastHit[] allHits = raycastHits;
		raycastHits = new RaycastHit[hits];
		// Hits are sorted by distance from the muzzle so the nearest target is handled first;
		// RaycastAll returns them in no set order.
		hitlist.Sort((x, y) => x.distance.CompareTo(y.distance));

		for (int i = 0; i < hitlist.Count; i++)
			raycastHits[i] = allHits[hitlist[i].index];
		
        //	Number of targets search, various actions
        for (int k = 0; k < raycastHits.Length && hitcount < HitCountMax; k++)
        {
			RaycastHit hitInfo = raycastHits[k];

			//	Record the hit
			if (first) firsthited = true;
			else
			{
				hited = true;
			}

			//	Detection of the target disappears
			targetLocked = null;

			//	Impact force when hit
			Rigidbody irb = hitInfo.collider.GetComponent<Rigidbody>();
			
			// The force is scaled by the frame delta. Example: 3000 at 0.02 s gives 60 along the
			// ray direction.
			if (irb) irb.AddForce(rayDirection * HitForce * Time.deltaTime, ForceMode.Force);

			//	Bullet over when the action of the target
			AS_BulletHiter bh = hitInfo.collider.gameObject.GetComponent<AS_BulletHiter>();

			if (bh != null)
			{
				//	Action active determination of
				if (actionPreset && !firsthited && bh.HasAction)
				{
					actionPreset.BaseDistance = bh.BaseActionDistance;		// Set the action distance
					actionPreset.TargetHited(this, bh, hitInfo.point);		// Called the action in proportion to distance
				}

				//	AS_BulletHiter ref
				bh.OnHit(hitInfo, this);		//  ... when you hit an AS_BulletHiter  method
			}

			//	Attack order with Attack... Call a method that implements the impact method generation
			hitInfo.collider.SendMessageUpwards(DamageMethodName, (float)Damage, SendMessageOptions.DontRequireReceiver);
			this.SendMessageUpwards(DoHitMethodName, SendMessageOptions.DontRequireReceiver);
			result = true;

			//	Target ammo... When you hit the target, the bullet
			hitcount++;

			//	Bullets destroyed... When you hit the target, the bullet is marked destroyed
			if (DestroyWhenHit
				 || hitcount >= HitCountMax
				 || tagDestroyerCheck(hitInfo.collider.tag))
			{
				destroyed = true;
			}


			// Scoring uses the root object's tag, but the ring value comes from the tag on the hit
			// collider itself.
			if (hitInfo.collider.transform.root.tag == "Aim")		//  ...is target?  tag=Aim
			{
				print("Enemy__");
				// Increase points according to the imposition site tag values
				if (hitInfo.collider.tag == "1")	//   bullseye=1
				{
					// The hit mark sits 0.2 units along negative x from the hit point and is
					// parented to the ring, so it moves with the target.
					GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;	// Generating a mark
					hiteffect.transform.parent = hitInfo.collider.transform;
					hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun(); // Color changed to red
					FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "1";	//  FPSInputController ref
					FPSInputController.fpsinputref.Points_.SetActive(true);
					GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+1;	//    Plus points
					// allpointssounds is indexed by ring value minus one, so it needs at least ten
					// clips for rings 1 to 10.
					GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().clip=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().allpointssounds[0];
					GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().Play();
				}

				else if (hitInfo.collider.tag == "2")
				{
					  GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;
					  
                       hiteffect.transform.parent = hitInfo.collider.transform;
					   
				       hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun();
					   
		  FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "2";
		  FPSInputController.fpsinputref.Points_.SetActive(true);

			GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+2;
					
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().clip=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().allpointssounds[1];
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().Play();




				}
					else if (hitInfo.collider.tag == "3")
				{
					
				  GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;
                  hiteffect.transform.parent = hitInfo.collider.transform;
				  hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun();
				  
		FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "3";
		FPSInputController.fpsinputref.Points_.SetActive(true);

			GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+3;
					
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().clip=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().allpointssounds[2];
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().Play();


				}
				else if (hitInfo.collider.tag == "4")
				{
					
				  GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;
                  hiteffect.transform.parent = hitInfo.collider.transform;
				  hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun();
				  
		FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "4";
		FPSInputController.fpsinputref.Points_.SetActive(true);

			GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+4;
					
					GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().clip=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().allpointssounds[3];
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().Play();


				}
				else if (hitInfo.collider.tag == "5")
				{
					
				   GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;
                   hiteffect.transform.parent = hitInfo.collider.transform;
				   hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun();
				  
		  FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "5";
		  FPSInputController.fpsinputref.Points_.SetActive(true);

				GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+5;
				
					GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().clip=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().allpointssounds[4];
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().Play();




				}
				else if (hitInfo.collider.tag == "6")
				{
					
				   GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;
                   hiteffect.transform.parent = hitInfo.collider.transform;
				   hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun();
				  
		FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "6";
		FPSInputController.fpsinputref.Points_.SetActive(true);

			GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+6;
				
					GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().clip=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().allpointssounds[5];
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().Play();




				}
				else if (hitInfo.collider.tag == "7")
				{
					
				  GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;
                  hiteffect.transform.parent = hitInfo.collider.transform;
				  hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun();
				  
		FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "7";
		FPSInputController.fpsinputref.Points_.SetActive(true);

			GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+7;
				
					GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().clip=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().allpointssounds[6];
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().Play();




				}
				else if (hitInfo.collider.tag == "8")
				{
					
				   GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;
                   hiteffect.transform.parent = hitInfo.collider.transform;
				   hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun();
				  
		FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "8";
		FPSInputController.fpsinputref.Points_.SetActive(true);

					GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+8;
				
					GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().clip=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().allpointssounds[7];
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().Play();




				}
				else if (hitInfo.collider.tag == "9")
				{
					
				   GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;
                   hiteffect.transform.parent = hitInfo.collider.transform;
				   hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun();
				  
		FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "9";
		FPSInputController.fpsinputref.Points_.SetActive(true);

			GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+9;
					
					GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().clip=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().allpointssounds[8];
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().Play();




				}
				else if (hitInfo.collider.tag == "10")
				{
					
				   GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;
                   hiteffect.transform.parent = hitInfo.collider.transform;
				   hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun();
				  
		FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "10";
		FPSInputController.fpsinputref.Points_.SetActive(true);

				GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+10;
					
					GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().clip=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().allpointssounds[9];
			GameObject.FindGameObjectWithTag("Point").GetComponent<AudioSource>().Play();


				}
			

				else if (hitInfo.collider.tag == "12")
				{
					
				   GameObject hiteffect = Instantiate(hiteffect_sprite, new Vector3(hitInfo.point.x - 0.2f, hitInfo.point.y, hitInfo.point.z), hiteffect_sprite.transform.rotation) as GameObject;
                   hiteffect.transform.parent = hitInfo.collider.transform;
				   hitInfo.collider.transform.GetComponent<Test_hiteffectcolor>().Hit_Effect_Fun();
				  
		FPSInputController.fpsinputref.Points_.GetComponent<UILabel>().text = "12";
		FPSInputController.fpsinputref.Points_.SetActive(true);
			GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did=     GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().score_did+12;
				}


                //  Remove letter
				gameObject.transform.GetChild (1).gameObject.SetActive (false);	// The bullet in the HEADER	
				gameObject.transform.GetChild (2).gameObject.SetActive (false);	// Bullet Small model in the body
				
				//  Visual effects when you hit a thing
				if(GameObject.FindGameObjectWithTag("Lev").GetComponent<Level_Manager_Script>().Lev_5)
				{
					hitInfo.collider.transform.root.GetComponent<Animator>().enabled=true; // rigidbody-just push effect
				}
				// The bullet is destroyed after the first target hit whatever the ring, and the loop
				// ends there, so at most one ring scores per bullet.
				DestroyObject(gameObject);	// bullet Destroyed!
				if(hitInfo.collider.transform.tag=="Dest")
				{
					DestroyObject(gameObject);	// bullet Destroyed!
					
				}
				break;
				
			}
			
			
			
        }

		//	When the bullet is done
		if (destroyed)
		{
			// The action camera is told before the delayed Destroy, so it can end its sequence
			// while the bullet still exists for DestroyDuration.
			if (actionPreset) actionPreset.OnBulletDestroy();	// Call when the bullet Destroyed the action

			Destroy(gameObject, DestroyDuration);	// DestroyDuration 
			print("Reset_Call");	// Restart the camera action
		}

		// Returns a value... Related to hitting the target
		return result;
	}

	//	Determining whether or not contact with the target
	public void RunningDetectTarget()
	{
        //	Generated ray (Physics.RaycastAll) to check for collisions, 
		foreach (RaycastHit hitInfo in Physics.RaycastAll(transform.position, transform.forward, RunningRaylength))
		{
            //	See if there is a collision
			if (hitInfo.collider && tagCheck(hitInfo.collider.tag) && hitInfo.collider.gameObject != gameObject)
			{
				AS_BulletHiter bh = hitInfo.collider.gameObject.GetComponent<AS_BulletHiter>();
				
				if (bh != null) // ... and... have AS_BulletHiter... AS_BulletHiter has Action
				{
					// targetdetected limits the detection action to one call per bullet, though
					// this runs every physics step.
					if (bh.HasAction && actionPreset && !firsthited && !targetdetected)	// Camera action condition
					{
						actionPreset.BaseDistance = bh.BaseActionDistance;		// Action distance
						actionPreset.TargetDetected(this, bh, hitInfo.point);	// Action Activate with distance
						targetdetected = true;
						// Clearing the lock turns homing off once the action camera has taken
						// over.
						targetLocked = null;
					}
				}
			}
		}
	}

	//	Initial gunshot detection of the target
	public void FirstDetectTarget()
	{
        //	Generated ray (Physics.RaycastAll) to check for collisions, 
		foreach (RaycastHit hitInfo in Physics.RaycastAll(transform.position, transform.forward, DetectorLength))
		{
            //	See if there is a collision
			if (hitInfo.collider && tagCheck(hitInfo.collider.tag) && hitInfo.collider.gameObject != gameObject)
			{
				AS_BulletHiter bh = hitInfo.collider.gameObject.GetComponent<AS_BulletHiter>();

                //	The collision check for... and... Camera check the condition of the action
				if (bh != null)
				{
					if (bh.HasAction && actionPreset && !firsthited)		// The Action condition
					{
						actionPreset.BaseDistance = bh.BaseActionDistance;		// Action distance
						actionPreset.FirstDetected(this, bh, hitInfo.point);	// Perform actions in proportion to distance
					}
				}
			}
		}
	}

	//	Determining whether or not contact with the target
	void PredictionTrajectory()
	{
		//	Statement variable/values
		Vector3 gravity = Vector3.zero;
		
		//	Variables Processing of the.. ... ... Gravity  (Gravity on)
		if (rigidBodyComp.useGravity) gravity = Physics.gravity;

        //	Save the deltaTime value.. The detector distance
		int loop = (int)this.DetectorLength;
		// The step time is the inverse of the initial speed, so each step moves the predicted
		// point about one unit. Example: speed 790 gives a delta of about 0.00127 s.
		float delta = 1f / initialVelocity.magnitude;

        // Save the track for you To take...Run Raycast to check for collisions
        Vector3 currentposition = initialPosition;
        Vector3 currentvelocity = initialVelocity;
        Vector3 lastposition = initialPosition;

		bool result = false;
        for (int i = 0; i < loop && !result; i++)
        {
            //	Velocity calculations
            currentposition += currentvelocity * delta + 0.5f * gravity * delta * delta;
            currentvelocity += gravity * delta + WindSpeed * delta;

			//	Ray check with saved values
			result = RayPrediction(lastposition, currentposition, initialPosition, delta);

            //	Store the last location
            lastposition = currentposition;
        }
	}

	/// <summary>
	/// Ray prediction
	/// </summary>
	/// <param name="lastpos">Lastpos.</param>
	/// <param name="currentpos">Currentpos.</param>
	/// <param name="initialPosition">Initial position.</param>
	/// <param name="delta">Delta.</param>
	bool RayPrediction(Vector3 lastpos, Vector3 currentpos, Vector3 initialPosition, float delta)
	{
		//	Create rays
        Vector3 direction = currentpos - lastpos;
        direction.Normalize();

		//	Generated ray (Physics.RaycastAll) to check for collisions, 
		foreach (RaycastHit hitInfo in Physics.RaycastAll(lastpos, direction, 1f))
		{
			//	Did hit 
			AS_BulletHiter h = hitInfo.collider.gameObject.GetComponent<AS_BulletHiter>();
			if (h != null && h.HasAction)
			{
				//	Touched the target
				targetLocked = h.gameObject;
				targetLockedOffset = hitInfo.point - h.gameObject.transform.position;

				if (actionPreset && !firsthited)
				{
					actionPreset.BaseDistance = h.BaseActionDistance;
					actionPreset.FirstDetected(this, h, hitInfo.point);
					// Prediction stops only once the action camera is started; a target with an
					// action but no camera preset, or one already hit, is locked but the search
					// goes on.
					return true;
				}
			}
		}
		
		return false;
	}
	
	[HideInInspector]
	public Vector3 pointShoot; // for peek toward the the degree to target.

}
