/*
 * Tutorial overlay that removes its left and right hint halves as each control is first used.
 * DeleteLeft, called from LeftControl, makes Update set Level's guideOk. Once DeleteRight has also
 * run, the guide is marked seen in PlayerPrefs and destroyed. A right-only finish waits for the
 * left.
 */
using UnityEngine;

public class Guide : MonoBehaviour {
	
	private bool leftOk = false;
	private bool rightOk = false;

	void Start () {
	
	}
	
	void Update () {
		if(leftOk){
			GameObject.FindGameObjectWithTag("Level").GetComponent<Level>().guideOk = true;
			if(rightOk){
				PlayerPrefs.SetInt("showGuide",0);
				Destroy (gameObject);
			}
		}
	}
	public void DeleteLeft(){
		if(gameObject.transform.FindChild("leftBackGround") != null){
			Destroy(gameObject.transform.FindChild("leftBackGround").gameObject);
			}
		if(gameObject.transform.FindChild("LabelLeft") != null){
			Destroy(gameObject.transform.FindChild("LabelLeft").gameObject);
		}
		leftOk = true;
	}
	public void DeleteRight(){
		if(gameObject.transform.FindChild("rightBackGround") != null){
			Destroy(gameObject.transform.FindChild("rightBackGround").gameObject);
		}
		if(gameObject.transform.FindChild("LabelRight") != null){
			Destroy(gameObject.transform.FindChild("LabelRight").gameObject);
		}
		rightOk = true;
	}
	
}
