/*
 * Displays and applies the volume setting. Start labels the saved Volum value (default 1).
 * OnSliderChange writes each value to PlayerPrefs and MyDefine.volumn, relabels it, and pushes it
 * to six named buttons' click sounds and to the AudioSource tagged Music.
 */
using UnityEngine;

public class LVolumeValue : MonoBehaviour {
	// Use this for initialization
	void Start () {
	    
		string strValue=(PlayerPrefs.GetFloat("Volum", 1)).ToString();
		// The label is cut to three characters: 1 shows as 1 and 0.25 shows as 0.2.
		this.gameObject.GetComponent<UILabel>().text = ""+strValue.Substring(0,(strValue.Length>=3)?3:1);
	}
	
     public void OnSliderChange( float value) 
    { 
        MyDefine.volumn=value;
        PlayerPrefs.SetFloat("Volum", value);
        this.gameObject.GetComponent<UILabel>().text = ""+(value.ToString()).Substring(0, (value.ToString().Length>=3)?3:1);

        GameObject.Find("BBack").GetComponent<UIButtonSound>().volume=value;
        GameObject.Find("BMap").GetComponent<UIButtonSound>().volume=value;
        GameObject.Find("BMore").GetComponent<UIButtonSound>().volume=value;
        GameObject.Find("BPlay").GetComponent<UIButtonSound>().volume=value;
        GameObject.Find("BRank").GetComponent<UIButtonSound>().volume=value;
       
        GameObject.Find("BSetting").GetComponent<UIButtonSound>().volume=value;
        GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume = value;
    }
}
