// The GamePlay scene, built in code with the objects its scripts reference: the level manager,
// the fire control and scope, the panels, the bullets (prefabs) and each level's props: a target
// of rings tagged 1 to 10 under a root tagged "Aim", the player's place and, from level 2, the
// scope offer.
using UnityEngine;
using static Build;

/// <summary>
/// Builds the GamePlay scene and hands every object its scripts need to Level_Manager_Script's
/// fields, so that each field is filled before the first frame runs.
/// </summary>
public static class GamePlayScene
{
	/// <summary>
	/// Each level's gold (its maximum) and bronze (its target) scores, as Level_Manager_Script
	/// sets them.
	/// </summary>
	public static readonly int[,] Levels = {
		{ 18, 10 }, { 27, 15 }, { 38, 30 }, { 48, 40 }, { 43, 35 }, { 58, 50 }, { 46, 38 }, { 58, 50 }, { 58, 50 }, { 50, 42 },
		{ 52, 44 }, { 68, 60 }, { 58, 50 }, { 60, 52 }, { 98, 90 }, { 80, 70 }, { 44, 40 }, { 72, 65 }, { 48, 40 }, { 70, 60 },
		{ 62, 52 }, { 98, 84 }, { 58, 42 }, { 68, 60 }, { 58, 50 }, { 62, 52 }, { 76, 70 }, { 58, 42 }, { 68, 60 }, { 58, 50 } };

	/// <summary>
	/// Depth of each target in front of the player's place. Both stand at height 1, so a level's
	/// target lies straight ahead along z.
	/// </summary>
	public const float TargetDistance = 100f;
	/// <summary>
	/// Sideways gap between levels. Level n's player place and target sit at x = 50 * (n - 1), so
	/// level 3 is at x = 100.
	/// </summary>
	public const float LevelSpacing = 50f;

