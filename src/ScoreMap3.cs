using UnityEngine;

public class ScoreMap3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        this.gameObject.GetComponent<UILabel>().text = "" + PlayerPrefs.GetInt("total3", 0) + "";
	}
	
}
