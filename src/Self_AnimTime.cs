/*
 * On each enable, one delay of time_ seconds restarts, after which the Animator is switched on and
 * plays state A.
 */
using UnityEngine;

public class Self_AnimTime : MonoBehaviour {

    public float time_;

    void OnEnable () 
    {
        CancelInvoke();
        Invoke("On_", time_);
	}


    void On_()
    {
        GetComponent<Animator>().enabled = true;
        GetComponent<Animator>().Play("A");
    }
}
