/*
 * While the gun UI is visible, each physics step casts a ray from this object and marks the gun
 * sprite it hits as highlighted through IamInMiddle. It then fills the four stat labels from the
 * parallel arrays at that sprite's index.
 */
using UnityEngine;
 
public class GunRaycast : MonoBehaviour
{
    public GameObject[] allgunsprites;
    public GameObject gunui;
    public float[] weight_;
    public float[] scope_;
    public float[] Accuracy_;
    public float[] Range_;
    public GameObject _weight_, _scope_, _Accuracy_,_Range_;
    RaycastHit Hit_;
    void FixedUpdate()
    {
        if (gunui.activeSelf==true)
        {
           // The ray runs along world forward, not this object's facing, for up to 50 units.
           if(Physics.Raycast(transform.position, Vector3.forward, out Hit_, 50))
            {
                Debug.DrawLine(transform.position, Hit_.point, Color.red);
                for (int i=0;i<allgunsprites.Length;i++)
                {
                    allgunsprites[i].GetComponent<IamInMiddle>().makemehigh = false;
                }
                // Every flag was cleared just before, so at most the hit sprite stays marked; its
                // collider must carry IamInMiddle.
                Hit_.collider.transform.GetComponent<IamInMiddle>().makemehigh = true;

                for (int i = 0; i < allgunsprites.Length; i++)
                {
                    // Index i picks the stats, so each stat array must follow allgunsprites' order
                    // and be at least as long.
                    if (allgunsprites[i].GetComponent<IamInMiddle>().makemehigh)
                    {
                        _weight_.GetComponent<UILabel>().text = weight_[i] + " Kg";
                        _scope_.GetComponent<UILabel>().text = scope_[i] + "X";
                        _Accuracy_.GetComponent<UILabel>().text = Accuracy_[i].ToString();
                        _Range_.GetComponent<UILabel>().text = Range_[i] + " Ms";
                    }
                }
            }    
        }
    }
}
