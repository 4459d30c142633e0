using UnityEngine;

public class ScoreMap4 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        this.gameObject.GetComponent<UILabel>().text = "" + PlayerPrefs.GetInt("scoreMapFour", 0) + "";
	}
	
}
