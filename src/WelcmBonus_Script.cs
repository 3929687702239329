/*
 * Shows a one-time welcome reward. On the first start, the reward screen appears after two seconds
 * and a flag is saved; later starts hide this object, and claiming sets the coin balance.
 */
using UnityEngine;

public class WelcmBonus_Script : MonoBehaviour {
    public GameObject rewardscreen;
    // Use this for initialization
    void Start()
    {
        if (PlayerPrefs.GetInt("Bon") == 0)
        {
            Invoke("Reward", 2);
            PlayerPrefs.SetInt("Bon", 1);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    void Reward()
    {
        rewardscreen.SetActive(true);
    }

    public void Claim_Btn()
    {
        gameObject.SetActive(false);
        // Overwrites "TCoins" rather than adding to it, so the balance becomes exactly 1000.
        PlayerPrefs.SetInt("TCoins", 1000);
        GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
    }

}
