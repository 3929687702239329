/*
 * On enable, shows the bronze, silver and gold score thresholds for the level index stored under
 * "Lev", with the level number counted from one.
 */
using UnityEngine;
 
public class Lev_DisplayVal : MonoBehaviour
{
    public float[] Maxscore;
    public float[] MinScore;
    public float[] AvgScore;
    public GameObject bronzecoinsText, silvercoinsText, Goldcoinstext, LevelText;
    void OnEnable()
    {
        int val = PlayerPrefs.GetInt("Lev") + 1;

        // Silver is the midpoint of bronze and gold, e.g. 100 and 200 give 150. The stored index
        // must be valid in all three arrays.
        AvgScore[PlayerPrefs.GetInt("Lev")] = (MinScore[PlayerPrefs.GetInt("Lev")] + Maxscore[PlayerPrefs.GetInt("Lev")]) / 2;
        bronzecoinsText.GetComponent<UILabel>().text = MinScore[PlayerPrefs.GetInt("Lev")].ToString();
        silvercoinsText.GetComponent<UILabel>().text = AvgScore[PlayerPrefs.GetInt("Lev")].ToString();
        Goldcoinstext.GetComponent<UILabel>().text = Maxscore[PlayerPrefs.GetInt("Lev")].ToString();
        LevelText.GetComponent<UILabel>().text = "LEVEL : " + val.ToString();
    }
}
