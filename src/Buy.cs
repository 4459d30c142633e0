/*
 * Shop buttons that spend stored money on an extra life or on reserve rounds for one of four guns.
 * Start picks id, price and amount from the object's name, finds the gun's AmmoDisplayMy by tag
 * and shows its reserve in the sibling remainNUM label. Guns locked in the gunType bits get a
 * disabled collider and a black background. OnClick deducts the price from PlayerPrefs money,
 * updates the money label, then grants the item.
 */
using UnityEngine;

public class Buy : MonoBehaviour {
	
	private int id;
	private int price;
	private int num;
	
	
	private int money;
	private UILabel moneyLabel;
	private AmmoDisplayMy ammodisplaymy;
	
	private bool canbuy = true;
	
	
	void Start () {
		gameObject.GetComponent<UIButtonSound>().volume = MyDefine.volumn;
		if(gameObject.name == "BuyLife"){
			id = 0;
			price = 2000;
			num = 100;
			gameObject.transform.parent.FindChild("remainNUM").GetComponent<UILabel>().text = Level.theLevel.addLifeNum + string.Empty;
		}else if(gameObject.name == "BuyBullet1"){
			id = 1;
			price = 500;
			num = 20;
			ammodisplaymy = GameObject.FindGameObjectWithTag("M1911").GetComponent<AmmoDisplayMy>();
			gameObject.transform.parent.FindChild("remainNUM").GetComponent<UILabel>().text = ammodisplaymy.GetClips() + string.Empty;
		}else if(gameObject.name == "BuyBullet2"){
			// gunType is a bit mask: bit 0 unlocks BuyBullet2, bit 1 unlocks BuyBullet3 and bit 2
			// unlocks BuyBullet4. For example, a stored 5 (binary 101) unlocks 2 and 4 but not 3.
			if((PlayerPrefs.GetInt("gunType", 0) & 0x1) == 0){//Check gun auth
				canbuy = false;
			}
			if(canbuy){
				id = 2;
				price = 800;
				num = 20;
				ammodisplaymy = GameObject.FindGameObjectWithTag("FAL").GetComponent<AmmoDisplayMy>();
				gameObject.transform.parent.FindChild("remainNUM").GetComponent<UILabel>().text = ammodisplaymy.GetClips() + string.Empty;
			}else{
				gameObject.GetComponent<BoxCollider>().enabled = false;
				gameObject.transform.FindChild("Background").GetComponent<UISprite>().color = Color.black;
			}
		}else if(gameObject.name == "BuyBullet3"){
			if((PlayerPrefs.GetInt("gunType", 0) >> 1 & 0x1) == 0){//Check gun auth
				canbuy = false;
			}
			if(canbuy){
				id = 3;
				price = 1200;
				num = 4;
				ammodisplaymy = GameObject.FindGameObjectWithTag("MAS").GetComponent<AmmoDisplayMy>();
				gameObject.transform.parent.FindChild("remainNUM").GetComponent<UILabel>().text = ammodisplaymy.GetClips() + string.Empty;
			}else{
				gameObject.GetComponent<BoxCollider>().enabled = false;
				gameObject.transform.FindChild("Background").GetComponent<UISprite>().color = Color.black;
			}
		}else if(gameObject.name == "BuyBullet4"){
			if((PlayerPrefs.GetInt("gunType", 0) >> 2 & 0x1) == 0){//Check gun auth
				canbuy = false;
			}
			if(canbuy){
				id = 4;
				price = 1500;
				num = 4;
				ammodisplaymy = GameObject.FindGameObjectWithTag("SPAS").GetComponent<AmmoDisplayMy>();
				gameObject.transform.parent.FindChild("remainNUM").GetComponent<UILabel>().text = ammodisplaymy.GetClips() + string.Empty;
			}else{
				gameObject.GetComponent<BoxCollider>().enabled = false;
				gameObject.transform.FindChild("Background").GetComponent<UISprite>().color = Color.black;
			}
		}
		// The money label is a child of this button's grandparent.
		moneyLabel = gameObject.transform.parent.parent.FindChild("money").GetComponent<UILabel>();//Get now money
		
	}
	
	void OnClick(){
	
		if(!canbuy){
			return;
		}
		// Money is re-read on each click, so spending by other buttons counts. With 1000 stored
		// and price 800, the first click leaves 200 and a second click is refused.
		money = PlayerPrefs.GetInt("money",0);
		if(money < price)
		{
			return;
		}
		PlayerPrefs.SetInt ( "money",money-price);
		moneyLabel.text = string.Empty + (money-price);
		
		// Each id grants a fixed amount: one life for id 0, 20 rounds for ids 1 and 2, and 4
		// rounds for ids 3 and 4. The remaining-count label is then refreshed.
		if(id == 0){
			Level.theLevel.AddLifeNum(1);
			gameObject.transform.parent.FindChild("remainNUM").GetComponent<UILabel>().text = string.Empty + Level.theLevel.addLifeNum;
		}else if(id == 1){
			ammodisplaymy.AddClips(20);
			gameObject.transform.parent.FindChild("remainNUM").GetComponent<UILabel>().text = ammodisplaymy.GetClips() + string.Empty;
		}else if(id == 2){
			ammodisplaymy.AddClips(20);
			gameObject.transform.parent.FindChild("remainNUM").GetComponent<UILabel>().text = ammodisplaymy.GetClips() + string.Empty;
		}else if(id == 3){
			ammodisplaymy.AddClips(4);
			gameObject.transform.parent.FindChild("remainNUM").GetComponent<UILabel>().text = ammodisplaymy.GetClips() + string.Empty;
		}else if(id == 4){
			ammodisplaymy.AddClips(4);
			gameObject.transform.parent.FindChild("remainNUM").GetComponent<UILabel>().text = ammodisplaymy.GetClips() + string.Empty;
		}
	}
}
