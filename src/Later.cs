/*
 * Button that matches its click sound to the saved volume, then destroys its parent object when
 * clicked.
 */
using UnityEngine;

public class Later : MonoBehaviour {
	// Use this for initialization
	void Start () {
        this.gameObject.GetComponent<UIButtonSound>().volume=MyDefine.volumn;
	}

    void OnClick()
    {
        this.gameObject.GetComponent<UIButtonSound>().volume=MyDefine.volumn;
        GameObject.Destroy(gameObject.transform.parent.gameObject); 
    }
}
