/*
 * Fills a countdown sprite each frame; once it is full, the continue offer closes and the
 * out-of-bullets path runs. Tapping instead grants two bullets and restores the game UI.
 */
using UnityEngine;

public class TapContiScript : MonoBehaviour {
	
	// Update is called once per frame
	void Update () 
    {

        // The step is per frame, not per second: filling from 0 takes 500 frames, which is about
        // 8.3 seconds at 60 fps.
        GetComponent<UISprite>().fillAmount += 0.002f;

        if (GetComponent<UISprite>().fillAmount >= 1)
        {
            Level_Manager_Script.Level_Manager_Script_Ref.Tap_To_Cont.SetActive(false);
            Level_Manager_Script.Level_Manager_Script_Ref.TapToConti_used = true;
            Level_Manager_Script.Level_Manager_Script_Ref.Bullets_Over();
        }
	}

    public void TapToContinue_()
    {
        Level_Manager_Script.Level_Manager_Script_Ref.TapToConti_used = true;
        // Both paths set TapToConti_used.
        Level_Manager_Script.Level_Manager_Script_Ref.bullets_ = 2;

        transform.parent.parent.gameObject.SetActive(false);
        Level_Manager_Script.Level_Manager_Script_Ref.cf_.SetActive(true);
        Level_Manager_Script.Level_Manager_Script_Ref.ingameui.SetActive(true);
        Level_Manager_Script.Level_Manager_Script_Ref._Canvas__.SetActive(true);

    }



}
