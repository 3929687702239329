/*
 * While enabled, this fires one weapon component on the same object every 0.4 seconds. OnEnable
 * chooses the weapon from the flags, each fire method schedules its own next call, and OnDisable
 * cancels the chain.
 */
using UnityEngine;

public class Test_UiShoot : MonoBehaviour {

    public bool Shotgun2;
    public bool Sniper_;
    public bool Thumper_;
    public bool MiniGun_;
    public bool Slugger_;
	// Use this for initialization
	void Start () {
	
	}


    void OnEnable()
    {
        // Without this, enabling the object again would start a second chain, and the weapon would
        // fire twice as often.
        CancelInvoke();


        // The flags are checked in order and the first true one wins; with none set, the
        // genericShooter path runs.
        if (!Shotgun2  && !Sniper_ && !Thumper_ && !MiniGun_ && !Slugger_)
        {
            Invoke("Fire_", 0.4f);
        }
        else if(Shotgun2)
        {
            Invoke("Fire_1", 0.4f);
        }
        else if (Sniper_)
        {
            Invoke("Fire_2", 0.4f);
        }
        else if (Thumper_)
        {
            Invoke("Fire_3", 0.4f);
        }
        else if (MiniGun_)
        {
            Invoke("Fire_4", 0.4f);
        }
        else if (Slugger_)
        {
            Invoke("Fire_5", 0.4f);
        }
    }
    void Fire_()
    {
       // The component sits on this object, so this checks this object's topmost ancestor. When
       // that is inactive, no next call is scheduled and firing stops.
       if (GetComponent<genericShooter>().gameObject.transform.root.gameObject.activeSelf)
        {
            GetComponent<genericShooter>().fire();

            Invoke("Fire_", 0.4f);
        }
    }


    /// <summary>
    /// Fire_1 to Fire_5 follow the same pattern as Fire_, each for a different weapon component
    /// type.
    /// </summary>
    void Fire_1()
    {
        if (GetComponent<shotgun>().gameObject.transform.root.gameObject.activeSelf)
        {
            GetComponent<shotgun>().fire();

            Invoke("Fire_1", 0.4f);
        }
    }

    void Fire_2()
    {
        if (GetComponent<sniper>().gameObject.transform.root.gameObject.activeSelf)
        {
            GetComponent<sniper>().fire();

            Invoke("Fire_2", 0.4f);
        }
    }
    void Fire_3()
    {
        if (GetComponent<Thumper>().gameObject.transform.root.gameObject.activeSelf)
        {
            GetComponent<Thumper>().fire();
            Invoke("Fire_3", 0.4f);

            print("fromherecalling");
        }
    }

    void Fire_4()
    {
        if (GetComponent<minigun>().gameObject.transform.root.gameObject.activeSelf)
        {
            GetComponent<minigun>().fire();

            Invoke("Fire_4", 0.4f);
        }
    }

    void Fire_5()
    {
        if (GetComponent<slugger>().gameObject.transform.root.gameObject.activeSelf)
        {
            GetComponent<slugger>().fire();

            Invoke("Fire_5", 0.4f);
        }
    }



    void OnDisable()
    {
        CancelInvoke();
    }
}
