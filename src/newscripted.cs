/*
 * On start, asks MTSAdsManager to show a menu popup ad.
 */
using UnityEngine;

public class newscripted : MonoBehaviour {

	void Start () {
		MTSAdsManager.Instance.ShowPopupAd (GameState.MENU);
	}

}
