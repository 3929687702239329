using UnityEngine;

public class Spriterotate : MonoBehaviour {

    public bool back;
    public bool front;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
    {


        // Each flag rotates the sprite 1 degree per frame, so setting both cancels out.
        if (back)
        {
            gameObject.transform.Rotate(Vector3.back);
        }


        if (front)
        {
            gameObject.transform.Rotate(Vector3.forward);
        }
	}
}
