using UnityEngine;
using System.Collections;

public class SpriteButtonLeftPos4 : MonoBehaviour {
    public string url = "http://images.earthcam.com/ec_metros/ourcams/fridays.jpg";
    string textureurl;
    string gameurl;
    /// <summary>
    /// adno from 0 to 5 picks a texture and link pair; any other value leaves both null.
    /// </summary>
    public int adno;
    void Awake()
    {
        Debug.Log(adno + "adno");
        if (adno == 0)
        {
            textureurl = OBMENOReadXML.Texture1url;
            gameurl = OBMENOReadXML.link1url;


        }
        else if (adno == 1)
        {
            textureurl = OBMENOReadXML.Texture2url;
            gameurl = OBMENOReadXML.link2url;
           

        }
        else if (adno == 2)
        {
            textureurl = OBMENOReadXML.Texture3url;
            gameurl = OBMENOReadXML.link3url;
            

        }
        else if (adno == 3)
        {
            textureurl = OBMENOReadXML.Texture4url;
            gameurl = OBMENOReadXML.link4url;
           
        }
         else if (adno == 4)
        {
            textureurl = OBMENOReadXML.Texture5url;
            gameurl = OBMENOReadXML.link5url;
           
        }
         else if (adno == 5)
        {
            textureurl = OBMENOReadXML.Texture6url;
            gameurl = OBMENOReadXML.link6url;
           
        }
        // The OBMENOReadXML values are read once in Awake, so they must already be filled in.
        StartCoroutine("LoadTexture");
    }
    IEnumerator LoadTexture () 
    {
        WWW www = new WWW(textureurl);
        yield return www;
        // If the download fails, the current sprite is kept.
        if (www.error == null) 
        {
            // The sprite covers the whole downloaded texture, pivoted at its centre; each read of
            // www.texture makes a new texture, so it is read once.
            Texture2D texture = www.texture;
            GetComponent<UnityEngine.UI.Image>().sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));

        }

    }


    /// <summary>
    /// NGUI sends OnClick to this object when it is clicked.
    /// </summary>
    void OnClick()
    {

        urlredirect();
    }
    public void urlredirect()
    {
        Debug.Log("textureurl" + textureurl);
        Debug.Log("gameurl" + gameurl);
        Application.OpenURL(gameurl);
    }
}
