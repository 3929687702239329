/*
 * A clickable button that opens gameurl in the browser. Each Awake also starts a download of
 * textureurl.
 */
using UnityEngine;
using System.Collections;

public class SpriteButtonLeftPos3 : MonoBehaviour {
    public string url = "http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";
    public string textureurl;
    public string gameurl;
    /// <summary>
    /// The counter is static, so it is shared by all instances and advances once per Awake: 0, 1,
    /// 2, 3, then back to 0.
    /// </summary>
    public static int i;

    void Awake()
    {
       
        if (i == 0)
        {
            i = 1;
             

        }
        else if (i == 1)
        {
            i = 2;
           

        }
        else if (i == 2)
        {

            i = 3;
            

        }
        else if (i == 3)
        {
           
            i = 0;
        }
        StartCoroutine("LoadTexture");
    }
    IEnumerator LoadTexture () 
    {
        WWW www = new WWW(textureurl);
        yield return www;
    }


    void OnMouseDown()
    {

        urlredirect();
    }
    public void urlredirect()
    {
        
        Application.OpenURL(gameurl);
    }
}
