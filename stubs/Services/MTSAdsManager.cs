// Stand-in for the popup-ad manager: no ads are served here. The popup for a state is printed
// while the pref "displayed" is 0, which it then sets to 1.
using UnityEngine;

public class MTSAdsManager
{
	static MTSAdsManager instance;
	public static MTSAdsManager Instance { get { return instance ?? (instance = new MTSAdsManager()); } }

	public void ShowPopupAd(System.Enum state)
	{
		if (PlayerPrefs.GetInt("displayed") != 0) return;
		PlayerPrefs.SetInt("displayed", 1);
		Engine.Log("Popup ad: " + state);
	}
}
