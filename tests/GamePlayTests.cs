/*
 * Plays the GamePlay scene through typed press, drag, release, wait and click commands and checks
 * what follows: level setup from the saved level, scoring by ring, misses, the breath timer that
 * forces a shot, the win, continue and fail panels, the pause and scene buttons, video rewards and
 * timed effects. Each test sets the zero-based level through Level, which saves "Lev" and reloads
 * the scene. Checks made after a wait depend on the seconds waited before them, so changing a
 * delay in the game shifts these waits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GamePlayTests : GameTest
{
	// The gun starts aimed 10 degrees left; a drag turns it 0.1 degree a pixel. At 100 units a
	// rise of 8.6 pixels lands 1.5 above the bullseye, in ring 7.
	const float OnTarget = 100;
	const float ToRing7 = 8.6f;

	[Fact]
	public void TheSavedLevelSetsItsShotsTargetPropsBulletAndPlace()
	{
		// Level 2 is the third level: its target and player spot are the ones numbered 3, and its
		// marks (30 to reach, 38 at most) match the card that reads LEVEL : 3.
		Level(2);
		Assert.Equal("5", Text("bullets"));
		Assert.Equal("30", Text("targetobtpoints"));
		Assert.Equal("/38", Text("maxscore"));
		Assert.True(Shown("Target3") && Shown("SetPlayerpos3"));
		Assert.False(Shown("Target1"));
		// Assert.Same requires the gun to hold the very bullet object the manager keeps for this
		// level.
		Assert.Same(Manager.Lev3_bullet, Get<GunMecanim>("Actual_Gun").Bullets);
		Assert.Equal(100f, Obj("Player").transform.position.x);

		Level(0);
		Assert.Same(Manager.Default_bullet, Get<GunMecanim>("Actual_Gun").Bullets);
		Assert.Equal(0f, Obj("Player").transform.position.x);
	}

	[Fact]
	public void AShotOnTheTargetScoresTheRingItHits()
	{
		Level(0);
		// Pressing scopes in: the aim overlay shows and the camera narrows to a field of view of
		// 20.
		Run("press FPSInputController");
		Assert.True(Shown("AimGun"));
		Assert.Equal(20f, Get<Camera>("Cam_").fieldOfView);
		// A 100-pixel drag turns the gun 100 × 0.1 = 10 degrees, cancelling its start offset;
		// release fires.
		Run("drag FPSInputController " + OnTarget + " " + ToRing7, "release FPSInputController");
		Assert.False(Shown("AimGun"));
		// Level 0 starts with two shots, so one remains.
		Assert.Equal("1", Text("bullets"));
		AS_Bullet bullet = Get<AS_Bullet>("Default_bullet(Clone)");
		Assert.Equal(0.5f, bullet.WindSpeed.x);
		Assert.Same(bullet.gameObject, AS_ActionCamera.asactioncamref.ObjectLookAt);
		// The action camera follows the bullet at 3 units, checked to three decimal places.
		Assert.Equal(3f, Vector3.Distance(Obj("AS_ActionCamera").transform.position, bullet.transform.position), 3);
		Run("wait 0.05");
		Assert.True(Get<AnimJungleScriptMoveback>("AnimJungleScriptMoveback").workscript);

		// A press while the bullet is still flying does not scope in again.
		Run("press FPSInputController");
		Assert.False(Shown("AimGun"));

		// By now the bullet has landed: the score, its label and the hit sound carry 7, and the
		// hole effect is parented to the struck ring, whose tag holds that value.
		string said = Run("wait 0.5");
		Assert.Equal(7f, Manager.score_did);
		Assert.Equal("7", Text("Points_"));
		Assert.Contains("Sound: point 7", said);
		GameObject hole = Obj("HoleEffect(Clone)");
		Assert.Equal("7", hole.transform.parent.tag);
		Assert.NotEqual(Color.white, hole.transform.parent.GetComponent<Renderer>().material.color);
		Assert.True(Get<UnityEngine.UI.Text>("checktext").text == " ");
		// After 3.5 s more the fill bar has advanced and the points label is hidden again.
		Run("wait 3.5");
		Assert.True(Get<Renderer>("Filler_").material.GetFloat("_Fill") > 0);
		Assert.False(Shown("Points_"));

		// Where ring colliders overlap, as concentric ones do, only the nearest ring scores.
		Level(0);
		// An extra collider tagged 3 is laid on Target1 with the components a struck ring carries;
		// the straight shot still scores 10.
		GameObject ring = Build.Make("Ring3", Obj("Target1"), 0, 0, 0.05f, tag: "3");
		Build.Box(ring, 1.5f, 1.5f, 0.2f);
		ring.AddComponent<Renderer>();
		ring.AddComponent<Test_hiteffectcolor>();
		Shoot(OnTarget, 0);
		Assert.Equal(10f, Manager.score_did);
	}

	[Fact]
	public void AShotAwayFromEveryTargetIsAMiss()
	{
		Level(0);
		// With no drag the gun keeps its 10-degree left offset, so the shot hits nothing.
		Run("press FPSInputController", "release FPSInputController");
		Assert.Equal("Miss", Get<Animator>("Miss_").state);
		Assert.True(Shown("Miss_Anim_Cam"));
		Assert.Equal("Miss1", Get<Animator>("Miss_Anim_Cam").state);
		// The miss sound comes between 0.6 and 0.8 s after the shot.
		Assert.DoesNotContain("Sound: miss", Run("wait 0.6"));
		Assert.Contains("Sound: miss", Run("wait 0.2"));
		Assert.Equal(0f, Manager.score_did);
		Run("wait 1");
		Assert.False(Shown("Miss_Anim_Cam"));
	}

	[Fact]
	public void HeldTooLongTheBreathBarTurnsYellowThenRedAndFires()
	{
		Level(0);
		Run("press FPSInputController");
		// Held without release, the bar turns yellow by 6 s and red by 7.5 s with a heartbeat on
		// the way; by 10 s the gun fires itself, spends a shot, drops the scope and sets
		// IAmWithoutRelease.
		Assert.Equal("white", Get<Animator>("DecreaseMe").state);
		Run("wait 6");
		Assert.Equal("Yel", Get<Animator>("DecreaseMe").state);
		Assert.Contains("Sound: heartbeat", Run("wait 1.5"));
		Assert.Equal("Red", Get<Animator>("DecreaseMe").state);
		Assert.Contains("Sound: gunshot", Run("wait 2.5"));
		Assert.Equal(1, Manager.bullets_);
		Assert.False(Shown("AimGun"));
		Assert.True(Manager.IAmWithoutRelease);
	}

	[Fact]
	public void SpentShotsOnTargetWinTheLevel()
	{
		Level(0);
		// The first shot scores 10; the aim stays turned, so the undragged second shot scores 10
		// again, and 20 reaches gold.
		Shoot(OnTarget, 0);
		Run("wait 4");
		Shoot(0, 0);
		Run("wait 4");
		Assert.True(Shown("levelCmp") && Shown("GoldCup"));
		Assert.False(Shown("SilverCup") || Shown("BronzeCup") || Shown("ingameui"));
		// The 20 points pay 200 coins, and Max rises from 0 to 1.
		Assert.Equal("20", Text("Levelcmp_points"));
		Assert.Equal(200, PlayerPrefs.GetInt("TCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Max"));
	}

	[Fact]
	public void ShortOfTheTargetTheContinueOfferCountsDownToTheFailPanel()
	{
		Level(0);
		// A 7 and then a miss, after dragging back by 100, leaves 7, below the bronze mark of 10,
		// so the continue offer shows instead of a cup.
		Shoot(OnTarget, ToRing7);
		Run("wait 4");
		Shoot(-OnTarget, 0);
		Run("wait 4");
		Assert.True(Shown("Tap_To_Cont"));
		Assert.False(Shown("cf_"));
		// Left alone, the offer gives way to the fail panel within 8.3 s and Max is not raised.
		Run("wait 8.3");
		Assert.True(Shown("LevelFail"));
		Assert.False(Shown("Tap_To_Cont"));
		Assert.Equal("7/18", Text("LevelFail_points"));
		Assert.Equal(0, PlayerPrefs.GetInt("Max"));
	}

	[Fact]
	public void AContinueAfterAVideoGivesTwoShotsOnceThenTheLevelFails()
	{
		Level(0);
		// The rewarded video on the continue offer restores two shots and returns to play.
		Run("press FPSInputController", "release FPSInputController", "wait 4", "press FPSInputController", "release FPSInputController", "wait 4.5");
		Assert.Contains("Ad: rewardedVideo", Run("click TapContiScript freecoins"));
		Assert.Equal(2, Manager.bullets_);
		Assert.True(Shown("cf_") && Shown("ingameui"));
		Assert.False(Shown("Tap_To_Cont"));

		// A second failure goes straight to the fail panel: the offer is made once per level.
		Run("press FPSInputController", "release FPSInputController", "wait 4", "press FPSInputController", "release FPSInputController", "wait 4.5");
		Assert.True(Shown("LevelFail"));
		Assert.False(Shown("Tap_To_Cont"));
	}

	[Fact]
	public void PauseResumeHomeNextLevelRetryAndReplay()
	{
		Level(0);
		Run("click Level_Manager_Script Pause_btn");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("Pausescreen"));
		Assert.False(Shown("ingameui"));
		Run("click Level_Manager_Script Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shown("ingameui"));

		Run("click Level_Manager_Script Pause_btn");
		// Home must put the time scale back to 1, since the pause left it at 0.
		Assert.Contains("Scene: MainMenu", Run("click Level_Manager_Script Home_", "wait 0.1"));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shown("Mainmenu_"));

		Level(0);
		// LoadMain moves the saved level on by one and the menu reopens on gun selection.
		Assert.Contains("Scene: MainMenu", Run("click Level_Manager_Script LoadMain", "wait 0.1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Lev"));
		Assert.True(Shown("Gunselection_"));

		// The last level's next keeps it selected.
		Level(29);
		Assert.Contains("Scene: MainMenu", Run("click Level_Manager_Script LoadMain", "wait 0.1"));
		Assert.Equal(29, PlayerPrefs.GetInt("Lev"));

		Level(3);
		// Retry reloads the same saved level, so Target4 shows for level 3.
		Assert.Contains("Scene: GamePlay", Run("click Level_Manager_Script retry", "wait 0.1"));
		Assert.True(Shown("Target4"));
		Run("click Level_Manager_Script Replay_Levcmp", "wait 0.1");
		Assert.Equal(3, PlayerPrefs.GetInt("Lev"));
		Assert.True(Shown("Gunselection_"));
		Level(3);
		Run("click Level_Manager_Script Home_Levcmp", "wait 0.1");
		Assert.True(Shown("Mainmenu_"));
	}

	[Fact]
	public void AVideoGives500Coins()
	{
		Level(0);
		PlayerPrefs.SetInt("TCoins", 40);
		Assert.Contains("Ad: rewardedVideo", Run("click Level_Manager_Script freecoins"));
		// The coin video adds 500: 40 becomes 540.
		Assert.Equal(540, PlayerPrefs.GetInt("TCoins"));
	}

	[Fact]
	public void TheScopeOfferAfterAVideoZoomsTheNextScopeInTo9()
	{
		Level(1);
		Assert.True(Shown("Scope_") && Shown("ScopePrompt"));
		Assert.False(Shown("ingameui") || Shown("_Canvas__"));
		// After the scope offer's video the next scope-in zooms to 9 instead of 20.
		Assert.Contains("Ad: rewardedVideo", Run("click Scope_ freecoins"));
		Assert.False(Shown("Scope_"));
		Assert.True(Shown("ingameui"));
		Run("press FPSInputController");
		Assert.Equal(9f, Get<Camera>("Cam_").fieldOfView);

		Level(1);
		// NoYesVideo closes the offer and the scope stays at 20.
		Run("click Scope_ NoYesVideo", "press FPSInputController");
		Assert.False(Shown("Scope_") || Shown("ScopePrompt"));
		Assert.Equal(20f, Get<Camera>("Cam_").fieldOfView);
	}

	[Fact]
	public void EffectsPlayOnTheObjectsTheyPointAt()
	{
		// Before any Level call the menu scene runs; both rotations are checked to two decimal
		// places.
		Run("wait 3");
		Assert.Equal(182f, Obj("RotateAround").transform.localEulerAngles.y, 2);
		Run("click Ui_Manager Continue_Gameplay", "wait 1");
		Assert.Equal(61f, Obj("Spriterotate").transform.eulerAngles.z, 2);

		Level(0);
		// With 18 points and no shots left, Bullets_Over takes the win path: sparkles show after
		// 0.2 s and the timed animator starts a second later.
		Manager.score_did = 18;
		Manager.bullets_ = 0;
		Manager.Bullets_Over();
		Assert.False(Obj("Sparkles").activeSelf);
		Assert.False(Get<Animator>("Self_AnimTime").enabled);
		Run("wait 0.2");
		Assert.True(Shown("Sparkles"));
		Run("wait 1");
		Assert.True(Get<Animator>("Self_AnimTime").enabled);
		Assert.Equal("A", Get<Animator>("Self_AnimTime").state);

		Level(0);
		Manager.bullets_ = 0;
		Manager.Bullets_Over();
		// With 0 points the continue offer shows, and its nOW button enables both the cancel and
		// continue animators.
		Run("click Tap_To_Cont nOW");
		Assert.True(Get<Animator>("cancelgob").enabled && Get<Animator>("continuegob").enabled);
	}
}
