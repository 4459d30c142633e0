/*
 * Closes the shop panel, resumes time, clears the buying flag and has the level spawn its next
 * wave.
 */
using UnityEngine;



public class BuyOK : MonoBehaviour {
	
	void Start () {
		gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
	}
	
	void OnClick(){
		Destroy(gameObject.transform.parent.gameObject);
		Time.timeScale = 1f;
		MyDefine.isBuying = false;
		Level.theLevel.GenerateOneWave();
	}
}