	public static void Build()
	{
		GameObject manager = Make("Level_Manager_Script", tag: "Lev");
		Level_Manager_Script lm = manager.AddComponent<Level_Manager_Script>();
		manager.AddComponent<unityadsdisplay2>();
		Make("AS_Environment").AddComponent<AS_Environment>().WindSpeed = new Vector3(0.5f, 0, 0);
		GameObject actionCam = Make("AS_ActionCamera", tag: "ActCam");
		actionCam.AddComponent<Camera>();
		actionCam.AddComponent<AS_ActionCamera>();
		actionCam.AddComponent<AS_ActionPreset>();
		// The "checktext" tag lets scripts find this UI Text, and Host prints its text whenever it
		// changes.
		Make("checktext", tag: "checktext").AddComponent<UnityEngine.UI.Text>();
		Sound(Make("Point", tag: "Point"), "point").gameObject.AddComponent<SoundManage>();
		Sound(Make("Miss", tag: "Miss"), "miss").gameObject.AddComponent<SoundManage>();
		lm.allpointssounds = new AudioClip[10];
		// Ten clips named "point 1" to "point 10", at indexes 0 to 9.
		for (int i = 0; i < 10; i++) lm.allpointssounds[i] = new AudioClip { name = "point " + (i + 1) };

		GameObject player = Make("Player", null, 0, 1, 0);
		lm.Actual_Gun = Make("Actual_Gun", player);
		lm.Actual_Gun.transform.eulerAngles = new Vector3(0, -10, 0);
		GunMecanim gun = lm.Actual_Gun.AddComponent<GunMecanim>();
		// FPSInputController.OnPress sets the camera to the first entry, 20, on scope-in.
		gun.ZoomFOVLists = new float[] { 20, 12 };
		GameObject hole = Make("HoleEffect");
		hole.AddComponent<Rotate_holeeffectsprite>();
		Engine.KeepOutOfScene(hole);
		// Both bullets share the one hole effect object, so anything done to it shows for either
		// bullet.
		lm.Default_bullet = Bullet("Default_bullet", true, hole);
		lm.Lev3_bullet = Bullet("Lev3_bullet", false, hole);

		lm._Canvas__ = Make("_Canvas__");
		lm.ingameui = Make("ingameui");
		lm.score = Label("score", lm.ingameui);
		lm.maxscore = Label("maxscore", lm.ingameui);
		lm.bullets = Label("bullets", lm.ingameui);
		lm.targetobtpoints = Label("targetobtpoints", lm.ingameui);
		lm.Filler_ = Bar("Filler_", lm.ingameui);

		lm.cf_ = Make("cf_");
		FPSInputController fire = Make("FPSInputController", lm.cf_).AddComponent<FPSInputController>();
		fire.gunHanddle = gun;
		// Cam_ is a child of the player, so it moves whenever a SetPlayerpos moves the player.
		fire.Cam_ = Make("Cam_", player).AddComponent<Camera>();
		fire.Gun_ = Make("Gun_");
		Sound(fire.Gun_, "gunshot").gameObject.AddComponent<SoundManage>();
		// Points_ starts hidden, and FPSInputController.ResetOver hides it again after each shot.
		fire.Points_ = Label("Points_", lm._Canvas__, "", false).gameObject;
		fire.Miss_ = Make("Miss_");
		fire.Miss_.AddComponent<Animator>();
		// AimGun starts off. FPSInputController fires on release only while AimGun is active, so a
		// release without a press fires nothing.
		fire.AimGun = Make("AimGun", active: false);
		// The breath bar is a child of AimGun, so it is active only while scoped.
		GameObject breath = Make("DecreaseMe", fire.AimGun);
		breath.AddComponent<UISprite>();
		breath.AddComponent<Animator>();
		Sound(breath, "heartbeat");
		DecreaseMe bar = breath.AddComponent<DecreaseMe>();
		bar.yel = new Color(1, 1, 0);
		bar.Red = Color.red;

		lm.Miss_Anim_Cam = Make("Miss_Anim_Cam", active: false);
		lm.Miss_Anim_Cam.AddComponent<Animator>();
		lm.Miss_Anim_Cam.AddComponent<Self_Maintain>().time_ = 1.5f;
		lm.Pausescreen = Make("Pausescreen", active: false);

		lm.levelCmp = Make("levelCmp", active: false);
		lm.Levelcmp_points = Label("Levelcmp_points", lm.levelCmp).gameObject;
		lm.BronzeCup = Make("BronzeCup", lm.levelCmp, active: false);
		lm.SilverCup = Make("SilverCup", lm.levelCmp, active: false);
		lm.GoldCup = Make("GoldCup", lm.levelCmp, active: false);
		lm.levelCmp.AddComponent<Self_Destruct>().Destructive_gob = new[] { Make("Sparkles", lm.levelCmp) };
		GameObject next = Make("Self_AnimTime", lm.levelCmp);
		next.AddComponent<Animator>().enabled = false;
		next.AddComponent<Self_AnimTime>().time_ = 1f;

		lm.LevelFail = Make("LevelFail", active: false);
		lm.LevelFail_points = Label("LevelFail_points", lm.LevelFail).gameObject;

		lm.Tap_To_Cont = Make("Tap_To_Cont", active: false);
		// The inner Make puts a Countdown under Tap_To_Cont, and TapContiScript goes under that
		// Countdown.
		GameObject countdown = Make("TapContiScript", Make("Countdown", lm.Tap_To_Cont));
		// UISprite clamps fillAmount to 0..1, so the countdown sprite starts empty.
		countdown.AddComponent<UISprite>().fillAmount = 0;
		countdown.AddComponent<TapContiScript>();
		countdown.AddComponent<unityadsdisplay3>();
		AniEffect effect = lm.Tap_To_Cont.AddComponent<AniEffect>();
		effect.cancelgob = Make("cancelgob", lm.Tap_To_Cont);
		effect.cancelgob.AddComponent<Animator>().enabled = false;
		effect.continuegob = Make("continuegob", lm.Tap_To_Cont);
		effect.continuegob.AddComponent<Animator>().enabled = false;

		GameObject scope = Make("Scope_", active: false);
		Scope_ offer = scope.AddComponent<Scope_>();
		offer.Ingameui = lm.ingameui;
		offer.canvas__ = lm._Canvas__;
		scope.AddComponent<unityadsdisplay4>();
		Make("ScopePrompt", scope, active: false);

		// The animal starts hidden at its start point. Its mover's two ends differ only in x, by
		// 10 units.
		GameObject animal = Make("AnimJungleScriptMoveback", null, -5, 1, 60, false);
		AnimJungleScriptMoveback mover = animal.AddComponent<AnimJungleScriptMoveback>();
		mover.startpos = new Vector3(-5, 1, 60);
		mover.endpos = new Vector3(5, 1, 60);
		mover.movespeed = 0.05f;

		for (int n = 1; n <= Levels.GetLength(0); n++)
		{
			float x = LevelSpacing * (n - 1);
			GameObject place = Make("SetPlayerpos" + n, active: false);
			SetPlayerpos setter = place.AddComponent<SetPlayerpos>();
			setter._Player = player;
			setter.Player_pos = new Vector3(x, 1, 0);
			// Every level's asset array holds three objects: its target, its player place, then
			// the animal for level 1 or the shared scope offer for later levels.
			GameObject[] assets = n == 1 ? new[] { Target(n, x), place, animal } : new[] { Target(n, x), place, scope };
			// The lookup needs a public field Lev1_Assets to Lev30_Assets on Level_Manager_Script;
			// if a name is missing, GetField gives null and SetValue throws.
			typeof(Level_Manager_Script).GetField("Lev" + n + "_Assets").SetValue(lm, assets);
		}
	}

