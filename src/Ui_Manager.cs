/*
 * Drives the menu flow by switching GameObjects on and off: main menu, gun selection, level
 * selection, level display, settings and loading. State lives in PlayerPrefs: "Load" picks the
 * opening screen, "G<n>" floats hold per-gun unlock progress where 1 means owned, "TCoins" is the
 * coin balance, "Sound" the audio toggle, and "PopGun"/"PopLev" count presses that sometimes route
 * through a popup. GunsOff_On sets Gunval, which Update, GetIncrement and weapon_Buy then read.
 * Update rechecks that gun's unlock state every frame while gun selection shows. Most handlers end
 * by playing the click sound on the object tagged "Btn".
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ui_Manager : MonoBehaviour
{
    /// <summary>
    /// Screen roots toggled by the handlers; all must be assigned, since every handler calls
    /// SetActive on them directly.
    /// </summary>
    public GameObject Mainmenu_;
    public GameObject LevelSelection_;
    public GameObject Gunselection_;
    public GameObject GunselectionPlayer;
    public GameObject mainmenuenvi;
    public GameObject mmcamera;
    public GameObject mmparticles;
    public GameObject RayCast_;
    /// <summary>
    /// Label showing the selected gun's price; its parent is the cost panel, which is hidden once
    /// the gun is owned.
    /// </summary>
    public GameObject GunCost_;
    public GameObject Lev_Display;
    public GameObject settingsscreen;
    public GameObject loading_;
    public GameObject LevelRedirect_OK_Button;
    public GameObject LevelRedirect_Inapp_OK_Button;
    /// <summary>
    /// Guns, Effect_Sprite and GunNames_ are indexed in parallel by GunsOff_On, so the other two
    /// need at least as many entries as Guns.
    /// </summary>
    public GameObject[] Guns;                   //gun Models
    public GameObject[] Effect_Sprite;          // Muzzle sprites
    public GameObject[] GunNames_;
    /// <summary>
    /// Each entry must carry a storeMyVal_Gob component, which makenocenter reads.
    /// </summary>
    public GameObject[] Levels_All;
    public GameObject Popup_Gunselection;
    public GameObject Popup_levelSelection;
    /// <summary>
    /// Price text shown per gun index; weapon_Buy uses its own coded prices, not these strings.
    /// </summary>
    public string[] Guncosts;
    /// <summary>
    /// Set in Awake so other scripts can reach this manager without a search.
    /// </summary>
    public static Ui_Manager uimanager_ref;
    public GameObject Sound_On;
    public GameObject Sound_Off;
    public GameObject Watchvideo_Rightbar;
    /// <summary>
    /// Filled once in Start, so the sound toggle affects only the sources captured then.
    /// </summary>
    public AudioSource[] Audios_All;
    /// <summary>
    /// Index of the gun on show; it also forms the "G&lt;n&gt;" PlayerPrefs key. It stays 0 until
    /// GunsOff_On changes it.
    /// </summary>
    public int Gunval = 0;

    void Awake()
    {
        uimanager_ref = this;
    }

    private void Start()
    {
        // By default FindObjectsOfType returns only sources on active objects at this moment.
        Audios_All = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        // Gun 0 is marked owned on every start, so the G0 check below always hides the cost panel.
        PlayerPrefs.SetFloat("G0", 1);

        // "Load" 0, which is also the value for a missing key, means a plain launch, so the main
        // menu and its scene pieces are shown.
        if (PlayerPrefs.GetInt("Load") == 0)                           // For Main menu only
        {
            Mainmenu_.SetActive(true);
            mainmenuenvi.SetActive(true);
            mmcamera.SetActive(true);
            mmparticles.SetActive(true);
            LevelSelection_.SetActive(false);
            Gunselection_.SetActive(false);
            GunselectionPlayer.SetActive(false);
            RayCast_.SetActive(false);
        }
        else                                                                // For Levels to Gun Selection
        {
            // The flag is cleared first, so the next launch falls back to the main menu unless
            // "Load" is set again.
            PlayerPrefs.SetInt("Load", 0);
            Mainmenu_.SetActive(false);
            mainmenuenvi.SetActive(false);
            mmcamera.SetActive(false);
            mmparticles.SetActive(false);
            LevelSelection_.SetActive(false);
            Gunselection_.SetActive(false);
            GunselectionPlayer.SetActive(false);
            RayCast_.SetActive(false);                                      // Make sure Always When players on a menu this much off
            // Everything is switched off above, so only the gun selection pair ends up active.
            GunselectionPlayer.SetActive(true);
            Gunselection_.SetActive(true);
        }

        if (PlayerPrefs.GetFloat("G0") == 1)
        {
            GunCost_.transform.parent.gameObject.SetActive(false);
        }

        // "Sound" 0, also the default for a new player, means on; any other value disables every
        // captured AudioSource and shows the off icon.
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
            Sound_On.SetActive(true);
            Sound_Off.SetActive(false);
            for (int i = 0; i < Audios_All.Length; i++)
            {
                Audios_All[i].enabled = true;
            }
        }
        else
        {
            for (int i = 0; i < Audios_All.Length; i++)
            {
                Audios_All[i].enabled = false;
            }
            Sound_On.SetActive(false);
            Sound_Off.SetActive(true);
        }
    }

    public void career_Btn()
    {
        // Counts career presses. On every second press the counter resets and the gun popup shows
        // in place of gun selection. Example: the counter goes from 0 to 1 and gun selection
        // opens; on the next press it goes from 1 to 2, which is at least 2, so it resets to 0 and
        // the popup opens.
        PlayerPrefs.SetInt("PopGun", PlayerPrefs.GetInt("PopGun") + 1);
        if (PlayerPrefs.GetInt("PopGun") >= 2)
        {
            PlayerPrefs.SetInt("PopGun", 0);
            Mainmenu_.SetActive(false);
            mainmenuenvi.SetActive(false);
            mmcamera.SetActive(false);
            mmparticles.SetActive(false);
            Popup_Gunselection.SetActive(true);

        }
        else
        {
            Mainmenu_.SetActive(false);
            mainmenuenvi.SetActive(false);
            mmcamera.SetActive(false);
            mmparticles.SetActive(false);
            GunselectionPlayer.SetActive(true);
            Gunselection_.SetActive(true);
        }
        // Click sound: needs an active object tagged "Btn" that has an AudioSource, or the call
        // chain hits null.
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Closes the career popup and goes on to gun selection, the same screen the non-popup branch
    /// of career_Btn opens.
    /// </summary>
    public void cancel_GunPopup()
    {
        Mainmenu_.SetActive(false);
        mainmenuenvi.SetActive(false);
        mmcamera.SetActive(false);
        mmparticles.SetActive(false);
        GunselectionPlayer.SetActive(true);
        Gunselection_.SetActive(true);
        Popup_Gunselection.SetActive(false);
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
    }

    public void Levelredirection_()         //Next or back
    {
        // Same counting as career_Btn, but every third press. Values 1 and 2 go straight to level
        // selection; 3 resets the counter and shows the level popup.
        PlayerPrefs.SetInt("PopLev", PlayerPrefs.GetInt("PopLev") + 1);
        if (PlayerPrefs.GetInt("PopLev") >= 3)
        {
            PlayerPrefs.SetInt("PopLev", 0);
            GunselectionPlayer.SetActive(false);
            Gunselection_.SetActive(false);
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
            Popup_levelSelection.SetActive(true);
            // Both branches store the chosen gun in "SelGun", so it is recorded whether or not the
            // popup appears.
            PlayerPrefs.SetInt("SelGun", Gunval);
        }
        else
        {
            GunselectionPlayer.SetActive(false);
            Gunselection_.SetActive(false);
            LevelSelection_.SetActive(true);
            // RayCast_ is on only while level selection is shown; the handlers that leave level
            // selection switch it off again.
            RayCast_.SetActive(true);
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
            PlayerPrefs.SetInt("SelGun", Gunval);
        }
    }

    /// <summary>
    /// Dismisses the level popup and opens level selection, like the non-popup branch of
    /// Levelredirection_; "SelGun" was already written there.
    /// </summary>
    public void close_popLev()
    {
        GunselectionPlayer.SetActive(false);
        Gunselection_.SetActive(false);
        LevelSelection_.SetActive(true);
        RayCast_.SetActive(true);
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        Popup_levelSelection.SetActive(false);

    }


    /// <summary>
    /// Hides every gun, muzzle sprite and name, then shows only the one at index. The index must be
    /// valid for Guns, Effect_Sprite, GunNames_ and Guncosts. The Gunval it sets is read afterwards
    /// by Update, GetIncrement and weapon_Buy.
    /// </summary>
    public void GunsOff_On(int index)               //OnClickMethod[index=gunname according to array pos]
    {
        Gunval = index;
        for (int i = 0; i < Guns.Length; i++)
        {
            Guns[i].SetActive(false);
            Effect_Sprite[i].SetActive(false);
            GunNames_[i].SetActive(false);
        }
        Guns[index].SetActive(true);
        Effect_Sprite[index].SetActive(true);
        GunNames_[index].SetActive(true);
        GunCost_.GetComponent<UILabel>().text = Guncosts[index];
        // Here only exactly 1 counts as owned; partial ad progress keeps the cost panel and in-app
        // button. Update repeats this check every frame using >= 1 while gun selection is active.
        if (PlayerPrefs.GetFloat("G" + index) == 1)
        {
            GunCost_.transform.parent.gameObject.SetActive(false);
            LevelRedirect_OK_Button.SetActive(true);
            LevelRedirect_Inapp_OK_Button.SetActive(false);

        }
        else
        {
            GunCost_.transform.parent.gameObject.SetActive(true);
            LevelRedirect_OK_Button.SetActive(false);
            LevelRedirect_Inapp_OK_Button.SetActive(true);
        }

    }

    /// <summary>
    /// Returns from gun selection to the main menu and its scene pieces, with every selection
    /// screen and RayCast_ off.
    /// </summary>
    public void backFromGun()
    {
        Mainmenu_.SetActive(true);
        mainmenuenvi.SetActive(true);
        mmcamera.SetActive(true);
        mmparticles.SetActive(true);
        LevelSelection_.SetActive(false);
        Gunselection_.SetActive(false);
        GunselectionPlayer.SetActive(false);
        RayCast_.SetActive(false);
        GunselectionPlayer.SetActive(false);
        Gunselection_.SetActive(false);
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Goes back from level selection to gun selection; the main menu pieces stay off.
    /// </summary>
    public void backfromlev()
    {
        LevelSelection_.SetActive(false);
        RayCast_.SetActive(false);
        Mainmenu_.SetActive(false);
        mainmenuenvi.SetActive(false);
        mmcamera.SetActive(false);
        mmparticles.SetActive(false);
        LevelSelection_.SetActive(false);
        Gunselection_.SetActive(false);
        GunselectionPlayer.SetActive(true);
        Gunselection_.SetActive(true);
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();

    }

/// <summary>
/// Hides every menu screen and leaves only Lev_Display showing.
/// </summary>
public void Levdisplay_lev()
    {
        LevelSelection_.SetActive(false);
        RayCast_.SetActive(false);
        Mainmenu_.SetActive(false);
        mainmenuenvi.SetActive(false);
        mmcamera.SetActive(false);
        mmparticles.SetActive(false);
        LevelSelection_.SetActive(false);
        Gunselection_.SetActive(false);
        GunselectionPlayer.SetActive(false);
        Gunselection_.SetActive(false);
        Lev_Display.SetActive(true);
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();

    }

    /// <summary>
    /// Sets iamcenter to false on every level entry so none stays flagged; an entry without
    /// storeMyVal_Gob makes this throw.
    /// </summary>
    public void makenocenter()
    {
        for (int i = 0; i < Levels_All.Length; i++)
        {
            Levels_All[i].GetComponent<storeMyVal_Gob>().iamcenter = false;
        }
    }
    /// <summary>
    /// Swaps the main menu for the settings screen; Closeset switches back exactly these five
    /// objects.
    /// </summary>
    public void settings__()
    {
        Mainmenu_.SetActive(false);
        mainmenuenvi.SetActive(false);
        mmcamera.SetActive(false);
        mmparticles.SetActive(false);
        settingsscreen.SetActive(true);
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();

    }

    public void Closeset()
    {
        Mainmenu_.SetActive(true);
        mainmenuenvi.SetActive(true);
        mmcamera.SetActive(true);
        mmparticles.SetActive(true);
        settingsscreen.SetActive(false);
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Hides every menu screen and shows loading_; this method itself loads no scene and writes no
    /// PlayerPrefs.
    /// </summary>
    public void Continue_Gameplay()
    {
        LevelSelection_.SetActive(false);
        RayCast_.SetActive(false);
        Mainmenu_.SetActive(false);
        mainmenuenvi.SetActive(false);
        mmcamera.SetActive(false);
        mmparticles.SetActive(false);
        LevelSelection_.SetActive(false);
        Gunselection_.SetActive(false);
        GunselectionPlayer.SetActive(false);
        Gunselection_.SetActive(false);
        Lev_Display.SetActive(false);
        loading_.SetActive(true);
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Backs out of the level display to level selection. LevelSelection_ and RayCast_ are switched
    /// off and then on again, so both end up active.
    /// </summary>
    public void cancel_gameview()
    {
        LevelSelection_.SetActive(false);
        RayCast_.SetActive(false);
        Mainmenu_.SetActive(false);
        mainmenuenvi.SetActive(false);
        mmcamera.SetActive(false);
        mmparticles.SetActive(false);
        LevelSelection_.SetActive(true);
        RayCast_.SetActive(true);
        Gunselection_.SetActive(false);
        GunselectionPlayer.SetActive(false);
        Gunselection_.SetActive(false);
        Lev_Display.SetActive(false);
        loading_.SetActive(false);
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Stores 0 so that Start restores sound on later launches, and re-enables the AudioSources
    /// captured in Start.
    /// </summary>
    public void SoundOn_()
    {
        PlayerPrefs.SetInt("Sound", 0);
        Sound_Off.SetActive(false);
        Sound_On.SetActive(true);
        for (int i = 0; i < Audios_All.Length; i++)
        {
            Audios_All[i].enabled = true;
        }


    }

    /// <summary>
    /// Stores 1 so that Start mutes on later launches, and disables the AudioSources captured in
    /// Start.
    /// </summary>
    public void SoundOFF_()
    {
        PlayerPrefs.SetInt("Sound", 1);
        Sound_Off.SetActive(true);
        Sound_On.SetActive(false);
        for (int i = 0; i < Audios_All.Length; i++)
        {
            Audios_All[i].enabled = false;
        }

    }

    /// <summary>
    /// Adds 0.1 to the current gun's unlock progress. Starting from 0, ten calls bring it to about
    /// 1, and Update then treats the gun as owned. unityadsdisplay1 calls this after a finished
    /// rewarded video.
    /// </summary>
    public void GetIncrement()
    {
        PlayerPrefs.SetFloat("G" + Gunval, PlayerPrefs.GetFloat("G" + Gunval) + 0.1f);
    }

    /// <summary>
    /// Starts a rewarded ad through the unityadsdisplay1 on this same GameObject; the reward comes
    /// back later through GetIncrement.
    /// </summary>
    public void watchAVideo_T0_UnlockGun()
    {
       this.GetComponent<unityadsdisplay1>().freecoins();
       
    }


    /// <summary>
    /// Opens a fixed store listing address with Application.OpenURL.
    /// </summary>
    public void RateMyGame()
    {
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.snipergame");
        }
    }

    /// <summary>
    /// Every frame while gun selection shows, rebuilds the owned or not-owned UI for Gunval from
    /// PlayerPrefs, so ad rewards and purchases appear without a separate refresh.
    /// </summary>
    private void Update()
    {
        if (Gunselection_.activeSelf)
        {
            if (PlayerPrefs.GetFloat("G" + Gunval) >= 1)
            {
                Watchvideo_Rightbar.SetActive(false);
                GunCost_.transform.parent.gameObject.SetActive(false);
                LevelRedirect_OK_Button.SetActive(true);
                LevelRedirect_Inapp_OK_Button.SetActive(false);

            }
            else
            {
                Watchvideo_Rightbar.SetActive(true);
                GunCost_.transform.parent.gameObject.SetActive(true);
                LevelRedirect_OK_Button.SetActive(false);
                LevelRedirect_Inapp_OK_Button.SetActive(true);
            }

            // The bar fill is the raw progress value. Example: after three finished ads it is
            // about 0.3, and a gun bought with coins reads 1.
            Watchvideo_Rightbar.GetComponent<FancyBarExample.DemoBarAnimator>().newFill = PlayerPrefs.GetFloat("G" + Gunval);
        }
    }


    /// <summary>
    /// Buys the current gun with coins at a price fixed per Gunval: 1 costs 5000, then 8500, 10000,
    /// 12000, 15000, 18000, 20000, 21000, 22000, 23000, and 11 costs 24000. Gunval 0 or above 11
    /// does nothing. Example: Gunval 3 with 12000 coins sets G3 to 1 and leaves 2000 coins.
    /// </summary>
    public void weapon_Buy()
    {
        if (Gunval == 1)
        {
            // The check uses >=, so a balance equal to the price buys the gun and leaves 0 coins.
            if (PlayerPrefs.GetInt("TCoins") >= 5000)
            {
                // Writing exactly 1 makes both GunsOff_On and Update treat the gun as owned.
                PlayerPrefs.SetFloat("G1", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 5000);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                // Not enough coins: hands off to GamePlayExample.unlockguns on the object tagged
                // "One", which must exist with that component.
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }

        }
        else if (Gunval == 2)
        {
            if (PlayerPrefs.GetInt("TCoins") >= 8500)
            {
                PlayerPrefs.SetFloat("G2", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 8500);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }
        }
        else if (Gunval == 3)
        {
            if (PlayerPrefs.GetInt("TCoins") >= 10000)
            {
                PlayerPrefs.SetFloat("G3", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 10000);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }
        }
        else if (Gunval == 4)
        {
            if (PlayerPrefs.GetInt("TCoins") >= 12000)
            {
                PlayerPrefs.SetFloat("G4", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 12000);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }
        }
        else if (Gunval == 5)
        {
            if (PlayerPrefs.GetInt("TCoins") >= 15000)
            {
                PlayerPrefs.SetFloat("G5", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 15000);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }
        }
        else if (Gunval == 6)
        {
            if (PlayerPrefs.GetInt("TCoins") >= 18000)
            {
                PlayerPrefs.SetFloat("G6", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 18000);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }
        }
        else if (Gunval == 7)
        {
            if (PlayerPrefs.GetInt("TCoins") >= 20000)
            {
                PlayerPrefs.SetFloat("G7", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 20000);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }
        }
        else if (Gunval == 8)
        {
            if (PlayerPrefs.GetInt("TCoins") >= 21000)
            {
                PlayerPrefs.SetFloat("G8", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 21000);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }
        }
        else if (Gunval == 9)
        {
            if (PlayerPrefs.GetInt("TCoins") >= 22000)
            {
                PlayerPrefs.SetFloat("G9", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 22000);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }
        }
        else if (Gunval == 10)
        {
            if (PlayerPrefs.GetInt("TCoins") >= 23000)
            {
                PlayerPrefs.SetFloat("G10", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 23000);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }
        }
        else if (Gunval == 11)
        {
            if (PlayerPrefs.GetInt("TCoins") >= 24000)
            {
                PlayerPrefs.SetFloat("G11", 1);
                PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") - 24000);
                GunCost_.transform.parent.gameObject.SetActive(false);
                Watchvideo_Rightbar.SetActive(false);
            }
            else
            {
                GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlockguns();
            }
        }
    }
}
