using UnityEngine;

public class rank2 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		this.gameObject.GetComponent<UIButtonSound>().volume=MyDefine.volumn;
	}

	void OnClick(){
	
	}
}
