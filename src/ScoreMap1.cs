using UnityEngine;

public class ScoreMap1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        this.gameObject.GetComponent<UILabel>().text = "" + PlayerPrefs.GetInt("total1",0) +"";
	}
}
