/*
 * Runs one gameplay level. Awake turns the saved level index "Lev" into one of thirty Lev_ flags
 * and publishes the instance in a static field. Start reads that flag to set the score ceiling,
 * pass mark and bullet count, show the level's objects and pick the gun's bullet prefab. Update
 * mirrors score and bullets into NGUI labels and eases a fill bar toward score over maximum.
 * Bullets_Over settles the round once bullets run out and stores coins and unlocked progress in
 * PlayerPrefs, while the button handlers pause, resume and load scenes.
 */
using UnityEngine;

public class Level_Manager_Script : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake; if several instances exist, the last one to wake is the one referenced.
	/// </summary>
	public static Level_Manager_Script Level_Manager_Script_Ref;


		
	/// <summary>
	/// Must carry a FancyBarExample.DemoBarAnimator, because Update writes the eased fill fraction
	/// into its newFill.
	/// </summary>
	public GameObject Filler_;
	public UILabel score;
	public UILabel maxscore;
	public UILabel bullets;
	public UILabel targetobtpoints;
	/// <summary>
	/// Points earned so far; this class never changes it and only reads it for the labels, the fill
	/// ratio and the win and cup tests.
	/// </summary>
	public float score_did;
	/// <summary>
	/// Best possible score, set per level in Start; also the divisor for the fill ratio and the
	/// Gold cup threshold.
	/// </summary>
	public float MaxScore;
	/// <summary>
	/// Recomputed every frame as score_did / MaxScore, e.g. 9 of 18 gives 0.5.
	/// </summary>
	public float GainScore;
	/// <summary>
	/// Shown fill value; it only climbs in 0.05 steps and never drops back if GainScore falls.
	/// </summary>
	public float slowfiller;
	/// <summary>
	/// Pass mark: Bullets_Over treats score_did at or above it as a win.
	/// </summary>
	public float Targetobtaibpoints;
	/// <summary>
	/// Shots left; Start sets the level's allowance and Bullets_Over only acts once it is zero or
	/// below.
	/// </summary>
	public int bullets_;
	//--------------Level_Loader------------------//
	public bool Lev_1;
	/// <summary>
	/// Awake sets one of these flags from the saved index, and Start acts only on the
	/// lowest-numbered true flag, so a flag also ticked in the Inspector can take precedence over
	/// the saved choice.
	/// </summary>
	public bool Lev_2;
	public bool Lev_3;
	public bool Lev_4;
	public bool Lev_5;
	public bool Lev_6;
	public bool Lev_7;
	public bool Lev_8;
	public bool Lev_9;
	public bool Lev_10;
	public bool Lev_11;
	public bool Lev_12;
	public bool Lev_13;
	public bool Lev_14;
	public bool Lev_15;
	public bool Lev_16;
	public bool Lev_17;
	public bool Lev_18;
	public bool Lev_19;
	public bool Lev_20;
	public bool Lev_21;
	public bool Lev_22;
	public bool Lev_23;
	public bool Lev_24;
	public bool Lev_25;
	public bool Lev_26;
	public bool Lev_27;
	public bool Lev_28;
	public bool Lev_29;
	public bool Lev_30;
	//----------------------------Asset_Props-----------------------------//
	public GameObject[] Lev1_Assets;
	/// <summary>
	/// Start activates every element of the chosen level's array and never deactivates any, so
	/// entries must be non-null and should start inactive to stay hidden in other levels.
	/// </summary>
	public GameObject[] Lev2_Assets;
	public GameObject[] Lev3_Assets;
	public GameObject[] Lev4_Assets;
	public GameObject[] Lev5_Assets;
	public GameObject[] Lev6_Assets;
	public GameObject[] Lev7_Assets;
	public GameObject[] Lev8_Assets;
	public GameObject[] Lev9_Assets;
	public GameObject[] Lev10_Assets;
	public GameObject[] Lev11_Assets;
	public GameObject[] Lev12_Assets;
	public GameObject[] Lev13_Assets;
	public GameObject[] Lev14_Assets;
	public GameObject[] Lev15_Assets;
	public GameObject[] Lev16_Assets;
	public GameObject[] Lev17_Assets;
	public GameObject[] Lev18_Assets;
	public GameObject[] Lev19_Assets;
	public GameObject[] Lev20_Assets;
	public GameObject[] Lev21_Assets;
	public GameObject[] Lev22_Assets;
	public GameObject[] Lev23_Assets;
	public GameObject[] Lev24_Assets;
	public GameObject[] Lev25_Assets;
	public GameObject[] Lev26_Assets;
	public GameObject[] Lev27_Assets;
	public GameObject[] Lev28_Assets;
	public GameObject[] Lev29_Assets;
	public GameObject[] Lev30_Assets;
	//---------------------------------------------------------------------//
	public AudioClip[] allpointssounds;
	/// <summary>
	/// Fail screen, shown only when bullets run out below the pass mark after the continue offer
	/// has already been used.
	/// </summary>
	public GameObject LevelFail;
	public GameObject levelCmp;
	public GameObject ingameui;
	public GameObject Actual_Gun;
	/// <summary>
	/// Bullet prefabs handed to the GunMecanim on Actual_Gun in Start; levels 3 and 6 get
	/// Lev3_bullet, all other levels Default_bullet.
	/// </summary>
	public GameObject Default_bullet;
	public GameObject Lev3_bullet;
	public GameObject _Canvas__;
	public GameObject Levelcmp_points;
	public GameObject LevelFail_points;
	public GameObject Miss_Anim_Cam;
	public GameObject Pausescreen;
	public GameObject cf_;
	public GameObject BronzeCup;
	public GameObject SilverCup;
	public GameObject GoldCup;
	/// <summary>
	/// Continue offer shown at most once per scene load; TapToConti_used records that it appeared.
	/// </summary>
	public GameObject Tap_To_Cont;
	public bool TapToConti_used;
	//-------------------------------------------------------------------------//
	public bool IAmWithoutRelease;
	/// <summary>
	/// Runs before Start, so the flag is ready when Start reads it. PlayerPrefs.GetInt returns 0
	/// for a missing key, so a first run selects level 1; index n maps to Lev_(n+1), and an index
	/// outside 0 to 29 sets no flag.
	/// </summary>
	void Awake () {
		Level_Manager_Script_Ref=this;

		if (PlayerPrefs.GetInt("Lev") == 0) {
			Lev_1=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 1) {	
			Lev_2=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 2) {	
			Lev_3=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 3) {	
			Lev_4=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 4) {	
			Lev_5=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 5) {	
			Lev_6=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 6) {	
			Lev_7=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 7) {	
			Lev_8=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 8) {	
			Lev_9=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 9) {	
			Lev_10=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 10) {	
			Lev_11=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 11) {	
			Lev_12=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 12) {	
			Lev_13=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 13) {	
			Lev_14=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 14) {	
			Lev_15=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 15) {	
			Lev_16=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 16) {	
			Lev_17=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 17) {	
			Lev_18=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 18) {	
			Lev_19=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 19) {	
			Lev_20=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 20) {	
			Lev_21=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 21) {	
			Lev_22=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 22) {	
			Lev_23=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 23) {	
			Lev_24=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 24) {	
			Lev_25=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 25) {	
			Lev_26=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 26) {	
			Lev_27=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 27) {	
			Lev_28=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 28) {	
			Lev_29=true;
		}
		else if (PlayerPrefs.GetInt("Lev") == 29) {	
			// Index 29 is the last mapped value; LoadMain and Bullets_Over cap what they store at
			// 29 so saved values stay inside this chain.
			Lev_30=true;
		}
	}


	/// <summary>
	/// Opens a fixed store page outside the game through Application.OpenURL.
	/// </summary>
	public void Moregames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	/// <summary>
	/// Setting Time.timeScale to 0 freezes scaled time; Resume reverses exactly these four steps.
	/// </summary>
	public void Pause_btn()
	{
		Time.timeScale=0;
		_Canvas__.SetActive(false);
		ingameui.SetActive(false);
		Pausescreen.SetActive(true);
	}
	public void Resume()
	{
		Time.timeScale=1;
		_Canvas__.SetActive(true);
		ingameui.SetActive(true);
		Pausescreen.SetActive(false);
	}
	/// <summary>
	/// Time.timeScale is global and survives scene loads, so it is restored here or the menu would
	/// open frozen after leaving from pause.
	/// </summary>
	public void Home_()
	{
		Time.timeScale=1;
		Application.LoadLevel("MainMenu");
	}
	/// <summary>
	/// The name-based Invoke means renaming Miss_ breaks this silently; the 0.68 s delay runs on
	/// scaled time and stalls while paused.
	/// </summary>
	public void Miss___()
	{
		Invoke("Miss_",0.68f);
	}
	void Miss_()
	{
		// Needs an object tagged Miss with an AudioSource in the scene; the tag lookup repeats on
		// every call.
		GameObject.FindGameObjectWithTag("Miss").GetComponent<AudioSource>().Play();
	}

	// Use this for initialization
	void Start () {
		// Every branch has the same steps: set MaxScore, bullets_ and the pass mark, write all
		// four labels, activate the level's objects and give the gun its bullet. Level 1: 18
		// possible, 2 bullets, pass at 10.
		if (Lev_1) {
			MaxScore=18;
			bullets_=2;
			Targetobtaibpoints=10;
			// The pass-mark label is written only here; Update keeps refreshing the other three.
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev1_Assets.Length;i++)
			{
				Lev1_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_2) {
			MaxScore=27;
			bullets_=3;
			Targetobtaibpoints=15;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev2_Assets.Length;i++)
			{
				Lev2_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_3) {
			// Level 3 gives the gun Lev3_bullet instead of Default_bullet.
			MaxScore=38;
			bullets_=5;
			Targetobtaibpoints=30;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev3_Assets.Length;i++)
			{
				Lev3_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Lev3_bullet;
		}
		else if (Lev_4) {
			MaxScore=48;
			bullets_=5;
			Targetobtaibpoints=40;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev4_Assets.Length;i++)
			{
				Lev4_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_5) {
			MaxScore=43;
			bullets_=5;
			Targetobtaibpoints=35;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev5_Assets.Length;i++)
			{
				Lev5_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_6) {
			MaxScore=58;
			bullets_=8;
			Targetobtaibpoints=50;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev6_Assets.Length;i++)
			{
				Lev6_Assets[i].SetActive(true);
			}
			// Like level 3, level 6 fires Lev3_bullet.
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Lev3_bullet;
		}
		else if (Lev_7) {
			MaxScore=46;
			bullets_=5;
			Targetobtaibpoints=38;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev7_Assets.Length;i++)
			{
				Lev7_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_8) {
			MaxScore=58;
			bullets_=8;
			Targetobtaibpoints=50;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev8_Assets.Length;i++)
			{
				Lev8_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_9) {
			MaxScore=58;
			bullets_=8;
			Targetobtaibpoints=50;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev9_Assets.Length;i++)
			{
				Lev9_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_10) {
			MaxScore=50;
			bullets_=5;
			Targetobtaibpoints=42;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev10_Assets.Length;i++)
			{
				Lev10_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_11) {
			MaxScore=52;
			bullets_=5;
			Targetobtaibpoints=44;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev11_Assets.Length;i++)
			{
				Lev11_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_12) {
			MaxScore=68;
			bullets_=7;
			Targetobtaibpoints=60;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev12_Assets.Length;i++)
			{
				Lev12_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_13) {
			MaxScore=58;
			bullets_=6;
			Targetobtaibpoints=50;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev13_Assets.Length;i++)
			{
				Lev13_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_14) {
			MaxScore=60;
			bullets_=6;
			Targetobtaibpoints=52;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev14_Assets.Length;i++)
			{
				Lev14_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_15) {
			// Level 15 shares the highest ceiling, 98, with level 22; with a pass mark of 90 the
			// cup midpoint is 94.
			MaxScore=98;
			bullets_=8;
			Targetobtaibpoints=90;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev15_Assets.Length;i++)
			{
				Lev15_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_16) {
			MaxScore=80;
			bullets_=8;
			Targetobtaibpoints=70;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev16_Assets.Length;i++)
			{
				Lev16_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_17) {
			MaxScore=44;
			bullets_=4;
			Targetobtaibpoints=40;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev17_Assets.Length;i++)
			{
				Lev17_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_18) {
			MaxScore=72;
			bullets_=7;
			Targetobtaibpoints=65;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev18_Assets.Length;i++)
			{
				Lev18_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_19) {
			MaxScore=48;
			bullets_=5;
			Targetobtaibpoints=40;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev19_Assets.Length;i++)
			{
				Lev19_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_20) {
			MaxScore=70;
			bullets_=6;
			Targetobtaibpoints=60;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev20_Assets.Length;i++)
			{
				Lev20_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_21) {
			MaxScore=62;
			bullets_=5;
			Targetobtaibpoints=52;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev21_Assets.Length;i++)
			{
				Lev21_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_22) {
			MaxScore=98;
			bullets_=8;
			Targetobtaibpoints=84;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev22_Assets.Length;i++)
			{
				Lev22_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_23) {
			MaxScore=58;
			bullets_=4;
			Targetobtaibpoints=42;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev23_Assets.Length;i++)
			{
				Lev23_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_24) {
			MaxScore=68;
			bullets_=6;
			Targetobtaibpoints=60;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev24_Assets.Length;i++)
			{
				Lev24_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_25) {
			MaxScore=58;
			bullets_=5;
			Targetobtaibpoints=50;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev25_Assets.Length;i++)
			{
				Lev25_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_26) {
			MaxScore=62;
			bullets_=5;
			Targetobtaibpoints=52;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev26_Assets.Length;i++)
			{
				Lev26_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_27) {
			MaxScore=76;
			bullets_=7;
			Targetobtaibpoints=70;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev27_Assets.Length;i++)
			{
				Lev27_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_28) {
			MaxScore=58;
			bullets_=4;
			Targetobtaibpoints=42;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev28_Assets.Length;i++)
			{
				Lev28_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_29) {
			MaxScore=68;
			bullets_=6;
			Targetobtaibpoints=60;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev29_Assets.Length;i++)
			{
				Lev29_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
		else if (Lev_30) {
			// Last branch; if no flag is true, MaxScore, bullets_ and the labels keep their
			// Inspector values.
			MaxScore=58;
			bullets_=5;
			Targetobtaibpoints=50;
			score.text=score_did.ToString();
			maxscore.text="/"+MaxScore.ToString();
			bullets.text=bullets_.ToString();
			targetobtpoints.text=Targetobtaibpoints.ToString();
			for(int i=0;i<Lev30_Assets.Length;i++)
			{
				Lev30_Assets[i].SetActive(true);
			}
			Actual_Gun.GetComponent<GunMecanim>().Bullets=Default_bullet;
		}
	}
	


	// Update is called once per frame
	void Update () {
		// Rewritten every frame so changes to score_did or bullets_ made elsewhere show at once.
		score.text=score_did.ToString();
		maxscore.text="/"+MaxScore.ToString();
		bullets.text=bullets_.ToString();

		// Example: 9 of 18 gives 0.5, and slowfiller, climbing 0.05 per frame, reaches it after
		// about 10 frames, possibly overshooting by less than one step.
		GainScore=score_did/MaxScore;
		if (slowfiller < GainScore) {
			slowfiller += 0.05f;
			// The bar receives a value only on frames where slowfiller is still below GainScore.
			Filler_.GetComponent<FancyBarExample.DemoBarAnimator>().newFill=slowfiller;
		}
	}
	/// <summary>
	/// Sets Load to 1 before opening MainMenu, as Replay_Levcmp does without advancing the index;
	/// Home_Levcmp sets neither.
	/// </summary>
	public void LoadMain()
	{
		// Awake only maps 0 to 29, so the index stops at 29: the last level's next keeps it.
		if(PlayerPrefs.GetInt("Lev")<30)
		{
			// From index 5 this stores 6; from 29 it stores 29 again.
			PlayerPrefs.SetInt("Lev",Mathf.Min(PlayerPrefs.GetInt("Lev")+1,29));
			PlayerPrefs.SetInt("Load",1);
			Application.LoadLevel("MainMenu");
		}
	}
	/// <summary>
	/// Reloading the scene recreates this component, so TapToConti_used and the score return to
	/// their scene values.
	/// </summary>
	public void retry()
	{
		Application.LoadLevel("GamePlay");
	}
	/// <summary>
	/// Nothing happens while bullets remain. At zero or less it picks one outcome: a win if the
	/// pass mark is reached, otherwise a one-time continue offer, otherwise the fail screen; each
	/// outcome hides cf_, _Canvas__ and ingameui.
	/// </summary>
	public void Bullets_Over()
	{


		if(bullets_<=0)
			{
				if (score_did >= Targetobtaibpoints)
				{
					// The win pays 200 into TCoins, the total My_Coins displays and Get500_Coins
					// also adds to.
					PlayerPrefs.SetInt("TCoins",PlayerPrefs.GetInt("TCoins")+200);
					levelCmp.SetActive(true);
					_Canvas__.SetActive(false);
					cf_.SetActive(false);
					ingameui.SetActive(false);
					Levelcmp_points.GetComponent<UILabel>().text=score_did.ToString();
					// "Max" is raised by one only when it is at or below the current index, so
					// replaying an earlier level does not unlock more; it stops at 29, the last level.
					if (PlayerPrefs.GetInt ("Max") <= PlayerPrefs.GetInt ("Lev")) {
						PlayerPrefs.SetInt ("Max", Mathf.Min(PlayerPrefs.GetInt ("Max") + 1, 29));

					}

					// The midpoint splits pass mark to MaxScore into cup bands. Level 1: pass 10,
					// max 18, mean 14, so 10 to under 14 is Bronze, 14 to under 18 Silver, and 18
					// Gold.
					float Meanvalue=(MaxScore + Targetobtaibpoints)/2;
					if(score_did >= Targetobtaibpoints && score_did < Meanvalue)
					{
						BronzeCup.SetActive(true);
					}
					else if(score_did >= Meanvalue && score_did < MaxScore)
					{
						SilverCup.SetActive(true);
					}
					else if(score_did >= MaxScore)
					{
						GoldCup.SetActive(true);
					}
				}
				else if(TapToConti_used==true)
				{
					LevelFail.SetActive(true);
					cf_.SetActive(false);
					_Canvas__.SetActive(false);
					ingameui.SetActive(false);
					LevelFail_points.GetComponent<UILabel>().text=score_did.ToString()+"/"+MaxScore.ToString();
				}
				else
				{
					// Marking the offer used before showing it sends the next failing call to
					// LevelFail instead of offering again.
					TapToConti_used=true;
					Tap_To_Cont.SetActive(true);
					cf_.SetActive(false);
					_Canvas__.SetActive(false);
					ingameui.SetActive(false);
				}
			}
	}
	public void Home_Levcmp()
	{
		Application.LoadLevel("MainMenu");
	}
	public void Replay_Levcmp()
	{
		PlayerPrefs.SetInt("Load",1);
		Application.LoadLevel("MainMenu");
	}
	/// <summary>
	/// Adds 500 to the stored TCoins total on each call; My_Coins shows the new value on its next
	/// frame.
	/// </summary>
	public void Get500_Coins()
	{
		PlayerPrefs.SetInt("TCoins",PlayerPrefs.GetInt("TCoins")+500);
	}
}
