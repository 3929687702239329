/*
 * On enable, hides the two UI roots and shows this object's first child. The two public handlers
 * undo that, then deactivate this object.
 */
using UnityEngine;

public class Scope_ : MonoBehaviour {

    public GameObject Ingameui;
    public GameObject canvas__;

	void OnEnable () 
    {
        int r = Random.Range(0, 1);
        if (r == 0)
        {
           
            Ingameui.SetActive(false);
            canvas__.SetActive(false);
            gameObject.transform.GetChild(0).gameObject.SetActive(true);
        }
       


	}

    public void NoYesVideo()
    {
        Ingameui.SetActive(true);
        canvas__.SetActive(true);
        gameObject.transform.GetChild(0).gameObject.SetActive(false);
        gameObject.SetActive(false);

    }

    public void YesVideo()
    {
        Ingameui.SetActive(true);
        canvas__.SetActive(true);

        gameObject.transform.GetChild(0).gameObject.SetActive(false);
        // The accept path also sets the first zoom field-of-view entry of the current gun's
        // GunMecanim to 9.
        Level_Manager_Script.Level_Manager_Script_Ref.Actual_Gun.GetComponent<GunMecanim>().ZoomFOVLists[0]=9f;

        gameObject.SetActive(false);

    }
}
