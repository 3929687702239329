using UnityEngine;

/// <summary>
/// The scene's wind, which every bullet takes in its Awake.
/// </summary>
public class AS_Environment : MonoBehaviour {

	public Vector3 WindSpeed;

	void Awake () {
		AS_SniperKit.Environment = this;
	}
}
