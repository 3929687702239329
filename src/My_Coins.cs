/*
 * Shows the saved TCoins total on this object's UILabel, rereading it every frame.
 */
using UnityEngine;

public class My_Coins : MonoBehaviour {

	void Update () {
		gameObject.GetComponent<UILabel>().text=PlayerPrefs.GetInt("TCoins").ToString();
	}
}
