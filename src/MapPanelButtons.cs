/*
 * Drives one map button and the page of level blocks it opens. A click stores the map in
 * MyDefine.mapID and nowLevel, hides the rank buttons and the other map buttons, and shows the
 * chosen map sprite. It then computes which page of 15 levels holds the saved level and sets
 * isShow. Update spawns that page from blocksList once no object named blocksToSelect remains,
 * because Destroy only takes effect after the current Update loop. ShowNextBlockList and
 * ShowLastBlockList change pages the same way, within indices 0 to 2.
 */
using UnityEngine;

public class MapPanelButtons : MonoBehaviour {
    /// <summary>
    /// Block page prefabs, indexed by blocksListID; ShowNextBlockList stops at index 2 and
    /// ShowLastBlockList stops at index 0.
    /// </summary>
    public GameObject[] blocksList;
    /// <summary>
    /// Set to 1, 2 or 3 from the object's name; any other name leaves it at 0.
    /// </summary>
    private int mapID;
    /// <summary>
    /// Index of the wanted page; OnClick also copies it to ButtonDownUp.blocksListID.
    /// </summary>
    private int blocksListID;  
    /// <summary>
    /// Request flag: Update spawns a page and clears it once the old page is gone.
    /// </summary>
    private bool isShow;    

    int blockIDMap = 1;
       /// <summary>
       /// Levels per page, used to turn a saved level number into a page index.
       /// </summary>
       int blocksOneTime = 15;

	// Use this for initialization
	void Start () {
		// The map number comes from the GameObject name, so renaming BMap1, BMap2 or BMap3 in the
		// scene changes which map the button selects.
		if(this.gameObject.name=="BMap1"){
		    mapID=1;
		}else if(this.gameObject.name=="BMap2"){
		    mapID=2;
		}else if(this.gameObject.name=="BMap3"){
		    mapID=3;
		}
       
        // Every map button's Start moves the shared BPrev button to the same spot.
        GameObject.Find("BPrev").transform.localPosition = new Vector3(-192, 0, 0);
        
        if(MyDefine.mapID==mapID){
        }
	}

    void ShowBlocksToSelect()
    {

        // blocksToSelect names the single spawned page; returning early here keeps a second copy
        // from appearing.
        if (GameObject.Find("blocksToSelect") != null)
        {
            return;
        }
        GameObject blocksToShow = GameObject.Instantiate(blocksList[blocksListID]) as GameObject;
        blocksToShow.transform.parent = this.gameObject.transform.parent;
        blocksToShow.transform.localPosition = new Vector3(0, 0, 0);
        blocksToShow.transform.localScale = new Vector3(1, 1, 1);
        // The fixed name lets this class and MenuSceneButtons.BackOperation find and destroy the
        // page later.
        blocksToShow.name = "blocksToSelect";
        
    }

    public void ShowNextBlockList()
    {
        // On the last page the call does nothing.
        if (blocksListID == 2)
        {
            return;
        }
        // This only schedules the old page for destruction; Update spawns the new page after it is
        // actually gone.
        GameObject.Destroy(GameObject.Find("blocksToSelect"));
        blocksListID++;
        isShow = true;
    }

    public void ShowLastBlockList()
    {
        if (blocksListID == 0)
        {
            return;
        }
        // On page 0 the call returns above, so the index never goes below 0.
        GameObject.Destroy(GameObject.Find("blocksToSelect"));
        blocksListID--;
        isShow = true;
    }

	// Update is called once per frame
	void Update () {
        // Waiting until Find returns null keeps the early return in ShowBlocksToSelect from seeing
        // the old page that Destroy has not yet removed.
        if(isShow==true&&GameObject.Find("blocksToSelect")==null){
            isShow=false;
            ShowBlocksToSelect();
        }
	}

