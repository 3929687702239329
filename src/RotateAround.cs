/*
 * Turns the object around its Y axis by 2 degrees per physics step until its local Y angle passes
 * 180; after that, or once Off_ runs, it stays stopped.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour {

    bool stop;
    void Start()
    {
        
    }
	// Update is called once per frame
	void FixedUpdate ()
    {
        if (gameObject.transform.localEulerAngles.y > 180)
        {
            stop = true;
        }


        if (!stop)
        {
            transform.Rotate(0, 2, 0);
           
        }
    }

     void Off_()
    {
        print("Its call");
        stop = true;
    }
}
