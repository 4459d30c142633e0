/*
 * Shows and saves the LValue setting: Start reads it with a default of 0.5, and OnSliderChange
 * stores each slider value.
 */
using UnityEngine;

public class LSensitivityValue : MonoBehaviour {
	// Use this for initialization
	void Start () {
        string strValue=(PlayerPrefs.GetFloat("LValue", 0.5f)).ToString();
        
		// Only the first three characters are kept, so 0.75 shows as 0.7 and a one-character
		// string such as 1 shows whole.
		this.gameObject.GetComponent<UILabel>().text = ""+strValue.Substring(0,(strValue.Length>=3)?3:1);
	}
     public void OnSliderChange( float value) 
    { 
        PlayerPrefs.SetFloat("LValue", value); 
        
        this.gameObject.GetComponent<UILabel>().text = ""+(value.ToString()).Substring(0,(value.ToString().Length>=3)?3:1);
     }
}
