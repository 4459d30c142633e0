/*
 * Button that matches its click sound to the saved volume, stores showRatePanel as 0 and destroys
 * its parent object when clicked.
 */
using UnityEngine;

public class DontShow : MonoBehaviour {
	// Use this for initialization
	void Start () {
        this.gameObject.GetComponent<UIButtonSound>().volume=MyDefine.volumn;
	}

    void OnClick() 
    {
        this.gameObject.GetComponent<UIButtonSound>().volume=MyDefine.volumn;
        PlayerPrefs.SetInt("showRatePanel",0);
        GameObject.Destroy(gameObject.transform.parent.gameObject); 
    }
}
