using UnityEngine;

public class Rotate_holeeffectsprite : MonoBehaviour {

    // Use this for initialization
    void Start () 
    {
        // The sprite spins for five seconds, then this component disables itself.
        Invoke("stop", 5f);
    }
    
    // Update is called once per frame
    void Update () {
        // 0.99 degrees per frame, so the speed follows the frame rate.
        gameObject.transform.eulerAngles += Vector3.back * 0.99f;
    }

   void stop()
    {
        enabled = false;
    }
}
