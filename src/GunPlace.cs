/*
 * Each time this component is enabled, sets gunPos to the configured local position.
 */
using UnityEngine;
 
public class GunPlace : MonoBehaviour
{
    public Vector3 GunPlace_;
    public GameObject gunPos;
    void OnEnable()
    {
        gunPos.transform.localPosition = GunPlace_;
    }
}
