using UnityEngine;

public class storeMyVal_Gob : MonoBehaviour {

    public GameObject locksprite;
    /// <summary>
    /// inscene levs
    /// </summary>
    public int myval;
    public bool iamcenter;

    void OnEnable()
    {
        // A card is locked while its level is above the highest one unlocked ("Max").
        locksprite.SetActive(myval > PlayerPrefs.GetInt("Max"));
    }

    public void click_()
    {
        // An unlocked level opens the level display; a locked one asks GamePlayExample on the
        // object tagged "One" to unlock levels.
        if (!locksprite.activeSelf)
        {
            PlayerPrefs.SetInt("Lev", myval);
            Ui_Manager.uimanager_ref.Levdisplay_lev();
        }
        else
        {
            print("Unlock");
            GameObject.FindGameObjectWithTag("One").GetComponent<GamePlayExample>().unlocklevels();
        }
    }
}
