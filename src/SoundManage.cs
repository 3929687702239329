/*
 * On enable, turns off the AudioSource when the stored Sound setting is nonzero.
 */
using UnityEngine;

public class SoundManage : MonoBehaviour {

	void OnEnable () {

        if (PlayerPrefs.GetInt("Sound") != 0)
        {
            GetComponent<AudioSource>().enabled = false;
        }
	}
}
