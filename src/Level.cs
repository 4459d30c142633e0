/*
 * Runs a single level: it places the player, spawns enemies in timed stages, keeps the countdown,
 * life and score, and decides between win and failure. Awake sets Time.timeScale to 0 and Start
 * sets it back to 1, so nothing advances until both have run. Each Update calls GenerateEnemy
 * until noEnemyNow is set. Other scripts report kills through dieAEnemy, and the level is passed
 * once every spawned enemy is gone and no more stages remain. Other scripts reach the instance
 * through the static theLevel, and scores, unlocks and medical kits are stored in PlayerPrefs.
 */
using UnityEngine;
public class Level : MonoBehaviour
{
	public GameObject[] enemyFloor;
	public GameObject[] enemyWall;
	int enemyFloorNum;
	int enemyWallNum;
	public Transform[] EnemyBornPosesFloor;
	public Transform[] EnemyBornPosesWall;
	/// <summary>
	/// One flag per wall spawn point; true while a wall enemy occupies that point, set by
	/// generateAWallEnemy and cleared by dieAEnemy.
	/// </summary>
	bool[] hasAEnemy;
	int enemyBornPosFloorNum;
	int enemyBornPosWallNum;
	float beginTime;
	bool isOk;
	/// <summary>
	/// Each isXTwo flag marks a spawn stage in GenerateEnemy as already done, so that stage fires
	/// at most once per level.
	/// </summary>
	bool isFirstTwo;
	bool isSecondTwo;
	bool isThirdTwo;
	bool isFourthTwo;
	bool isFifthTwo;
	bool isSixTwo;
	bool isSevenTwo;
	bool isEightTwo;
	bool isNighTwo;
	bool isTenTwo;
	/// <summary>
	/// The whole second currently shown on the timer label. It runs one behind theTimeLeft so the
	/// label changes when the float countdown crosses it; after a win it is drained into the score.
	/// </summary>
	int labelTime;
	/// <summary>
	/// Countdown in seconds, lowered by Time.deltaTime; reaching 0 forces a failure.
	/// </summary>
	float theTimeLeft;
	public UILabel theTimeLabel;
	bool timeUp;
	public UILabel levelLabel;
	public GameObject failPanel;
	public static UILabel theScoreLabel;
	bool saveTheLevelScore;
	public UISlider theSlider;
	public UISlider enemyLifeBar;
	Camera theCamera;
	Vector3 labelPosNGUI = Vector3.zero;
	Vector3 pos = Vector3.zero;
	/// <summary>
	/// Scale factors from real screen pixels to the 800x480 layout used for the UI, e.g. on a
	/// 1600-pixel-wide screen screenWidthR is 0.5.
	/// </summary>
	float screenWidthR;
	float screenHeightR;
	/// <summary>
	/// True while the enemy life bar is shown; Update clears it 0.5 seconds after SetEnemyLifeBar.
	/// </summary>
	bool isShow;
	float showOldTime;
	/// <summary>
	/// Life value the enemy bar moves to 0.1 seconds after a hit, so the drop is visible.
	/// </summary>
	float newLife;
	Transform theEnemyTransform;
	/// <summary>
	/// Most recent Level instance, assigned in Awake for other scripts to call into.
	/// </summary>
	public static Level theLevel;
	public bool isLevelUp;
	float timeCounter;
	int nowLevel;
	int mapID;
	public GameObject player;
	public  int headShootNum;
	public  int usalKillNum; 
	public int secondsLeft;
	public  int lifeLeft = 100; // [0-100]
	public  int enemyNumTotalNow;
	public int enemyNumWallNow;
	public int enemyNumFloorNow;
	/// <summary>
	/// Seconds per tick when leftover time is converted to score after a win: every 0.04 s one
	/// second becomes 10 points.
	/// </summary>
	float secondToScoreTime = 0.04f;
	int scorePerSecond = 10;
	/// <summary>
	/// Wall enemies spawned so far this level; compared against the per-level cap in GenerateEnemy.
	/// </summary>
	int wallEnemyGeneratedNum;
	/// <summary>
	/// Elapsed seconds after which the next wall enemy may appear; it grows by 5 after each spawn,
	/// giving 5, 10, 15 and so on.
	/// </summary>
	int GenerateAWallEnemyTime = 5;
	public GameObject winPanel;
	public GameObject headShootSprite;
	public AudioClip failSound;
	public AudioClip winSound;
	public AudioClip[] theRandomSound;
	public AudioClip headHitSound;
	float playRandomSoundTime;
	public GameObject guide;
	public bool guideOk = true;
	int wave =0;
	public GameObject buyPanel;
	public int addLifeNum;
	Transform playerTransform;
	public UILabel addLifeNumLabel;
	/// <summary>
	/// Set when the final spawn stage for this level has run; after that no more enemies are
	/// generated and the level can be passed.
	/// </summary>
	bool noEnemyNow;
	bool isGameOver;
	public InputItem theInput;
	/// <summary>
	/// Static so it can be read without a reference; reset in Awake so each level starts at zero.
	/// </summary>
	public static int scoreInThisLevel = 0;
	void Awake()
	{
		nowLevel = MyDefine.nowLevel;
		theLevel = this;
		
		MyDefine.isFightStart = false;
		
		scoreInThisLevel = 0;
		MyDefine.isStoped = false;
		// Time is frozen until Start restores timeScale to 1.
		Time.timeScale = 0;
		
		
		player = GameObject.FindGameObjectWithTag("Player");
		
		playerTransform = player.transform;
		
		if(MyDefine.mapID == 2)
		{
			// On map 2, every fourth level uses one fixed start point; other levels pick one of
			// two facings at the same spot.
			if(nowLevel % 4 == 0)
			{
				playerTransform.localPosition = new Vector3(-16.261f, 13.17f, -7.16f);
				playerTransform.rotation = Quaternion.Euler(new Vector3(14.75f, 88.56f, 0.0f));
			}
			else 
			{
				// Random.Range with ints excludes the upper bound, so this yields 0 or 1 with
				// equal chance.
				if(Random.Range(0,2) == 0)
				{
					playerTransform.localPosition = new Vector3(-12.007f, 8.26f, 4.6f);
					playerTransform.rotation = Quaternion.Euler(new Vector3(13.9f, 82.6f, 358.7f));
				}
				else 
				{
					playerTransform.localPosition = new Vector3(-12.007f, 8.26f, 4.6f);
					playerTransform.rotation = Quaternion.Euler(new Vector3(13.24f, 106.7f, 4.45f));
				}
				
			}
		}
		else if (MyDefine.mapID == 1)
		{
			if (Random.Range(0, 2) == 0)
			{
				playerTransform.localPosition = new Vector3(5f, 5f, -28f);
				playerTransform.rotation = Quaternion.Euler(new Vector3(13.12f, -27.7f, -6.8f));
			}
			else
			{
				playerTransform.localPosition = new Vector3(0f, 5f, -28f);
				playerTransform.rotation = Quaternion.Euler(new Vector3(-9.508072f, 442.7762f, 353.5867f));
			}
		}
		else if (MyDefine.mapID == 3)
		{
			if (Random.Range(0, 2) == 1)
			{
				playerTransform.localPosition = new Vector3(-26.428f, 1.17f, -3.384f);
				playerTransform.rotation = Quaternion.Euler(new Vector3(0, 82.77f, 0));
			}
			else
			{
				// This start point begins the fight immediately by telling every object tagged
				// AEnemy to run FightStart.
				playerTransform.localPosition = new Vector3(-27.97f, 1.17f, 2.46f);
				playerTransform.rotation = Quaternion.Euler(new Vector3(0, 82.77f, 0));
				MyDefine.isFightStart = true;
				GameObject[] ringEnemies = GameObject.FindGameObjectsWithTag("AEnemy");
				for(int i = 0; i < ringEnemies.Length; i++)
				{
					ringEnemies[i].BroadcastMessage ("FightStart", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
		if(GameObject.FindGameObjectWithTag("Music") != null)
		{
			// An object tagged Music is removed on entering a level and the flag records that
			// scene music is off.
			Destroy(GameObject.FindGameObjectWithTag("Music"));
			MyDefine.sceneMusicOn = false;
		}
		// The guide appears only on level 1 while the showGuide preference is 1, which is also its
		// default; guideOk stays false until something else sets it, which holds back spawning and
		// the timer.
		if(nowLevel == 1 && (PlayerPrefs.GetInt("showGuide",1) == 1) ) 
		{
			guideOk = false;
			GameObject ins = (GameObject)Instantiate(guide);
			ins.transform.parent = GameObject.Find("Panel").transform;
			ins.transform.localPosition = new Vector3(0f,0f,0f); 
			ins.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		}
	}
	// Use this for initialization
	void Start ()
	{
		enemyFloorNum = enemyFloor.Length;
		enemyWallNum = enemyWall.Length;
		enemyBornPosFloorNum = EnemyBornPosesFloor.Length;
		enemyBornPosWallNum = EnemyBornPosesWall.Length;
		// Wall slots start empty; a new bool array already holds false, and the loop makes it
		// explicit.
		hasAEnemy = new bool[enemyBornPosWallNum];
		for(int i = 0; i < enemyBornPosWallNum; i++)
		{
			hasAEnemy[i] = false;
		}
		mapID = MyDefine.mapID;
		audio.volume = MyDefine.volumn;
		GameObject.FindGameObjectWithTag("Player").BroadcastMessage ("SetVolum", MyDefine.volumn, SendMessageOptions.DontRequireReceiver);
		beginTime = Time.time;
		levelLabel.text = "L" + nowLevel;
		theCamera = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera>();
		// Dividing the layout size by the screen size maps screen points to UI units in
		// SetEnemyLifeBar and Update.
		screenWidthR = 800f / Screen.width;
		screenHeightR = 480f / Screen.height;
		enemyLifeBar.transform.FindChild ("Foreground").GetComponent <UISprite>().enabled = false;
		theScoreLabel = GameObject.Find ("Score").GetComponent <UILabel>();
		if(mapID == 1)
		{
			labelTime = 90;
			theTimeLeft = 90;
		}
		else if(mapID == 2)
		{
			labelTime = 90;
			theTimeLeft = 90;
		}
		else if(mapID == 3)
		{
			labelTime = 60;
			theTimeLeft = 60;
		}else if(mapID == 4)
		{
		}
		// The starting time is shown and labelTime then drops by one, so e.g. 90 is displayed
		// until theTimeLeft falls below 89.
		theTimeLabel.text = "" + labelTime;
		labelTime--;
		MyDefine.isBack = true;
		// The number of medical kits is read from PlayerPrefs and cached in addLifeNum.
		addLifeNum = PlayerPrefs.GetInt ("Medicalnum",0);
		MyDefine.isMapBlocksShowed = false;
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(timeUp || isGameOver)
		{
			return;
		}
		// The ambient clip plays every five seconds, including while the guide is open, because
		// this runs before the guideOk check.
		playRandomSoundTime += Time.deltaTime; 
		if(playRandomSoundTime > 5)
		{
			audio.volume = MyDefine.volumn;
			// The int Range gives an index from 0 to 3, so only the first four clips of
			// theRandomSound are used.
			audio.PlayOneShot(theRandomSound[Random.Range(0, 4)]);
			playRandomSoundTime = 0;
		}
		if(guideOk == false ||isGameOver)
		{
			return;
		}
		if(noEnemyNow == false)
		{
			GenerateEnemy();
		}
		if(isLevelUp == true)
		{
            theInput.up = false;
            theInput.down = false;
            theInput.got = false;
			if(saveTheLevelScore == false)
			{
				saveTheLevelScore = true;
				// Win score is the level score plus 10 per remaining second plus 5 per life point,
				// e.g. 500 + 30*10 + 80*5 = 1200.
				int theAddScore = scoreInThisLevel + labelTime * scorePerSecond +lifeLeft * 5;
				secondsLeft = labelTime;
				GameObject.FindGameObjectWithTag("Ad").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
				GameObject ins = (GameObject)Instantiate(winPanel);
				ins.transform.parent = GameObject.Find("Panel").transform;
				ins.transform.localPosition = Vector3.zero; 
				ins.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
				audio.volume = MyDefine.volumn;
				audio.PlayOneShot(winSound);
				// Only a better result replaces the stored best score for this level, and the map
				// total rises by the difference, e.g. stored 900 and new 1200 add 300 to the
				// total.
				if(mapID == 1)
				{
					int t = PlayerPrefs.GetInt ("score" + nowLevel,0);
					if(t < theAddScore)
					{
						PlayerPrefs.SetInt("score" + nowLevel, theAddScore);
						PlayerPrefs.SetInt("total1", PlayerPrefs.GetInt("total1", 0) + theAddScore - t);
					}
				}
				else if(mapID == 2)
				{
					int t = PlayerPrefs.GetInt ("scoreMapTwo" + nowLevel,0);
					if(t < theAddScore)
					{
						PlayerPrefs.SetInt("scoreMapTwo" + nowLevel, theAddScore);
						PlayerPrefs.SetInt ("total2", PlayerPrefs.GetInt("total2", 0) + theAddScore - t);
					}
				}
				else if(mapID == 3)
				{
					int t = PlayerPrefs.GetInt ("scoreMapThree" + nowLevel,0);
					if(t < theAddScore)
					{
						PlayerPrefs.SetInt("scoreMapThree" + nowLevel, theAddScore);
						PlayerPrefs.SetInt ("total3", PlayerPrefs.GetInt("total3", 0) + theAddScore - t);
					}
				}
			}
			// After a win the remaining seconds count down on the label one tick at a time, each
			// adding 10 to the displayed score, e.g. 30 seconds left gives 31 ticks (30 through 0)
			// in about 1.24 seconds.
			if(labelTime >= 0)
			{
				timeCounter += Time.deltaTime; 
				if(timeCounter >= secondToScoreTime)
				{
					timeCounter = 0;
					theTimeLabel.text = ""+ labelTime--;
					scoreInThisLevel += scorePerSecond;
					theScoreLabel.text = "" + scoreInThisLevel;
				}
			}
		}
		else if(mapID == 1 || mapID == 2 || mapID == 3)
		{
			theTimeLeft -= Time.deltaTime;
			// The label moves on only when the float countdown passes the whole second shown, so
			// it shows 89 from 89.0 down to 88.0.
			if(theTimeLeft < labelTime)
			{
				theTimeLabel.text = "" + labelTime--;
			}
			if(theTimeLeft <= 0 && timeUp == false)
			{
                timeUp = true;
                // Running out of time is handled as fatal damage to the player, which leads on to
                // the failure path.
                GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHealth>().ApplyDamage(1000);
			}
		}
		//敌人血量 显示；
		if(isShow)
		{
			showOldTime += Time.deltaTime;
			pos = theEnemyTransform.position;
			labelPosNGUI = theCamera.WorldToScreenPoint(pos);
			// The screen point is scaled to 800x480 and shifted so the screen centre maps to UI
			// origin, e.g. x = 800 on a 1600-wide screen gives -400 + 400 = 0.
			labelPosNGUI.x = -400f + labelPosNGUI.x * screenWidthR;
			labelPosNGUI.y = -240f + labelPosNGUI.y * screenHeightR;
			enemyLifeBar.transform.localPosition = labelPosNGUI;
			if(showOldTime > 0.1f)
			{
				enemyLifeBar.sliderValue = newLife;
			}
			if(showOldTime > 0.5f)
			{
				isShow = false;
				enemyLifeBar.transform.FindChild ("Background").GetComponent <UISprite>().enabled = false;
				enemyLifeBar.transform.FindChild ("Foreground").GetComponent <UISprite>().enabled = false;
			}
		}
	}
	/// <summary>
	/// Runs each frame until noEnemyNow is set. On each map, stages fire in order once enough time
	/// has passed since Start and the live count is low enough, and each level stops at the stage
	/// matching its difficulty. For example, level 4 on map 1 gets 4 enemies at once, then 1 more
	/// after 8 seconds if fewer than 4 are alive, and then stops because it is below 6.
	/// </summary>
	void GenerateEnemy()
	{
		if(mapID == 1)
		{
			if(isFirstTwo == false)
			{
				isFirstTwo = true;
				// The opening stage spawns four floor enemies at once and hides the enemy life
				// bar.
				generateNFloorEnemy(4);
				enemyLifeBar.transform.FindChild ("Foreground").GetComponent <UISprite>().enabled = false;
				if(nowLevel < 3)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isSecondTwo == false && (Time.time - beginTime) > 8f && enemyNumTotalNow < 4)
			{
				isSecondTwo = true;
				if(nowLevel < 15)
				{
					generateNFloorEnemy(1);
				}
				else if(nowLevel < 30)
				{
					generateNFloorEnemy(2);
				}
				else 
				{
					generateNFloorEnemy(3);
				}
				if(nowLevel < 6)
				{
					noEnemyNow = true;
					return;
				}
			}
			
			if(isThirdTwo == false && (Time.time - beginTime) > 18f && enemyNumTotalNow < 5)
			{
				isThirdTwo = true;
				if(nowLevel < 10)
				{
					generateNFloorEnemy(1);
				}
				else if(nowLevel < 30)
				{
					generateNFloorEnemy(2);
				}
				else 
				{
					generateNFloorEnemy(3);
				}
				if(nowLevel < 15)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isFourthTwo == false && (Time.time - beginTime) > 23f && enemyNumTotalNow < 6)
			{
				isFourthTwo = true;
				if(nowLevel < 20)
				{
					generateNFloorEnemy(1);
				}
				else if(nowLevel < 35)
				{
					generateNFloorEnemy(1);
				}else 
				{
					generateNFloorEnemy(1);
				}
				if(nowLevel < 25)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isFifthTwo == false && (Time.time - beginTime) > 27f && enemyNumTotalNow < 6)
			{
				isFifthTwo = true;
				if(nowLevel < 20)
				{
					generateNFloorEnemy(1);
				}
				else if(nowLevel < 35)
				{
					generateNFloorEnemy(1);
				}else 
				{
					generateNFloorEnemy(1);
				}
				if(nowLevel < 40)
				{
					noEnemyNow = true;
					return;
				}
			}
			// The sixth stage on map 1 has no live-count condition and always ends spawning.
			if(isSixTwo == false && (Time.time - beginTime) > 30f)
			{
				isSixTwo = true;
				generateNFloorEnemy(1);
				noEnemyNow = true;
				return;
			}
		}
		else if(mapID == 2)
		{
			if(nowLevel< 3)
			{}
			else if(nowLevel >= 3 && nowLevel < 10)
			{
				if(enemyNumWallNow < 2)
				{
					if( (Time.time - beginTime) > GenerateAWallEnemyTime && wallEnemyGeneratedNum < 4)
					{
						generateAWallEnemy ();
						GenerateAWallEnemyTime += 5;
					}
				}
			}
			else if(nowLevel >= 10 && nowLevel < 20)
			{
				if(enemyNumWallNow < 3)
				{
					if( (Time.time - beginTime) > GenerateAWallEnemyTime && wallEnemyGeneratedNum < 5)
					{
						generateAWallEnemy ();
						GenerateAWallEnemyTime += 5;
					}
				}
			}
			else if(nowLevel >= 20 && nowLevel < 30)
			{
				if(enemyNumWallNow < 4)
				{
					if( (Time.time - beginTime) > GenerateAWallEnemyTime && wallEnemyGeneratedNum < 6)
					{
						generateAWallEnemy();
						GenerateAWallEnemyTime += 5;
					}
				}
			}
			else if(nowLevel >= 30 && nowLevel < 40)
			{
				if(enemyNumWallNow < 4)
				{
					if( (Time.time - beginTime) > GenerateAWallEnemyTime && wallEnemyGeneratedNum < 7)
					{
						generateAWallEnemy();
						GenerateAWallEnemyTime += 5;
					}
				}	
			}
			else if(nowLevel >= 40 && nowLevel < 46)
			{
				if(enemyNumWallNow < 4)
				{
					if( (Time.time - beginTime) > GenerateAWallEnemyTime && wallEnemyGeneratedNum < 8 )
					{
						generateAWallEnemy();
						GenerateAWallEnemyTime += 5;
					}
				}
			}
			if(isFirstTwo == false)
			{
				isFirstTwo = true;
				generateNFloorEnemy(4);
				enemyLifeBar.transform.FindChild ("Foreground").GetComponent <UISprite>().enabled = false;
				if(nowLevel < 3)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isSecondTwo == false && (Time.time - beginTime) > 8f && enemyNumFloorNow < 4)
			{
				isSecondTwo = true;
				if(nowLevel < 15)
				{
					generateNFloorEnemy(2 );
				}
				else if(nowLevel >= 15 && nowLevel < 30)
				{
					generateNFloorEnemy(2);
				}
				else 
				{
					generateNFloorEnemy(3);
				}
				if(nowLevel < 6)
				{
					noEnemyNow = true;
					return;
				}
			}
			
			if(isThirdTwo == false && (Time.time - beginTime) > 18f && enemyNumFloorNow < 4)
			{
				isThirdTwo = true;
				if(nowLevel < 20)
				{
					generateNFloorEnemy(1);
				}
				else if(nowLevel >= 20 && nowLevel < 30)
				{
					generateNFloorEnemy(2);
				}
				else 
				{
					generateNFloorEnemy(2);
				}
				if(nowLevel < 15)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isFourthTwo == false && (Time.time - beginTime) > 23f && enemyNumFloorNow < 4)
			{
				isFourthTwo = true;
				if(nowLevel < 25)
				{
					generateNFloorEnemy(1);
				}
				else if(nowLevel >= 25 && nowLevel < 35)
				{
					generateNFloorEnemy(2);
				}else 
				{
					generateNFloorEnemy(2);
				}
				if(nowLevel < 20)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isFifthTwo == false && (Time.time - beginTime)  > 27f && enemyNumFloorNow < 4)
			{
				isFifthTwo = true;
				if(nowLevel < 25)
				{
					generateNFloorEnemy(2);
				}
				else if(nowLevel >= 25 && nowLevel < 35)
				{
					generateNFloorEnemy(2);
				}else 
				{
					generateNFloorEnemy(2);
				}
				if(nowLevel < 25)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isSixTwo == false && (Time.time - beginTime) > 30f && enemyNumFloorNow < 4)
			{
				isSixTwo = true;
				if( nowLevel < 30)
				{
					generateNFloorEnemy(2);
				}
				else if(nowLevel >= 30 && nowLevel < 40)
				{
					generateNFloorEnemy(2);
				}
				else 
				{
					generateNFloorEnemy(2);
				}
				if(nowLevel < 30)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isSevenTwo == false && (Time.time - beginTime) > 40f && enemyNumFloorNow < 5)
			{
				isSevenTwo = true;
				if(nowLevel < 35)
				{
					generateNFloorEnemy(2);
				}
				else if(nowLevel < 40)
				{
					generateNFloorEnemy(2);
				}
				else 
				{
					generateNFloorEnemy(2);
				}
				if(nowLevel < 35)
				{
					noEnemyNow = true;
					return;
				}
			}
			// This stage ends spawning on every level that reaches it, so the isNighTwo stage
			// below runs only if this condition is false on the same frame.
			if(isEightTwo == false && (Time.time - beginTime) > 45f && enemyNumFloorNow < 6)
			{
				isEightTwo = true;
				if(nowLevel >= 35 && nowLevel < 40)
				{
					generateNFloorEnemy(2);
				}
				else if(nowLevel >= 40 && nowLevel < 46)
				{
					generateNFloorEnemy(2);
				}
				noEnemyNow = true;
				return;
			}
			if(isNighTwo == false && (Time.time - beginTime) > 35f && enemyNumFloorNow < 7)
			{
				isNighTwo = true;
				generateNFloorEnemy(3);
				if(nowLevel < 40)
				{
					noEnemyNow = true;
					return;
				}
			}
		}
		else if(mapID == 3)
		{
			if(isFirstTwo == false)
			{
				isFirstTwo = true;
				generateNFloorEnemy(4);
				enemyLifeBar.transform.FindChild ("Foreground").GetComponent <UISprite>().enabled = false;
				if(nowLevel < 3)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isSecondTwo == false && (Time.time - beginTime) > 8f && enemyNumTotalNow < 4)
			{
				isSecondTwo = true;
				if(nowLevel < 15)
				{
					generateNFloorEnemy(1);
				}
				else if(nowLevel < 30)
				{
					generateNFloorEnemy(1);
				}
				else 
				{
					generateNFloorEnemy(2);
				}
				if(nowLevel < 6)
				{
					noEnemyNow = true;
					return;
				}
			}
			
			if(isThirdTwo == false && (Time.time - beginTime) > 18f && enemyNumTotalNow < 5)
			{
				isThirdTwo = true;
				if(nowLevel < 10)
				{
					generateNFloorEnemy(1);
				}
				else if(nowLevel < 30)
				{
					generateNFloorEnemy(1);
				}
				else 
				{
					generateNFloorEnemy(2);
				}
				if(nowLevel < 15)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isFourthTwo == false && (Time.time - beginTime) > 23f && enemyNumTotalNow < 6)
			{
				isFourthTwo = true;
				if(nowLevel < 20)
				{
					generateNFloorEnemy(1);
				}
				else if(nowLevel < 35)
				{
					generateNFloorEnemy(1);
				}else 
				{
					generateNFloorEnemy(2);
				}
				if(nowLevel < 25)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isFifthTwo == false && (Time.time - beginTime) > 27f && enemyNumTotalNow < 6)
			{
				isFifthTwo = true;
				// Below level 20 this stage adds no enemy and only marks itself done; levels 20 to
				// 34 also add none here.
				if(nowLevel < 20 )
				{}
				else if(nowLevel >= 35)
				{
					generateNFloorEnemy(1);
				}
				if(nowLevel < 40)
				{
					noEnemyNow = true;
					return;
				}
			}
			if(isSixTwo == false && (Time.time - beginTime) > 30f)
			{
				isSixTwo = true;
				generateNFloorEnemy(2);
				noEnemyNow = true;
				return;
			}
		}
		else if(mapID == 4)
		{
			// On map 4 the only effect is hiding the enemy life bar once; no enemies are spawned
			// and noEnemyNow is not set.
			if(isFirstTwo == false)
			{
				isFirstTwo = true;
				enemyLifeBar.transform.FindChild ("Foreground").GetComponent <UISprite>().enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Places one random wall prefab at a randomly chosen free wall spawn point and marks that
	/// point taken. The point's index is passed to the enemy through SetPos so that dieAEnemy can
	/// free the slot later. For example, with four points and point 2 taken, the candidates are 0,
	/// 1 and 3.
	/// </summary>
	void generateAWallEnemy()
	{
		Debug.Log ("generated a wall eneny>>>>>>>>>>>>>>>>>>>>>>");
		wallEnemyGeneratedNum++;
		enemyNumWallNow ++;
		enemyNumTotalNow ++;
		int index = 0;
		// Free point indices are packed at the front of hasNoEnemy; index ends as their count and
		// bounds the random pick.
		int[] hasNoEnemy = new int[enemyBornPosWallNum];
		for(int i = 0; i < enemyBornPosWallNum; i++)
		{
			if(hasAEnemy[i] == false)
			{
				hasNoEnemy [index++] = i;
			}
		}
		int toTry = Random.Range(0, index);
		GameObject wallEnemy = (GameObject)Instantiate(
			enemyWall[Random.Range(0, enemyWallNum)],
			EnemyBornPosesWall[hasNoEnemy[toTry]].position - new Vector3(0f,0.6f,0f), Quaternion.identity);
		wallEnemy.GetComponent <EnemyWall>().SetPos(hasNoEnemy[toTry]);
		hasAEnemy [hasNoEnemy[toTry]] = true;
	}
	
	/// <summary>
	/// Called when an enemy dies. Floor and wall counts are lowered, and a wall enemy's id frees
	/// its spawn point for reuse. The level is passed only when no enemies are left and the final
	/// spawn stage has already run, so a temporary lull between stages does not end it.
	/// </summary>
	public void dieAEnemy(bool isFloor, int id = 0)
	{
		if(isFloor)
		{
			enemyNumFloorNow--;
			enemyNumTotalNow --;
		}
		else 
		{
			enemyNumWallNow --;
			enemyNumTotalNow --;
			hasAEnemy[id] = false;
		}
		if(enemyNumTotalNow <= 0 && noEnemyNow)
		{
			PassLevel();
		}
	}
	/// <summary>
	/// The next level on the current map is unlocked only when the stored unlock value equals the
	/// level just beaten, so replaying an earlier level leaves it unchanged. Setting isLevelUp
	/// starts the win handling in the next Update.
	/// </summary>
	private void PassLevel()
	{
		MyDefine.isStoped = true;
		if(MyDefine.mapID == 1)
		{
			if(PlayerPrefs.GetInt("blockIDMap1", 1) == MyDefine.nowLevel)
			{
				PlayerPrefs.SetInt("blockIDMap1", MyDefine.nowLevel + 1);
			}
		}
		else if(MyDefine.mapID == 2)
		{
			if(PlayerPrefs.GetInt("blockIDMap2", 1) == MyDefine.nowLevel)
			{
				PlayerPrefs.SetInt ("blockIDMap2", MyDefine.nowLevel + 1);
			}
		}
		else if(MyDefine.mapID == 3)
		{
			if(PlayerPrefs.GetInt ("blockIDMap3", 1) == MyDefine.nowLevel)
			{
				PlayerPrefs.SetInt ("blockIDMap3", MyDefine.nowLevel +1);
			}
		}
		isLevelUp = true;
	}
	/// <summary>
	/// Spawns N random floor prefabs at N distinct floor spawn points and adds N to the live counts
	/// up front. Each pick takes a random entry from the first (count - i) candidates and then
	/// shifts the later entries left to drop it. For example, with 5 points and the first pick at
	/// 1, the list becomes [0,2,3,4,4] and the second pick draws from the first four.
	/// </summary>
	void generateNFloorEnemy(int N)
	{
		enemyNumFloorNow +=N;
		enemyNumTotalNow +=N;
		int[] hasNoEnemy = new int[enemyBornPosFloorNum];
		for(int i = 0; i < enemyBornPosFloorNum; i++)
		{
			hasNoEnemy[i] = i;
		}
		int temp;
		for(int i = 0; i < N; i++)
		{
			temp = Random.Range(0, enemyBornPosFloorNum - i);
			Instantiate(enemyFloor[Random.Range(0, enemyFloorNum)],
			            EnemyBornPosesFloor[hasNoEnemy[temp]].position, Quaternion.identity);
			if(temp != enemyBornPosFloorNum -1  - i)
			{
				for(int j = temp ; j < enemyBornPosFloorNum - 1; j++)
				{
					hasNoEnemy[j] = hasNoEnemy[j+1];
				}
			}
		}
	}
	public void ShowBuyPanel()
	{
		// A player with no life left cannot open the shop.
		if(lifeLeft <= 0)
		{
			return;
		}
		audio.volume = MyDefine.volumn;
		audio.PlayOneShot(winSound);
		GameObject.FindGameObjectWithTag("Ad").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		GameObject ins = (GameObject)Instantiate(buyPanel);
		ins.transform.parent = GameObject.Find("Panel").transform;
		ins.transform.localPosition = new Vector3(0.0f, -41f, -20f); 
		ins.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		// Freezing time pauses the level while the shop is open; MyDefine.isBuying records that it
		// is open.
		Time.timeScale = 0;
		MyDefine.isBuying = true;
	}
	public void AddLifeNum(int n)
	{
		addLifeNum += n;
		// The change goes to both the cached count and PlayerPrefs, and the label shows the stored
		// value.
		PlayerPrefs.SetInt ("Medicalnum", PlayerPrefs.GetInt( "Medicalnum", 0) + n);
		addLifeNumLabel.text = "" + PlayerPrefs.GetInt("Medicalnum",0);
	}
	public void UseAddLife()
	{
		// A kit is used only when at least one is owned and life is below full; it restores life
		// to 100.
		if(addLifeNum <= 0 || lifeLeft >= 100)
		{
			return;
		}
		AddLifeNum(-1);
		SetLife(100);
	}
	public void GenerateOneWave()
	{
	}
	/// <summary>
	/// Values above 100 are stored as 100 and the slider shows life as a 0 to 1 fraction; unlike
	/// SetLife it does not pass the value to the player object.
	/// </summary>
	public void SetLifeBar(int s)
	{
		if(s <= 100)
		{
			lifeLeft = s;
		}
		else 
		{
			lifeLeft = 100;
		}
		theSlider.sliderValue = lifeLeft / 100f;
	}
	public void AddBlood(int b)
	{
		SetLife(b+lifeLeft);
	}
	public void AddTime(int t)
	{
		// Both counters grow together so the label stays one second behind the float countdown.
		theTimeLeft += t;
		labelTime += t;
	}
	public void SetLife(int s)
	{
		if(s <= 100)
		{
			lifeLeft = s;
		}
		else 
		{
			lifeLeft = 100;
		}
		theSlider.sliderValue = lifeLeft / 100f;
		// The clamped value is sent to the player object's SetHealth, if it has one.
		GameObject.FindGameObjectWithTag("Player").SendMessage ("SetHealth", lifeLeft, SendMessageOptions.DontRequireReceiver);
	}
	/// <summary>
	/// Shows the enemy life bar at the enemy's screen position filled to oldLife. Update follows
	/// the enemy for 0.5 seconds and sets the bar to oldLife minus deltaLife after 0.1 seconds. For
	/// example, oldLife 0.8 and deltaLife 0.3 show 0.8 and then 0.5.
	/// </summary>
	public void SetEnemyLifeBar(float oldLife, float deltaLife, Transform theEnemy)
	{
		enemyLifeBar.transform.FindChild ("Background").GetComponent <UISprite>().enabled = true;
		enemyLifeBar.transform.FindChild ("Foreground").GetComponent <UISprite>().enabled = true;
		pos = theEnemy.position;
		labelPosNGUI = theCamera.WorldToScreenPoint(pos);
		labelPosNGUI.x = -400f + labelPosNGUI.x * screenWidthR;
		labelPosNGUI.y = -240f + labelPosNGUI.y * screenHeightR;
		enemyLifeBar.transform.localPosition = labelPosNGUI;
		enemyLifeBar.sliderValue = oldLife;
		showOldTime = 0f;
		isShow = true;
		newLife = oldLife - deltaLife;
		theEnemyTransform = theEnemy;
	}

	public void GameOver()
	{
		// Clearing the shared input flags stops movement and firing, and isGameOver stops Update
		// from doing anything further.
		theInput.up = false;
        theInput.down = false;
        theInput.got = false;
		isGameOver = true;
		GameObject.FindGameObjectWithTag("Ad").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
		audio.volume = MyDefine.volumn;
		audio.PlayOneShot(failSound);
		GameObject ins = (GameObject)Instantiate(failPanel);
		// The fail panel is titled Time Up when the countdown has run out; otherwise it keeps its
		// own title.
		if(theTimeLeft <= 0)
		{
			ins.transform.FindChild ("Title").GetComponent<UILabel>().text = "Time Up";
		}
		ins.transform.parent = GameObject.Find("Panel").transform;
		ins.transform.localPosition = Vector3.zero; 
		ins.transform.localScale = new Vector3(1.0f,1.0f,1.0f);
		MyDefine.isStoped = true;
	}

	public void AddScore(int s)
	{
		scoreInThisLevel += s;
		theScoreLabel.text = "" + scoreInThisLevel;
		// An award of exactly 150 counts as a head shot, with its sprite and sound, and exactly
		// 100 counts as a normal kill; other amounts only add score.
		if(s == 150)
		{
			headShootNum ++;
			headShootSprite.GetComponent <headShoot>().OneShow();
			audio.volume = MyDefine.volumn;
			audio.PlayOneShot(headHitSound);
		}
		else if(s == 100)
		{
			usalKillNum ++;
		}
		// Every award also adds the same amount to the stored money, on top of the level score.
		PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money",0) + s);
		if(mapID == 1)
		{
			// The best score is kept live during play, so progress is saved even without a win;
			// the map total rises by the improvement, e.g. stored 400 and now 550 add 150.
			int t = PlayerPrefs.GetInt ("score" + nowLevel,0);
			if(t < scoreInThisLevel)
			{
				PlayerPrefs.SetInt("score" + nowLevel, scoreInThisLevel);
				PlayerPrefs.SetInt("total1", PlayerPrefs.GetInt("total1", 0) + scoreInThisLevel - t);
			}
		}
		else if(mapID == 2)
		{
			int t = PlayerPrefs.GetInt ("scoreMapTwo" + nowLevel,0);
			if(t < scoreInThisLevel)
			{
				PlayerPrefs.SetInt("scoreMapTwo" + nowLevel, scoreInThisLevel);
				PlayerPrefs.SetInt ("total2", PlayerPrefs.GetInt("total2", 0) + scoreInThisLevel - t);
			}
		}
		else if(mapID == 3)
		{
			int t = PlayerPrefs.GetInt ("scoreMapThree" + nowLevel,0);
			if(t < scoreInThisLevel)
			{
				PlayerPrefs.SetInt("scoreMapThree" + nowLevel, scoreInThisLevel);
				PlayerPrefs.SetInt ("total3", PlayerPrefs.GetInt("total3", 0) + scoreInThisLevel - t);
			}
		}
	}
	
}
