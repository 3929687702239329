/*
 * On each enable, hides every object in Destructive_gob and shows them again 0.1 seconds later, so
 * their own enable handlers run again.
 */
using UnityEngine;

public class Self_Destruct : MonoBehaviour {

    public GameObject[] Destructive_gob;

	void OnEnable () 
    {
        // Drops a reshow still pending from an earlier enable.
        CancelInvoke();
        for (int i = 0; i < Destructive_gob.Length; i++)
        {
            Destructive_gob[i].SetActive(false);
        }
        Invoke("Start_", 0.1f);

	}


    void Start_()
    {
        for (int i = 0; i < Destructive_gob.Length; i++)
        {
            Destructive_gob[i].SetActive(true);
        }
    }

	// Update is called once per frame
	void Update () 
    {
	
	}
}