	static GameObject Bullet(string name, bool early, GameObject hole)
	{
		GameObject b = Make(name);
		AS_Bullet bullet = b.AddComponent<AS_Bullet>();
		Make("Trail", b);
		Make("Head", b);
		Make("Body", b);
		bullet.highspark = Make("highspark", b, active: false);
		bullet.Gob_cam = Make("Gob_cam", b, active: false);
		bullet.Speed_List = new[] { 40 };
		bullet.hiteffect_sprite = hole;
		bullet.foronlythisbulletLevall = early;
		Engine.KeepOutOfScene(b);
		return b;
	}

	/// <summary>
	/// A square target: a bullseye tagged "10" in the middle and frames tagged 9 to 1 around it,
	/// each 0.5 wide, made of boxes that do not overlap, behind one box over it all.
	/// </summary>
	static GameObject Target(int n, float x)
	{
		// The target starts hidden, and it carries the "Aim" tag that the ring tags sit under.
		GameObject t = Make("Target" + n, null, x, 1, TargetDistance, false, "Aim");
		// The rings are 0.2 deep, spanning z -0.1 to 0.1. This box, centred at 0.3, spans 0.2 to
		// 0.4, so it lies just behind them. Its 9.5 side equals the outer edge of ring 1.
		Box(t, 9.5f, 9.5f, 0.2f, 0.3f);
		t.AddComponent<AS_BulletHiter>();
		t.AddComponent<Animator>().enabled = false;
		Ring(t, 10, 0, 0, 0.5f, 0.5f);
		for (int k = 9; k >= 1; k--)
		{
			// Ring k's frame runs from inner to outer half-width. For k = 9 that is 0.25 to 0.75,
			// and for k = 1 it is 4.25 to 4.75. The top and bottom strips span the full outer
			// width, corners included. The side strips fill only the 2 * inner height between
			// them, so no two strips overlap.
			float inner = 0.25f + (9 - k) * 0.5f, mid = inner + 0.25f, outer = inner + 0.5f;
			Ring(t, k, 0, mid, 2 * outer, 0.5f);
			Ring(t, k, 0, -mid, 2 * outer, 0.5f);
			Ring(t, k, mid, 0, 0.5f, 2 * inner);
			Ring(t, k, -mid, 0, 0.5f, 2 * inner);
		}
		return t;
	}

	static void Ring(GameObject target, int value, float x, float y, float w, float h)
	{
		// The tag is the ring's score, "1" to "10".
		GameObject ring = Make("Ring" + value, target, x, y, 0, tag: value.ToString());
		Box(ring, w, h, 0.2f);
		ring.AddComponent<Renderer>();
		ring.AddComponent<Test_hiteffectcolor>();
	}
}
