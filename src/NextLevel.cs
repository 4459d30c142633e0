/*
 * Advances the level number and reloads the current scene with the fight flag cleared.
 */
using UnityEngine;


public class NextLevel : MonoBehaviour {
	
	void Start () {
		gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
	}
	
	void OnClick(){
		MyDefine.nowLevel++;
		MyDefine.isFightStart = false;
		Application.LoadLevel (Application.loadedLevelName);
	}
}
