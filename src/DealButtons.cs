/*
 * Slides between menu panel prefabs. Start instantiates the prefab chosen by MyDefine.panelID
 * under the object named Panel. SetID spawns the requested prefab at x 800, and Update then moves
 * both panels left until the new one reaches x 0, destroys the old one and makes the new one
 * current. isComplete and the shared MyDefine.menuPanelIsMoving flag mark a slide in progress.
 */
using UnityEngine;

public class DealButtons : MonoBehaviour {
	private int id;
    public GameObject[] panels;

    private GameObject nowPanel;
    private GameObject newPanel;
    private Transform nowPanelTransform;
    private Transform newPanelTransform;
	private bool isStart;
	private int speed=40;
	private bool isComplete=true;
	
	public void SetID(int theID){
	    // Requests made during a slide, or for the panel already shown, are dropped, so only one
	    // slide can run at a time.
	    if(isComplete==false)
	        return;
	    
	    if(theID==id)
	        return;
         
         id=theID;       
        newPanel=GameObject.Instantiate(panels[id])as GameObject;
        newPanelTransform=newPanel.transform;
        newPanelTransform.parent=GameObject.Find("Panel").transform;
        newPanelTransform.localPosition=new Vector3(800,0,-0.5f);
        newPanelTransform.localScale=new Vector3(1,1,1);
        
        isStart=true;
		
		MyDefine.menuPanelIsMoving=true;
		isComplete=false;
	}

    // Use this for initialization
	void Start () {
        id = MyDefine.panelID;
		nowPanel=GameObject.Instantiate(panels[id])as GameObject;
        nowPanel.transform.parent=GameObject.Find("Panel").transform;
        nowPanel.transform.localPosition=new Vector3(0,0,-0.5f);
        nowPanel.transform.localScale=new Vector3(1,1,1);
        
        nowPanelTransform=nowPanel.transform;
	}
	
	// Update is called once per frame
	void Update () {
	    if(isStart==true){
	        // At 40 units per frame, the new panel travels from 800 to 0 in exactly 20 frames; the
	        // step is per frame, not per second.
	        if(newPanelTransform.localPosition.x>0){
	            newPanelTransform.localPosition=new Vector3(newPanelTransform.localPosition.x-speed,0,-0.5f);
	            nowPanelTransform.localPosition=new Vector3(nowPanelTransform.localPosition.x-speed,0,-0.5f);
	        }else{
	            GameObject.Destroy(nowPanel);
	            nowPanel=newPanel;
	            nowPanelTransform=nowPanel.transform;
	            isComplete=true;
	            isStart=false;
	            MyDefine.menuPanelIsMoving=false;
	        }
	    }
	}
}
