/*
 * Drives one level-select button whose object name is its level number, showing lock, unlock and
 * selection sprites and moving the selection through the shared MyDefine.nowLevel.
 */
using UnityEngine;

public class Level1 : MonoBehaviour {

	public static bool isCheck = false;
	int topLevel;
	int myLevel;
	float theTime;

	void Start () {
		// int.Parse throws if the object name is not an integer, so each button must be named
		// after its level, such as "3".
		myLevel = int.Parse(gameObject.name);
		// Highest unlocked level for this map, default 1; with 3 stored, buttons 1 to 3 show
		// Unlock and 4 and up show Lock.
		topLevel = PlayerPrefs.GetInt ("blockIDMap"+MyDefine.mapID,1);
		if(topLevel >= myLevel)
		{
			gameObject.transform.FindChild("Lock").GetComponent<UISprite>().enabled = false;
			gameObject.transform.FindChild("Unlock").GetComponent<UISprite>().enabled = true;
		}
		else
		{
			gameObject.transform.FindChild("Lock").GetComponent<UISprite>().enabled = true;
			gameObject.transform.FindChild("Unlock").GetComponent<UISprite>().enabled = false;
		}
		
		if(MyDefine.nowLevel == myLevel)
		{
			gameObject.transform.FindChild("Select").GetComponent<UISprite>().enabled = true;
		}
		else
		{
			gameObject.transform.FindChild("Select").GetComponent<UISprite>().enabled = false;
		}
		gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
	}
	
	void OnClick()
	{
		if(myLevel > topLevel)
		{
			return;
		}
		if(myLevel == MyDefine.nowLevel)
		{
			return;
		}
		// The old selection is found by name, which works because buttons are named after their
		// levels; if it is absent, only the new mark is set.
		if(GameObject.Find(MyDefine.nowLevel.ToString()) != null)
		{
			GameObject.Find(MyDefine.nowLevel.ToString()).transform.FindChild("Select").GetComponent<UISprite>().enabled = false;
		}
		gameObject.transform.FindChild("Select").GetComponent<UISprite>().enabled = true;
		MyDefine.nowLevel = myLevel;
	}

	void Update () 
	{
		// isCheck is static and shared by every level button. Each button keeps its own timer, reset
		// while the flag is off, and the first one past one second clears the flag for all.
		if(isCheck)
		{
			theTime += Time.deltaTime;
			if(theTime >1.0f)
			{
				isCheck = false;
				theTime = 0;
			}
			// While the flag is on, only the current level's button shows its check sprite.
			if(MyDefine.nowLevel == myLevel)
			{
				gameObject.transform.FindChild("CheckSprite").GetComponent<UISprite>().enabled = true;
			}
			else
			{
				gameObject.transform.FindChild("CheckSprite").GetComponent<UISprite>().enabled = false;
			}

		}
		else
		{
			theTime = 0;
		}
	}
}
