/*
 * Handles the main menu buttons. Start maps the object's name to an id, finds the DealButtons on
 * BackGround, and highlights BMap when the menu opens on panel 0. Clicks are dropped while a panel
 * slides. Id 5 plays, id 4 goes back, and ids 0 to 3 swap the highlight sprites and ask
 * DealButtons to slide to panel id. The back button also reacts to Escape or Home.
 */
using UnityEngine;

public class MenuSceneButtons : MonoBehaviour {
	/// <summary>
	/// Panel index for DealButtons.SetID; 4 and 5 are handled without a slide, and a name not
	/// listed in Start leaves id at 0, the same as BMap.
	/// </summary>
	private int id;
    private DealButtons db;
    #region 20140109
    /// <summary>
    /// Optional object activated just before a map scene loads; if it is null, that step is
    /// skipped.
    /// </summary>
    public GameObject loading;
    #endregion

	// Use this for initialization
	void Start () {
		if(this.gameObject.name=="BBack"){
             id=4;
        }else if(this.gameObject.name=="BNewGame"){
             id=3;
        }else if(this.gameObject.name=="BMap"){
             id=0;
        }else if(this.gameObject.name=="BPlay"){
             id=5;
        }else if(this.gameObject.name=="BSetting"){
             id=1;
        }else if(this.gameObject.name=="BShop"){
             id=2;
        }

        db=GameObject.Find("BackGround").GetComponent<DealButtons>();

        //判断显示选中
        if (MyDefine.panelID == 0)
        {
            if (id == 0)
            {
                this.gameObject.transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_19";
            }
        }
        else if (MyDefine.panelID == 1)
        {
        }

        this.gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
	}
	
	// Update is called once per frame
	void Update () {
        // Only the back button (id 4) polls the keys.
        if (id != 4)
        {//非返回按钮不检测
        }
        else
        {
            if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Home))
            {
                BackOperation();
            }
        }
	}

    void BackOperation()
    {
        // With a block page open, back closes it and undoes what MapPanelButtons.OnClick set up:
        // BNext and BPrev are hidden, and the rank buttons, their scores and all three map buttons
        // return. Every map sprite is hidden.
        if (MyDefine.isMapBlocksShowed == true)
        {
            if (GameObject.Find("blocksToSelect") != null)
            {
                GameObject.Destroy(GameObject.Find("blocksToSelect"));
            }
   
            GameObject.Find("BNext").transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
            GameObject.Find("BNext").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("BPrev").transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
            GameObject.Find("BPrev").GetComponent<BoxCollider>().enabled = false;

            GameObject.Find("BCityRank").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BCityRank").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("BCityRank").transform.FindChild("cityScore").GetComponent<UILabel>().enabled = true;

            GameObject.Find("BMilitaryBaseRank").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BMilitaryBaseRank").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("BMilitaryBaseRank").transform.FindChild("baseScore").GetComponent<UILabel>().enabled = true;

            GameObject.Find("BPierRank").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BPierRank").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("BPierRank").transform.FindChild("pierScore").GetComponent<UILabel>().enabled = true;

            GameObject.Find("BMap1").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BMap1").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("BMap2").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BMap2").GetComponent<BoxCollider>().enabled = true;
            GameObject.Find("BMap3").transform.FindChild("Background").GetComponent<UISprite>().enabled = true;
            GameObject.Find("BMap3").GetComponent<BoxCollider>().enabled = true;

            GameObject.Find("map1").GetComponent<UISprite>().enabled = false;
            GameObject.Find("map2").GetComponent<UISprite>().enabled = false;
            GameObject.Find("map3").GetComponent<UISprite>().enabled = false;
            // Clearing the flag makes the next back press leave the menu instead.
            MyDefine.isMapBlocksShowed = false;
        }
        else
        {
            // With no page open, back sets MyDefine.isBackToWelcome and loads the SniperWelcome
            // scene.
            MyDefine.isBackToWelcome = true;
            Application.LoadLevel("SniperWelcome");
        }
	
	}

    void OnClick()
    {


		// This matches the guard in DealButtons.SetID and also blocks Play and Back in the middle
		// of a slide.
		if(MyDefine.menuPanelIsMoving==true)
			return;

        this.gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;

             if(id==5){
                 // A nowLevel of 0 sends the player to the map panel to choose a map instead of
                 // loading a scene; MapPanelButtons.OnClick sets nowLevel from PlayerPrefs with a
                 // default of 1.
                 if(MyDefine.nowLevel==0){
                     db.SetID(0);
                     return;
                 }else{
                        // mapID 1, 2 and 3 load base, City and MaTou; any other mapID loads
                        // nothing and the click just returns.
                        if(MyDefine.mapID==1){
                            if(loading!=null){loading.gameObject.SetActive(true);}
                            Application.LoadLevel("base");
                        }else if(MyDefine.mapID==2){
                            if(loading!=null){loading.gameObject.SetActive(true);}
                            Application.LoadLevel("City");
                        }else if(MyDefine.mapID==3){
                            if(loading!=null){loading.gameObject.SetActive(true);}
                            Application.LoadLevel("MaTou");
                        }    
                 }
                 return;
             }else if (id == 4)
             {
                 BackOperation();
                 return;
             }else if(id == 1 || id == 2 ||id == 3)
             {
                 // Moving to Setting, Shop or NewGame clears the flag, so a later back press
                 // leaves the menu instead of running the block page restore.
                 MyDefine.isMapBlocksShowed = false;
             }

             //点击后界面

             if(id==0){
                 GameObject.Find("BNewGame").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_11";
                 GameObject.Find("BMap").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_19";
                 GameObject.Find("BShop").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_09";
             }else if(id==1){
                 GameObject.Find("BNewGame").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_11";
                 GameObject.Find("BMap").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_07";
                 GameObject.Find("BShop").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_09";
             }else if(id==2){
                 GameObject.Find("BNewGame").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_11";
                 GameObject.Find("BMap").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_07";
                 GameObject.Find("BShop").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_20";
             }else if(id==3){
                 GameObject.Find("BNewGame").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_21";
                 GameObject.Find("BMap").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_07";
                 GameObject.Find("BShop").transform.FindChild("Background").GetComponent<UISprite>().spriteName = "SniperUI_09";
             }
        // SetID ignores the panel already shown, so clicking the current button again only
        // reapplies the sprites.
        db.SetID(id);      
    }
}
