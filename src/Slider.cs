/*
 * Awake loads each settings slider's saved value by object name: LSlider from LValue, RSlide from
 * RValue, and any other name from Volum, with defaults of 0.5, 0.5 and 1.
 */
using UnityEngine;

public class Slider : MonoBehaviour {

   
	// Use this for initialization
	 void Awake () {
		if(this.gameObject.name=="LSlider")		
		this.gameObject.GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("LValue", 0.5f);
		else if(this.gameObject.name=="RSlide")
		this.gameObject.GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("RValue", 0.5f);
		else  
        this.gameObject.GetComponent<UISlider>().sliderValue = PlayerPrefs.GetFloat("Volum", 1);
	}
}
