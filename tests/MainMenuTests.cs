/*
 * Drives the MainMenu scene through clicks and waits and checks its screens and saved preferences:
 * the start screen chosen by the Load flag, the welcome bonus, gun selection with buying and video
 * unlocks, level selection with its locks and loading screen, sound settings, store links, the
 * popup ad, the more-games banners and the starting equipment. Reload restarts the scene while
 * PlayerPrefs keep their values, which is how remembered settings and one-time offers are checked.
 * Level cards are named by one-based number, so clicking card 3 saves Lev as 2.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void MenuOpensOnTheMainMenuOrOnGunSelectionAfterALevelAndSilencedWhenSoundIsOff()
	{
		Run("wait 0.1");
		Assert.True(Shown("Mainmenu_") && Shown("mainmenuenvi") && Shown("mmcamera") && Shown("mmparticles"));
		Assert.False(Shown("Gunselection_"));

		// A Load flag of 1 opens gun selection instead and is cleared to 0, so the next start
		// opens the main menu.
		PlayerPrefs.SetInt("Load", 1);
		Reload();
		Assert.True(Shown("Gunselection_") && Shown("GunselectionPlayer"));
		Assert.False(Shown("Mainmenu_"));
		Assert.Equal(0, PlayerPrefs.GetInt("Load"));

		// A Sound value of 1 means off: every audio source starts disabled and a button press
		// plays nothing.
		PlayerPrefs.SetInt("Sound", 1);
		Reload();
		Assert.All(Engine.SceneObjects().SelectMany(g => g.GetComponents<AudioSource>()), s => Assert.False(s.enabled));
		Assert.True(Obj("Sound_Off").activeSelf);
		Assert.DoesNotContain("Sound:", Run("click Ui_Manager career_Btn"));
	}

	[Fact]
	public void WelcomeBonusIsOfferedOnceAndSetsTheCoinsTo1000()
	{
		// The welcome reward screen appears between 1.9 and 2 s after start.
		Assert.DoesNotContain("+rewardscreen", Run("wait 1.9"));
		Assert.Contains("+rewardscreen", Run("wait 0.1"));
		// Claiming sets the coins to 1000 rather than adding: 300 becomes 1000, not 1300.
		PlayerPrefs.SetInt("TCoins", 300);
		Assert.Contains("My_Coins: 1000", Run("click WelcmBonus_Script Claim_Btn"));
		Assert.Equal(1000, PlayerPrefs.GetInt("TCoins"));

		// Once claimed, the bonus stays away after a restart.
		Reload();
		Assert.DoesNotContain("rewardscreen", Run("wait 3"));
		Assert.False(Shown("WelcmBonus_Script"));
	}

	[Fact]
	public void CareerOpensGunSelectionAndEverySecondPressThePopup()
	{
		Run("click Ui_Manager career_Btn");
		Assert.True(Shown("Gunselection_") && Shown("GunselectionPlayer"));
		Assert.False(Shown("Mainmenu_"));

		// The second career press shows the gun popup instead; cancelling it opens gun selection,
		// and the third press opens it directly.
		Run("click Ui_Manager backFromGun", "click Ui_Manager career_Btn");
		Assert.True(Shown("Popup_Gunselection"));
		Assert.False(Shown("Gunselection_"));
		Run("click Ui_Manager cancel_GunPopup");
		Assert.True(Shown("Gunselection_"));
		Assert.False(Shown("Popup_Gunselection"));

		Run("click Ui_Manager backFromGun", "click Ui_Manager career_Btn");
		Assert.True(Shown("Gunselection_"));
	}

	[Fact]
	public void TappingAGunCardCentresItAndShowsThatGun()
	{
		// Tapping card 3 slides the gun panel to -9 within 2 s and swaps in gun 3's model, effect,
		// name, cost and stats.
		Run("click Ui_Manager career_Btn", "click allgunsprites[3]", "wait 2");
		Assert.Equal(-9f, Obj("GunPanel").transform.localPosition.x, 2);
		Assert.True(Shown("Guns[3]") && Shown("Effect_Sprite[3]") && Shown("GunNames_[3]"));
		Assert.False(Shown("Guns[0]") || Shown("Effect_Sprite[0]") || Shown("GunNames_[0]"));
		Assert.Equal("10000", Text("GunCost_"));
		Assert.Equal("5.5 Kg", Text("_weight_"));
		Assert.Equal("10X", Text("_scope_"));
		Assert.Equal("62", Text("_Accuracy_"));
		Assert.Equal("600 Ms", Text("_Range_"));
		// The tapped card is scaled to 1.4 and its neighbour to 0.9.
		Assert.Equal(1.4f, Obj("allgunsprites[3]").transform.localScale.x);
		Assert.Equal(0.9f, Obj("allgunsprites[4]").transform.localScale.x);

		// A shot effect is spawned at the shown gun's position, which sits 0.5 below its parent.
		Vector3 place = Obj("Guns[3]").transform.position;
		Assert.Equal(-0.5f, Obj("Guns[3]").transform.localPosition.y);
		Assert.Contains(Engine.SceneObjects(), g => g.name == "Shot(Clone)" && Vector3.Distance(g.transform.position, place) < 0.001f);
	}

	[Fact]
	public void BuyingAGunTakesItsPriceOrAsksTheStoreWhenCoinsFallShort()
	{
		PlayerPrefs.SetInt("TCoins", 5000);
		// Gun 1 costs all 5000 coins; buying it stores G1 as 1, a whole unlock.
		Run("click Ui_Manager career_Btn", "click allgunsprites[1]", "click Ui_Manager weapon_Buy");
		Assert.Equal(1f, PlayerPrefs.GetFloat("G1"));
		Assert.Equal(0, PlayerPrefs.GetInt("TCoins"));
		Assert.True(Shown("LevelRedirect_OK_Button"));
		Assert.False(Shown("LevelRedirect_Inapp_OK_Button") || Shown("GunCostPanel"));

		// 8499 coins falls short of gun 2's price, so the purchase goes to the store, left unpaid,
		// and G2 and the coins stay unchanged.
		PlayerPrefs.SetInt("TCoins", 8499);
		string said = Run("click allgunsprites[2]", "click Ui_Manager weapon_Buy");
		Assert.Contains("Store: guns purchase not made (unpaid)", said);
		Assert.Equal(0f, PlayerPrefs.GetFloat("G2"));
		Assert.Equal(8499, PlayerPrefs.GetInt("TCoins"));
		Assert.True(Shown("LevelRedirect_Inapp_OK_Button"));
	}

	[Fact]
	public void AWatchedVideoAddsATenthOfTheGunUnlessAdsAreOff()
	{
		Run("click Ui_Manager career_Btn", "click allgunsprites[2]");
		// Each video adds 0.1 to gun 2's unlock, and after 2.5 s the bar's fill shows that 0.1.
		Assert.Contains("Ad: rewardedVideo", Run("click Ui_Manager watchAVideo_T0_UnlockGun"));
		Assert.Equal(0.1f, PlayerPrefs.GetFloat("G2"), 4);
		Run("wait 2.5");
		Assert.Equal(0.1f, Get<Renderer>("Watchvideo_Rightbar").material.GetFloat("_Fill"), 4);

		// With Add set to 1 ads are off: no video plays and the fraction stays 0.1.
		PlayerPrefs.SetInt("Add", 1);
		Assert.DoesNotContain("Ad:", Run("click Ui_Manager watchAVideo_T0_UnlockGun"));
		Assert.Equal(0.1f, PlayerPrefs.GetFloat("G2"), 4);
	}

	[Fact]
	public void LevelSelectionZoomsTheCardInFrontAndEveryThirdTimeShowsThePopup()
	{
		// Opening levels with gun 3 saves it as SelGun; the front card zooms and the next card
		// takes the side zoom.
		Run("click Ui_Manager career_Btn", "click allgunsprites[3]", "click Ui_Manager Levelredirection_", "wait 0.1");
		Assert.True(Shown("LevelSelection_") && Shown("RayCast_"));
		Assert.Equal(3, PlayerPrefs.GetInt("SelGun"));
		Assert.Equal("Zoom", Get<Animator>("1").state);
		Assert.Equal("ZoomC", Get<Animator>("2").state);

		// Clicking card 4 slides the panel to -9, moves the zooms to cards 4 and 5 and marks card
		// 4 as centre.
		Run("click 4", "wait 2");
		Assert.Equal(-9f, Obj("LevelPanel").transform.localPosition.x, 2);
		Assert.Equal("Zoom", Get<Animator>("4").state);
		Assert.Equal("ZoomC", Get<Animator>("5").state);
		Assert.True(Get<storeMyVal_Gob>("4").iamcenter);
		Assert.False(Get<storeMyVal_Gob>("1").iamcenter);

		// With the panel moved by hand, MyOnClick on a card not marked centre leaves it at -8.5,
		// while on centre card 4 it brings it back to -9.
		Obj("LevelPanel").transform.localPosition = new Vector3(-8.5f, 0, 0);
		Run("click 6 MyOnClick", "wait 2");
		Assert.Equal(-8.5f, Obj("LevelPanel").transform.localPosition.x, 2);
		Run("click 4 MyOnClick", "wait 2");
		Assert.Equal(-9f, Obj("LevelPanel").transform.localPosition.x, 2);

		Run("click Ui_Manager backfromlev");
		Assert.True(Shown("Gunselection_"));
		Assert.False(Shown("LevelSelection_"));
		// The third opening of levels shows the level popup instead; SelGun is saved even so, and
		// closing the popup opens level selection.
		Run("click Ui_Manager Levelredirection_", "click Ui_Manager backfromlev", "click allgunsprites[0]", "click Ui_Manager Levelredirection_");
		Assert.True(Shown("Popup_levelSelection"));
		Assert.Equal(0, PlayerPrefs.GetInt("SelGun"));
		Assert.False(Shown("LevelSelection_"));
		Run("click Ui_Manager close_popLev");
		Assert.True(Shown("LevelSelection_"));
		Run("click Ui_Manager backfromlev", "click Ui_Manager backFromGun");
		Assert.True(Shown("Mainmenu_"));
	}

	[Fact]
	public void AnUnlockedCardShowsItsLevelAndALockedOneAsksTheStore()
	{
		// With Max 2, cards up to 3 are open and card 4 shows its first child.
		PlayerPrefs.SetInt("Max", 2);
		Run("click Ui_Manager career_Btn", "click Ui_Manager Levelredirection_");
		Assert.False(Obj("locksprite").activeSelf);
		Assert.True(Obj("4").transform.GetChild(0).gameObject.activeSelf);

		Run("click 3 click_");
		Assert.Equal(2, PlayerPrefs.GetInt("Lev"));
		Assert.True(Shown("Lev_Display"));
		Assert.Equal("30", Text("bronzecoinsText"));
		Assert.Equal("34", Text("silvercoinsText"));
		Assert.Equal("38", Text("Goldcoinstext"));
		Assert.Equal("LEVEL : 3", Text("LevelText"));

		Run("click Ui_Manager cancel_gameview");
		Assert.True(Shown("LevelSelection_"));
		Assert.False(Shown("Lev_Display"));
		// Locked card 4 goes to the store instead; unpaid, Lev stays 2 and no level view opens.
		Assert.Contains("Store: levels purchase not made (unpaid)", Run("click 4 click_"));
		Assert.Equal(2, PlayerPrefs.GetInt("Lev"));
		Assert.False(Shown("Lev_Display"));
	}

	[Fact]
	public void ContinueShowsTheLoadingScreenAndLoadsTheGameFiveSecondsLater()
	{
		// Continue shows the loading screen and loads GamePlay between 4.9 and 5.1 s later, on
		// level 0 with its maximum of 18.
		Run("click Ui_Manager career_Btn", "click Ui_Manager Levelredirection_", "click 1 click_", "click Ui_Manager Continue_Gameplay");
		Assert.True(Shown("loading_"));
		Assert.DoesNotContain("Scene: GamePlay", Run("wait 4.9"));
		Assert.Contains("Scene: GamePlay", Run("wait 0.2"));
		Assert.Equal("/18", Text("maxscore"));
	}

	[Fact]
	public void SoundOffSilencesEverySourceAndIsRemembered()
	{
		Run("click Ui_Manager settings__");
		Assert.True(Shown("settingsscreen"));
		Assert.False(Shown("Mainmenu_"));
		// Sound off silences the close button, and the setting survives a restart until sound is
		// turned on.
		Run("click Ui_Manager SoundOFF_");
		Assert.True(Shown("Sound_Off"));
		Assert.DoesNotContain("Sound:", Run("click Ui_Manager Closeset"));
		Assert.True(Shown("Mainmenu_"));

		Reload();
		Assert.DoesNotContain("Sound:", Run("click Ui_Manager settings__"));
		Run("click Ui_Manager SoundOn_");
		Assert.True(Shown("Sound_On"));
		Assert.Contains("Sound: click", Run("click Ui_Manager Closeset"));
	}

	[Fact]
	public void RateAndMoreGamesOpenTheirStorePages()
	{
		// Each button prints the fixed store address it opens.
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.snipergame", Run("click Ui_Manager RateMyGame"));
		Level(0);
		Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=Example+Studio", Run("click Level_Manager_Script Moregames"));
	}

	[Fact]
	public void ThePopupAdShowsOnceEachTimeTheMenuOpens()
	{
		// Exactly one menu popup ad shows in the first second; returning from gun selection shows
		// none, and a reload shows it again.
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(Run("wait 1"), "Popup ad: MENU"));
		Assert.DoesNotContain("Popup ad", Run("click Ui_Manager career_Btn", "click Ui_Manager backFromGun", "wait 1"));
		Assert.Contains("Popup ad: MENU", Reload());
	}

	[Fact]
	public void EachMoreGamesBannerShowsItsPictureAndOpensItsOwnLink()
	{
		Run("wait 0.1");
		// Each of six banners carries a 64-pixel-wide picture and opens the link numbered one
		// above its index; SpriteButtonLeftPos3 opens the seventh.
		for (int i = 0; i < 6; i++)
		{
			Sprite picture = Get<UnityEngine.UI.Image>("SpriteButtonLeftPos4[" + i + "]").sprite;
			Assert.Equal(64, picture.texture.width);
			Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.moregames" + (i + 1), Run("click SpriteButtonLeftPos4[" + i + "]"));
		}
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.moregames7", Run("click SpriteButtonLeftPos3 OnMouseDown"));
	}

	[Fact]
	public void ListedItemsAreEquippedAtStartAndARandomOneWhenTapped()
	{
		// At start the listed weapon and body items are worn, ID 99 is reported as unresolved and
		// the EquipItems component is gone.
		string said = Run("wait 0.1");
		InvEquipment worn = Get<InvEquipment>("EquipItems");
		Assert.Equal("Sniper Rifle", worn.GetItem(InvBaseItem.Slot.Weapon).baseItem.name);
		Assert.Equal("Kevlar Vest", worn.GetItem(InvBaseItem.Slot.Body).baseItem.name);
		Assert.Contains("Can't resolve the item ID of 99", said);
		Assert.Null(Get<EquipItems>("EquipItems"));

		said = Run("click EquipRandomItem");
		// Single requires exactly one item of the first database list to be named as equipped, and
		// that item must be worn in its slot.
		InvBaseItem picked = InvDatabase.list[0].items.Single(b => said.Contains("Equipped " + b.name + " "));
		Assert.Same(picked, worn.GetItem(picked.slot).baseItem);
	}
}
