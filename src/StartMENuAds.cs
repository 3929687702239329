using UnityEngine;

public class StartMENuAds : MonoBehaviour {
    void Awake()
    {
        // "displayed" goes back to 0 each time this object wakes.
        PlayerPrefs.SetInt("displayed", 0);
    }

	// Update is called once per frame
	void Update () {
	
	}
}
