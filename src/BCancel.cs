/*
 * Closes its parent panel and resumes play with time scale 1 and the pause flag cleared.
 */
using UnityEngine;



public class BCancel : MonoBehaviour {
	
	void Start () {
		gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
	}

	void OnClick(){
		Destroy(gameObject.transform.parent.gameObject);
		Time.timeScale = 1f;
		MyDefine.isStoped = false;
	}
}
