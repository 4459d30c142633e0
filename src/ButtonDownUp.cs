/*
 * Pages a map's block list in steps of fifteen entries. The shared blocksListID starts on the page
 * holding the saved blockIDMap for the current map. Each click moves it one page, stopping at 2
 * going up and 0 going down. It hides this button at the end, re-enables the opposite one and has
 * that map's MapPanelButtons show the new page. Only maps 1 and 2 respond.
 */
using UnityEngine;

public class ButtonDownUp : MonoBehaviour {

	private int blockIDMap;
	private bool isUp = true;
	public static int blocksListID;
	void Start () {
		gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
		if(gameObject.name == "BPrev"){
			isUp = false;
		}
		blockIDMap = PlayerPrefs.GetInt("blockIDMap"+MyDefine.mapID, 1);
		// Integer division puts ids 1 to 15 on page 0 and 16 to 30 on page 1; for example, 20
		// gives 19/15 = 1.
		blocksListID = Mathf.FloorToInt((blockIDMap-1)/15);
	}
	
	void OnClick(){
		if(isUp){
			if(MyDefine.mapID == 1||MyDefine.mapID == 2){//buttons in map file list
				if(blocksListID == 2){
					return;
				}
				blocksListID++;
				GameObject.Find("BPrev").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
				GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = true;
				if(blocksListID == 2){
					gameObject.transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
					gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("BMap"+MyDefine.mapID).GetComponent<MapPanelButtons>().ShowNextBlockList();//button script
			}else{
				//system file list
			}
		}else{
			if(MyDefine.mapID == 1||MyDefine.mapID == 2){//buttons in map file list
				if(blocksListID == 0){
					return;
				}
				blocksListID--;
				GameObject.Find("BNext").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
				GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = true;
				if(blocksListID == 0){
					gameObject.transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
					gameObject.GetComponent<BoxCollider>().enabled = false;
				}
				GameObject.Find("BMap"+MyDefine.mapID).GetComponent<MapPanelButtons>().ShowLastBlockList();
			}else{
				//system file list
			}
		}
	}
}
