/*
 * Prepares the menu scene: loads the current level and volume, may show a rating panel on return,
 * seeds missing inventory counts and caches ads.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;
public class Menu : MonoBehaviour {
	public GameObject ratePanel;
	bool isBack = false;
	float theTime;
	bool showedCB = false;

	void Awake()
	{
		// Only maps 1 and 2 are handled; any other mapID leaves nowLevel as it was.
		if (MyDefine.mapID == 1) {
			MyDefine.nowLevel = PlayerPrefs.GetInt ("blockIDMap1", 1);
		} else if (MyDefine.mapID == 2) {
			MyDefine.nowLevel = PlayerPrefs.GetInt ("blockIDMap2", 1);
		}
		MyDefine.volumn = PlayerPrefs.GetFloat ("Volum", 1.0f);
	}

	void Start () {
		MyDefine.isStoped = false;
		isBack = MyDefine.isBack;
				


		// The panel appears only on return to the menu when showRatePanel is unset or 1.
		if (isBack && PlayerPrefs.GetInt ("showRatePanel", 1)==1) {
			GameObject ins = (GameObject)Instantiate (ratePanel);
			ins.transform.parent = GameObject.Find ("Panel").transform;
			ins.transform.localPosition = new Vector3 (0, 0, 0);
			ins.transform.localScale =  new Vector3  (1, 1, 1);
		} 


		MyDefine.isBackToWelcome = true;
				
		// Reading with a default and writing it back stores the default on first run and leaves
		// saved counts unchanged later.
		PlayerPrefs.SetInt ("M4A1num", PlayerPrefs.GetInt ("M4A1num", 20));
		PlayerPrefs.SetInt ("AW50num", PlayerPrefs.GetInt ("AW50num", 10));
		PlayerPrefs.SetInt ("AS50num", PlayerPrefs.GetInt ("AS50num", 10));
		PlayerPrefs.SetInt ("bombnum", PlayerPrefs.GetInt ("bombnum", 3));
		PlayerPrefs.SetInt ("Medicalnum", PlayerPrefs.GetInt ("Medicalnum", 2));
		PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money", 0));

		// An ad is cached only when none is ready at the default location.
		if(!ChartboostSDK.Chartboost.hasInterstitial(CBLocation.Default))
		{
			ChartboostSDK.Chartboost.cacheInterstitial(CBLocation.Default);
		}
		
		if(!ChartboostSDK.Chartboost.hasMoreApps(CBLocation.Default))
		{
			ChartboostSDK.Chartboost.cacheMoreApps(CBLocation.Default);
		}
		
	}
	
	void Update () {
		if(!showedCB)
		{
			theTime += Time.deltaTime;
			if(theTime > 3.0f)
			{
				showedCB = true;

			}
		}
	}
}
