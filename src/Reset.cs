/*
 * Resets the settings panel: a click writes the default volume of 1 and both sensitivities of 0.5
 * to PlayerPrefs, then to the linked sliders and labels.
 */
using UnityEngine;

public class Reset : MonoBehaviour
{
    /// <summary>
    /// The sliders and labels are set in the Inspector, and all six must be assigned before a
    /// click, or OnClick fails partway through.
    /// </summary>
    public UISlider volumeSlider;
    public UISlider lSlider;
    public UISlider rSlider;


    public UILabel volumeValue;
    public UILabel lValue;
    public UILabel rValue;

    public Reset()
    {
    }
    void  SetVolumn( float v)
     {
       this.gameObject.GetComponent<UIButtonSound>().volume=v;
       Debug.Log("gdgd");
     }

    void OnClick()
    {
        PlayerPrefs.SetFloat("LValue", 0.5f);
        PlayerPrefs.SetFloat("RValue", 0.5f);
        PlayerPrefs.SetFloat("Volum", 1);

        volumeSlider.sliderValue = 1;
        lSlider.sliderValue = 0.5f;
        rSlider.sliderValue = 0.5f;

        // The labels are written as fixed strings that match the three-character form the value
        // scripts display.
        volumeValue.text = "1";
        lValue.text = "0.5";
        rValue.text = "0.5";
    }


}
