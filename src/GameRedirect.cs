/*
 * Hides both popups when enabled, then loads the GamePlay scene five seconds later.
 */
using UnityEngine;
 
public class GameRedirect : MonoBehaviour
{
    public GameObject levspop;
    public GameObject gunspop;
    void OnEnable()
    {
        levspop.SetActive(false);
        gunspop.SetActive(false);
        // Invoke finds the method by its name string, so renaming Loading_ stops the scene load.
        Invoke("Loading_", 5.0f);
    }
    void Loading_()
    {
        Application.LoadLevel("GamePlay");
    }
}
