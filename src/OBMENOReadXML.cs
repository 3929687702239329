using UnityEngine;
using System.Xml;

/// <summary>
/// Reads the more-games list in Awake, so each banner (SpriteButtonLeftPos4) finds its picture
/// and link in its own Awake.
/// </summary>
public class OBMENOReadXML : MonoBehaviour {

	public string url = "MoreGames/moregames.xml";	// From the program's folder

	public static string Texture1url, Texture2url, Texture3url, Texture4url, Texture5url, Texture6url;
	public static string link1url, link2url, link3url, link4url, link5url, link6url;

	void Awake () {
		XmlDocument doc = new XmlDocument();
		doc.Load(System.IO.Path.Combine(System.AppContext.BaseDirectory, url));
		string[] textures = new string[6];
		string[] links = new string[6];
		XmlNodeList games = doc.GetElementsByTagName("game");
		for (int i = 0; i < games.Count && i < 6; i++)
		{
			textures[i] = games[i].Attributes["texture"].Value;
			links[i] = games[i].Attributes["link"].Value;
		}
		Texture1url = textures[0]; link1url = links[0];
		Texture2url = textures[1]; link2url = links[1];
		Texture3url = textures[2]; link3url = links[2];
		Texture4url = textures[3]; link4url = links[3];
		Texture5url = textures[4]; link5url = links[4];
		Texture6url = textures[5]; link6url = links[5];
	}
}
