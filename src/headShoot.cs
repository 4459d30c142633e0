/*
 * Shows its sprite for 1.5 seconds after OneShow; calls while it is shown are ignored and do not
 * restart the timer.
 */
using UnityEngine;

public class headShoot : MonoBehaviour {

	float theTime;
	bool isShow;
	float oneShowTime = 1.5f;
	public void OneShow()
	{
		if (isShow)
			return;
		isShow = true;  
		gameObject.GetComponent<UISprite>().enabled = true;      
	}

	void Start () {
	}
	

	void Update () {
		if(isShow)
		{
			theTime += Time.deltaTime;
			if(theTime > oneShowTime)
			{
				isShow = false;
				theTime = 0.0f;
				gameObject.GetComponent<UISprite>().enabled = false;      
			}
			
		}
	}
}
