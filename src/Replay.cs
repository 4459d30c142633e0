/*
 * Reloads the current scene with the fight flag cleared to restart the level.
 */
using UnityEngine;


public class Replay : MonoBehaviour {
	
	void Start () {
		gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
	}
	
	void OnClick(){
		MyDefine.isFightStart = false;
		Application.LoadLevel (Application.loadedLevelName);
	}
}
