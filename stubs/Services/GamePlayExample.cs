// Stand-in for the in-app store: no purchase can be made here. Every request is answered
// unpaid, printed, and unlocks nothing.
using UnityEngine;

public class GamePlayExample : MonoBehaviour
{
	public void unlockguns() { Engine.Log("Store: guns purchase not made (unpaid)"); }
	public void unlocklevels() { Engine.Log("Store: levels purchase not made (unpaid)"); }
}
