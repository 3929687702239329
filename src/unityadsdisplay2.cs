/*
 * Runs the same rewarded-video flow, but a finished ad calls Get500_Coins on the
 * Level_Manager_Script attached to this GameObject. freecoins initializes Unity Ads in test mode,
 * a coroutine waits until an ad is ready, and HandleAdResult pays out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class unityadsdisplay2 : MonoBehaviour
{
    public bool addisp;
    public void freecoins()
    {
        // Nothing happens unless "Add" is 0, which is also the value when the key was never
        // written.
        if (PlayerPrefs.GetInt("Add") == 0)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
            // The reward is paid only while this flag is true, and HandleAdResult resets it before
            // paying.
            addisp = true;
            Loadads();
        }
    }
    public void Loadads()
    {
        StartCoroutine(ShowAdWhenReady());
    }

    private IEnumerator ShowAdWhenReady()
    {
        // Waits frame by frame for IsReady; if no ad ever becomes ready, the coroutine never ends.
        while (!Advertisement.IsReady())
        {
            yield return null;
        }

        Advertisement.Show("rewardedVideo",
        new ShowOptions
        {
            resultCallback = HandleAdResult
        });
    }
    void HandleAdResult(ShowResult result)
    {
      
        switch (result)
        {
            case ShowResult.Finished:
                if (addisp)
                {
                    addisp = false;
                    Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
                    GetComponent<Level_Manager_Script>().Get500_Coins();
                  }
                break;
            // A skipped or failed result pays nothing, and addisp stays true.
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }

}
