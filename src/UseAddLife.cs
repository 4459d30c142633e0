/*
 * Shows the stored medical count on its AddNum child and passes clicks to Level.UseAddLife.
 */
using UnityEngine;



public class UseAddLife : MonoBehaviour {
	
	void Start () {
		gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
		gameObject.transform.FindChild("AddNum").GetComponent<UILabel>().text = PlayerPrefs.GetInt("Medicalnum", 0) + string.Empty;
	}
	
	void OnClick()//use medical addlife
	{
		Level.theLevel.UseAddLife();
	}	
}
