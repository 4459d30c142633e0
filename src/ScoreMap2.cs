using UnityEngine;

public class ScoreMap2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		this.gameObject.GetComponent<UILabel>().text = "" + PlayerPrefs.GetInt("total2", 0) + "";
	}
	
}
