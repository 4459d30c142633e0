/*
 * Pauses the game from a click or the Escape key. It sets the pause flag, spawns the pause panel
 * under the scene's Panel object, freezes time and asks the ad object for an interstitial.
 */
using UnityEngine;

public class BStop : MonoBehaviour {
	
	public GameObject stopPanel;

	void Start () {
		gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
	}
	
	void ShowStopPanel(){
		GameObject newObject = (GameObject)Instantiate(stopPanel);
		// Reparenting and resetting local position and scale centres the copy in Panel at unit
		// scale.
		newObject.transform.parent = GameObject.Find("Panel").transform;
		newObject.transform.localPosition = Vector3.zero;
		newObject.transform.localScale = new Vector3(1f,1f,1f);
	}
	
	void OnClick(){
		// Ignored while paused or buying, so a second panel is not stacked on the first.
		if(MyDefine.isStoped || MyDefine.isBuying){
			return;
		}
		MyDefine.isStoped = true;
		ShowStopPanel();
		Time.timeScale = 0f;
		GameObject.FindGameObjectWithTag("Ad").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitialOther();//show Ad
	}
	
	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(MyDefine.isStoped || MyDefine.isBuying){
				return;
			}
			MyDefine.isStoped = true;
			ShowStopPanel();
			Time.timeScale = 0f;
			GameObject.FindGameObjectWithTag("Ad").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitialOther();//show Ad
		}
	}
}
