/*
 * Moves _Player to Player_pos each time this object is enabled.
 */
using UnityEngine;

public class SetPlayerpos : MonoBehaviour {

    public GameObject _Player;
    public Vector3 Player_pos;


	void OnEnable () 
    {
        _Player.transform.position = Player_pos;
	}


}
