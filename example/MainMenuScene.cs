// The MainMenu scene, built in code with the objects its scripts reference. Objects are named
// after the field that holds them or the script they carry; level cards are "1" to "40".
using UnityEngine;
using static Build;

/// <summary>
/// Builds the MainMenu scene, filling the Ui_Manager fields the menu scripts use. It wires the gun
/// cards, the level cards, the level score panel and a small item database.
/// </summary>
public static class MainMenuScene
{
	/// <summary>
	/// The gun count comes from this array. Entry i is gun i's cost, and the first gun costs "0".
	/// </summary>
	public static readonly string[] GunCosts = { "0", "5000", "8500", "10000", "12000", "15000", "18000", "20000", "21000", "22000", "23000", "24000" };
	/// <summary>
	/// Read with the same index as GunCosts, so it needs at least as many entries.
	/// </summary>
	static readonly string[] GunTitles = { "Scout", "Ranger", "Hunter", "Falcon", "Viper", "Cobra", "Raptor", "Titan", "Phantom", "Reaper", "Ghost", "Sovereign" };

	public static void Build()
	{
		GameObject uiObject = Make("Ui_Manager");
		Ui_Manager ui = uiObject.AddComponent<Ui_Manager>();
		uiObject.AddComponent<unityadsdisplay1>();
		Sound(Make("Btn", tag: "Btn"), "click");
		Make("GamePlayExample", tag: "One").AddComponent<GamePlayExample>();
		Make("StartMENuAds").AddComponent<StartMENuAds>();
		Make("newscripted").AddComponent<newscripted>();
		Make("OBMENOReadXML").AddComponent<OBMENOReadXML>();
		Label("My_Coins", null).gameObject.AddComponent<My_Coins>();
		GameObject music = Make("SoundManage");
		Sound(music, "menu music");
		music.AddComponent<SoundManage>();

		GameObject bonus = Make("WelcmBonus_Script");
		bonus.AddComponent<WelcmBonus_Script>().rewardscreen = Make("rewardscreen", bonus, active: false);

		ui.Mainmenu_ = Make("Mainmenu_");
		// OBMENOReadXML is added before these six banners. Its Awake fills six static picture and
		// link pairs, and adno 0 to 5 picks one pair for each banner.
		for (int i = 0; i < 6; i++)
		{
			GameObject banner = Make("SpriteButtonLeftPos4[" + i + "]", ui.Mainmenu_);
			banner.AddComponent<UnityEngine.UI.Image>();
			banner.AddComponent<SpriteButtonLeftPos4>().adno = i;
		}
		GameObject banner3 = Make("SpriteButtonLeftPos3", ui.Mainmenu_, 0, -20, 0);
		Box(banner3, 2, 1, 0.1f);
		SpriteButtonLeftPos3 pos3 = banner3.AddComponent<SpriteButtonLeftPos3>();
		pos3.textureurl = "MoreGames/blank.png";
		pos3.gameurl = "https://play.google.com/store/apps/details?id=com.example.moregames7";
		ui.mainmenuenvi = Make("mainmenuenvi");
		Make("RotateAround", ui.mainmenuenvi).AddComponent<RotateAround>();
		ui.mmcamera = Make("mmcamera");
		ui.mmcamera.AddComponent<Camera>();
		ui.mmparticles = Make("mmparticles");
		// The settings screen starts hidden. Inside it, Sound_On is shown and Sound_Off hidden.
		ui.settingsscreen = Make("settingsscreen", active: false);
		ui.Sound_On = Make("Sound_On", ui.settingsscreen);
		ui.Sound_Off = Make("Sound_Off", ui.settingsscreen, active: false);
		ui.Popup_Gunselection = Make("Popup_Gunselection", active: false);
		ui.Popup_levelSelection = Make("Popup_levelSelection", active: false);

		BuildGunSelection(ui);
		BuildLevelSelection(ui);

		ui.Lev_Display = Make("Lev_Display", active: false);
		Lev_DisplayVal display = ui.Lev_Display.AddComponent<Lev_DisplayVal>();
		// These three arrays match the 40 level cards, but only the first 30 rows come from
		// GamePlayScene.Levels. The remaining entries, and all of AvgScore, stay 0. For example,
		// level 1 gets Maxscore[0] = 18 and MinScore[0] = 10.
		display.MinScore = new float[40];
		display.Maxscore = new float[40];
		display.AvgScore = new float[40];
		for (int i = 0; i < GamePlayScene.Levels.GetLength(0); i++)
		{
			display.Maxscore[i] = GamePlayScene.Levels[i, 0];
			display.MinScore[i] = GamePlayScene.Levels[i, 1];
		}
		display.bronzecoinsText = Label("bronzecoinsText", ui.Lev_Display).gameObject;
		display.silvercoinsText = Label("silvercoinsText", ui.Lev_Display).gameObject;
		display.Goldcoinstext = Label("Goldcoinstext", ui.Lev_Display).gameObject;
		display.LevelText = Label("LevelText", ui.Lev_Display).gameObject;

		ui.loading_ = Make("loading_", active: false);
		GameRedirect redirect = ui.loading_.AddComponent<GameRedirect>();
		redirect.levspop = ui.Popup_levelSelection;
		redirect.gunspop = ui.Popup_Gunselection;
		Make("Spriterotate", ui.loading_).AddComponent<Spriterotate>().front = true;

		GameObject database = Make("InvDatabase");
		InvDatabase db = database.AddComponent<InvDatabase>();
		string[] names = { "Sniper Rifle", "Kevlar Vest", "Ghillie Hood", "Tactical Gloves", "Desert Boots" };
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Body, InvBaseItem.Slot.Head, InvBaseItem.Slot.Hands, InvBaseItem.Slot.Feet };
		// Item i gets ID i, a slot, and levels 1 + i to 10 + i. Desert Boots, for example, is ID
		// 4, Feet, levels 5 to 14.
		for (int i = 0; i < names.Length; i++)
			db.items.Add(new InvBaseItem { id = i, name = names[i], slot = slots[i], minItemLevel = 1 + i, maxItemLevel = 10 + i });
		GameObject hero = Make("EquipItems");
		// FindByID finds templates only in enabled databases. No template here has ID 99, so that
		// lookup gives null unless another registered database holds one.
		hero.AddComponent<EquipItems>().itemIDs = new[] { 0, 1, 99 };
		hero.AddComponent<InvEquipment>();
		Make("EquipRandomItem").AddComponent<EquipRandomItem>().equipment = hero.GetComponent<InvEquipment>();
	}

	static void BuildGunSelection(Ui_Manager ui)
	{
		int n = GunCosts.Length;
		ui.Gunselection_ = Make("Gunselection_", active: false);
		ui.GunselectionPlayer = Make("GunselectionPlayer", active: false);
		ui.Guncosts = GunCosts;
		ui.Guns = new GameObject[n];
		ui.Effect_Sprite = new GameObject[n];
		ui.GunNames_ = new GameObject[n];
		// One projectile object is shared by all twelve weapon effects.
		GameObject shot = Make("Shot");
		Engine.KeepOutOfScene(shot);

		GameObject panel = Make("GunPanel", ui.Gunselection_);
		panel.AddComponent<UIPanel>().clipping = UIDrawCall.Clipping.SoftClip;
		panel.AddComponent<UIScrollView>();
		GameObject rayObject = Make("GunRaycast", ui.Gunselection_, 0, 0, -10);
		GunRaycast ray = rayObject.AddComponent<GunRaycast>();
		ray.gunui = ui.Gunselection_;
		ray.allgunsprites = new GameObject[n];
		ray.weight_ = new float[n];
		ray.scope_ = new float[n];
		ray.Accuracy_ = new float[n];
		ray.Range_ = new float[n];
		for (int i = 0; i < n; i++)
		{
			// Cards stand 3 apart on x, so card 11 is at x = 33. Their 2-wide colliders leave a
			// gap of 1 between neighbours.
			GameObject card = Make("allgunsprites[" + i + "]", panel, 3 * i);
			Box(card, 2, 2, 0.1f);
			UICenterOnClick click = card.AddComponent<UICenterOnClick>();
			click.for_only_guns = true;
			click.myval = i;
			card.AddComponent<IamInMiddle>();
			ray.allgunsprites[i] = card;
			// The stats grow with the index. Gun 0 has weight 4, scope 4, accuracy 50 and range
			// 300; gun 11 has 9.5, 26, 94 and 1400.
			ray.weight_[i] = 4 + 0.5f * i;
			ray.scope_[i] = 4 + 2 * i;
			ray.Accuracy_[i] = 50 + 4 * i;
			ray.Range_[i] = 300 + 100 * i;

			// Only gun 0 is shown at first, and the same holds for its effect sprite and name
			// label below.
			GameObject gun = Make("Guns[" + i + "]", ui.GunselectionPlayer, active: i == 0);
			Test_UiShoot demo = gun.AddComponent<Test_UiShoot>();
			WeaponEffect weapon;
			// The weapon type repeats every six guns. Gun 7 gets a shotgun, and guns 0 and 6 get
			// the generic shooter.
			switch (i % 6)
			{
				case 1: demo.Shotgun2 = true; weapon = gun.AddComponent<shotgun>(); break;
				case 2: demo.Sniper_ = true; weapon = gun.AddComponent<sniper>(); break;
				case 3: demo.Thumper_ = true; weapon = gun.AddComponent<Thumper>(); break;
				case 4: demo.MiniGun_ = true; weapon = gun.AddComponent<minigun>(); break;
				case 5: demo.Slugger_ = true; weapon = gun.AddComponent<slugger>(); break;
				default: weapon = gun.AddComponent<genericShooter>(); break;
			}
			weapon.projectile = shot;
			GunPlace place = gun.AddComponent<GunPlace>();
			place.gunPos = gun;
			place.GunPlace_ = new Vector3(0, -0.5f, 2);
			ui.Guns[i] = gun;
			ui.Effect_Sprite[i] = Make("Effect_Sprite[" + i + "]", ui.Gunselection_, active: i == 0);
			ui.GunNames_[i] = Label("GunNames_[" + i + "]", ui.Gunselection_, GunTitles[i], i == 0).gameObject;
		}
		// This loop runs after all cards exist, because next refers to card i + 1. The clamps make
		// card 0 its own prev and card 11 its own next.
		for (int i = 0; i < n; i++)
		{
			IamInMiddle middle = ray.allgunsprites[i].GetComponent<IamInMiddle>();
			middle.prev = ray.allgunsprites[System.Math.Max(i - 1, 0)];
			middle.next = ray.allgunsprites[System.Math.Min(i + 1, n - 1)];
		}
		ray._weight_ = Label("_weight_", ui.Gunselection_).gameObject;
		ray._scope_ = Label("_scope_", ui.Gunselection_).gameObject;
		ray._Accuracy_ = Label("_Accuracy_", ui.Gunselection_).gameObject;
		ray._Range_ = Label("_Range_", ui.Gunselection_).gameObject;
		// The cost label sits under GunCostPanel and starts with gun 0's cost.
		ui.GunCost_ = Label("GunCost_", Make("GunCostPanel", ui.Gunselection_), GunCosts[0]).gameObject;
		ui.LevelRedirect_OK_Button = Make("LevelRedirect_OK_Button", ui.Gunselection_);
		ui.LevelRedirect_Inapp_OK_Button = Make("LevelRedirect_Inapp_OK_Button", ui.Gunselection_, active: false);
		ui.Watchvideo_Rightbar = Bar("Watchvideo_Rightbar", ui.Gunselection_);
	}

	static void BuildLevelSelection(Ui_Manager ui)
	{
		ui.LevelSelection_ = Make("LevelSelection_", active: false);
		GameObject panel = Make("LevelPanel", ui.LevelSelection_, 0, 10, 0);
		panel.AddComponent<UIPanel>().clipping = UIDrawCall.Clipping.SoftClip;
		panel.AddComponent<UIScrollView>();
		GameObject grid = Make("Grid", panel);
		grid.AddComponent<UICenterOnChild>();
		// Cards are named "1" to "40" but store myval 0 to 39, and they stand 3 apart. Card "40"
		// is at x = 117.
		ui.Levels_All = new GameObject[40];
		for (int i = 0; i < 40; i++)
		{
			GameObject card = Make((i + 1).ToString(), grid, 3 * i);
			Box(card, 2, 2, 0.1f);
			card.AddComponent<Animator>();
			storeMyVal_Gob store = card.AddComponent<storeMyVal_Gob>();
			store.myval = i;
			// Every card's lock child has the same name, so Host.Find by that name returns only
			// the first active one.
			store.locksprite = Make("locksprite", card);
			card.AddComponent<UICenterOnClick>();
			ui.Levels_All[i] = card;
		}
		// The level ray-caster starts hidden, at the same height, 10, as the level panel and 10
		// units in front of it.
		ui.RayCast_ = Make("RayCast_", null, 0, 10, -10, false);
		ui.RayCast_.AddComponent<Lev_RayCast>();
	}
}
