/*
 * While flagged, sets this object's scale to 1.4 and its prev and next neighbours to 0.9 every
 * frame. An unflagged object never resets its own scale.
 */
using UnityEngine;
 
public class IamInMiddle : MonoBehaviour
{    
    public bool makemehigh;
    public GameObject prev,next;    
    void Update()
    {
        if(makemehigh)
        {
            prev.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            next.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
            transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        }
    }
}