    void OnClick()
    {
        // The choice is kept in the shared MyDefine; MenuSceneButtons.OnClick reads it to choose
        // which scene Play loads.
        MyDefine.mapID = mapID;

        GameObject.Find("BNext").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
        GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("BPrev").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
        GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = true;

        GameObject.Find("BCityRank").transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
        GameObject.Find("BCityRank").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("BCityRank").transform.FindChild("cityScore").GetComponent<UILabel>().enabled = false;

        GameObject.Find("BMilitaryBaseRank").transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
        GameObject.Find("BMilitaryBaseRank").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("BMilitaryBaseRank").transform.FindChild("baseScore").GetComponent<UILabel>().enabled = false;

        GameObject.Find("BPierRank").transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
        GameObject.Find("BPierRank").GetComponent<BoxCollider>().enabled = false;
        GameObject.Find("BPierRank").transform.FindChild("pierScore").GetComponent<UILabel>().enabled = false;

        // Hides this button and turns off its collider, so the selected map cannot be clicked
        // again until BackOperation restores it.
        this.gameObject.transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
        this.gameObject.GetComponent<BoxCollider>().enabled = false;

		this.gameObject.GetComponent<BoxCollider>().enabled=false;
		
		// Each branch hides the two other map buttons and shows only the sprite of the chosen map.
		if(mapID==2){
		    GameObject.Find("BMap1").transform.FindChild("Background").GetComponent<UISprite>().enabled=false;
			GameObject.Find("BMap1").GetComponent<BoxCollider>().enabled=false;
		   	 GameObject.Find("BMap3").transform.FindChild("Background").GetComponent<UISprite>().enabled=false;
			 GameObject.Find("BMap3").GetComponent<BoxCollider>().enabled=false;
		    
            GameObject.Find("map1").GetComponent<UISprite>().enabled=false;
            GameObject.Find("map3").GetComponent<UISprite>().enabled=false;
            GameObject.Find("map2").GetComponent<UISprite>().enabled=true;
		}else if(mapID==1){
             GameObject.Find("BMap2").transform.FindChild("Background").GetComponent<UISprite>().enabled=false;
			GameObject.Find("BMap2").GetComponent<BoxCollider>().enabled=false;
		    GameObject.Find("BMap3").transform.FindChild("Background").GetComponent<UISprite>().enabled=false;
			GameObject.Find("BMap3").GetComponent<BoxCollider>().enabled=false;
		    
		    GameObject.Find("map2").GetComponent<UISprite>().enabled=false;
            GameObject.Find("map3").GetComponent<UISprite>().enabled=false;
            GameObject.Find("map1").GetComponent<UISprite>().enabled=true;
		}else if(mapID==3){
		    GameObject.Find("BMap2").transform.FindChild("Background").GetComponent<UISprite>().enabled=false;
			GameObject.Find("BMap2").GetComponent<BoxCollider>().enabled=false;
		    GameObject.Find("BMap1").transform.FindChild("Background").GetComponent<UISprite>().enabled=false;
			GameObject.Find("BMap1").GetComponent<BoxCollider>().enabled=false;
		    
		    GameObject.Find("map2").GetComponent<UISprite>().enabled=false;
		    GameObject.Find("map1").GetComponent<UISprite>().enabled=false;
            GameObject.Find("map3").GetComponent<UISprite>().enabled=true;
		}
		
		if((mapID==1||mapID==2||mapID==3)){
		    // The saved level is stored per map under blockIDMap followed by the map number, with
		    // a default of 1.
		    MyDefine.nowLevel = PlayerPrefs.GetInt("blockIDMap" + mapID, 1);      
            blockIDMap = PlayerPrefs.GetInt("blockIDMap" + mapID, 1);
		    
              // Integer division puts levels 1 to 15 on page 0, 16 to 30 on page 1 and 31 to 45 on
              // page 2; for example, level 17 gives (17-1)/15 = 1.
              blocksListID=(blockIDMap-1)/blocksOneTime;
             ButtonDownUp.blocksListID=blocksListID;
             // Any open page is destroyed first, and isShow then lets Update spawn the new page
             // once the old one is gone.
             if(GameObject.Find("blocksToSelect")!=null){
                 GameObject.Destroy(GameObject.Find("blocksToSelect"));
             }
             isShow = true;
             MyDefine.isMapBlocksShowed = true;

             // Page 0 hides BPrev, page 2 hides BNext, and any other index shows both buttons.
             if (blocksListID == 0)
             {
                 GameObject.Find("BNext").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
                 GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = true;

                 GameObject.Find("BPrev").transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
                 GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = false;

             }
             else if (blocksListID == 2)
             {
                 GameObject.Find("BPrev").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
                 GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = true;

                 GameObject.Find("BNext").transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
                 GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = false;
             }else{
                 GameObject.Find("BNext").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
                 GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = true;

                 GameObject.Find("BPrev").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
                 GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = true; 
             }
                    
		}else if(mapID==0){
	        // When the name was not recognised, a click only removes any open page.
	        GameObject.Destroy(GameObject.Find("blocksToSelect"));
		}
	}
}
