/*
 * Flashes the renderer through a chain of timed color changes, each step 0.2 seconds after the one
 * before.
 */
using UnityEngine;

public class Test_hiteffectcolor : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Calling this runs red, white, black, green, red, white, black, and ends on white, about 1.4
    /// seconds after the call. Calling it again mid-flash starts a second chain alongside the
    /// first.
    /// </summary>
    public void Hit_Effect_Fun()
    {
        // Renderer.material gives this renderer its own material instance, so other objects
        // sharing the material keep their color.
        GetComponent<Renderer>().material.color = Color.red;
        
        Invoke("white", 0.2f);
    }

    void white()
    {
        GetComponent<Renderer>().material.color = Color.white;
      Invoke("black", 0.2f);
    }

    void black()
    {
        GetComponent<Renderer>().material.color = Color.black;
        Invoke("green", 0.2f);
    }
    void green()
    {
        GetComponent<Renderer>().material.color = Color.green;
        Invoke("Hit_Effect_Fun1", 0.2f);
    }

    public void Hit_Effect_Fun1()
    {
        GetComponent<Renderer>().material.color = Color.red;

        Invoke("white1", 0.2f);
    }

    void white1()
    {
        GetComponent<Renderer>().material.color = Color.white;
        Invoke("black1", 0.2f);
    }

    void black1()
    {
        GetComponent<Renderer>().material.color = Color.black;
        Invoke("final", 0.2f);
    }
    void final()
    {
        GetComponent<Renderer>().material.color = Color.white;
    }

}
