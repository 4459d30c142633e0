/*
 * Mirrors the left sensitivity label for RValue: Start shows the saved value (default 0.5), and
 * OnSliderChange saves each value and shows its first three characters.
 */
using UnityEngine;

public class RSensitivityValue : MonoBehaviour {
	// Use this for initialization
	void Start () {
	    string strValue=(PlayerPrefs.GetFloat("RValue", 0.5f)).ToString();
		this.gameObject.GetComponent<UILabel>().text = ""+strValue.Substring(0,(strValue.Length>=3)?3:1);
	}
	
	  public void OnSliderChange( float value) 
    {   
        PlayerPrefs.SetFloat("RValue", value); 
        this.gameObject.GetComponent<UILabel>().text = ""+(value.ToString()).Substring(0,(value.ToString().Length>=3)?3:1);
    }
}
