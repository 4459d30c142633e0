/*
 * Builds each scene's objects in code for Engine.Load. A root holder named Prefabs is made
 * inactive first. Panels and templates that are not shown at start go under it, while the visible
 * parts go at the root. Small helpers build the common shapes, such as a button with its collider
 * and background. The menu or level builder then wires each script's public fields to the objects
 * it needs. Engine.Load sets its building flag around this call, so Awake waits until the whole
 * scene exists.
 */
using UnityEngine;

// Builds each scene in code, with blank art: what the Unity editor would hold.
public static class Scenes
{
	/// <summary>
	/// The holder is recreated on every Build. Anything under it is inactive in the hierarchy, so
	/// Find, Start and Update skip it until a script moves or copies it out.
	/// </summary>
	static GameObject prefabs;

	public static void Build(string name)
	{
		prefabs = Make("Prefabs", null);
		prefabs.SetActive(false);
		// Only the name SniperWelcome gives the menu. Any other name, even an unknown one, builds
		// a level.
		if (name == "SniperWelcome")
		{
			BuildMenu();
		}
		else
		{
			BuildLevel(name);
		}
	}

	static GameObject Make(string name, Transform parent, string tag = "Untagged")
	{
		// The constructor adds the object to the roots. Setting the parent then moves it under
		// that parent, or leaves it a root when parent is null.
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.parent = parent;
		return go;
	}

	static T Add<T>(string name, Transform parent) where T : Component, new()
	{
		return Make(name, parent).AddComponent<T>();
	}

	static T Button<T>(string name, Transform parent) where T : Component, new()
	{
		// Every button gets a collider, which Host's click command needs, a sound component, and a
		// child named Background that Off looks up by name. The requested script is added last and
		// returned.
		GameObject go = Make(name, parent);
		go.AddComponent<BoxCollider>();
		go.AddComponent<UIButtonSound>();
		Add<UISprite>("Background", go.transform);
		return go.AddComponent<T>();
	}

	static UISprite Sprite(string name, Transform parent, bool on = true)
	{
		UISprite sprite = Add<UISprite>(name, parent);
		sprite.enabled = on;
		return sprite;
	}

	static void Off(GameObject button)
	{
		// This disables the collider, so click refuses the button, and then hides the background
		// sprite. The button must come from Button; otherwise FindChild finds no Background child.
		button.GetComponent<BoxCollider>().enabled = false;
		button.transform.FindChild("Background").GetComponent<UISprite>().enabled = false;
	}

	static void BuildMenu()
	{
		Transform panel = Make("Panel", null).transform;
		foreach (string name in new[] { "BMap", "BSetting", "BShop", "BNewGame", "BPlay", "BBack" })
		{
			Button<MenuSceneButtons>(name, panel);
		}
		Button<UIButtonSound>("BMore", panel);
		Button<UIButtonSound>("BRank", panel);

		Transform mapPanel = Make("MapPanel", prefabs.transform).transform;
		GameObject[] blocks = new GameObject[3];
		// This makes three blocks of fifteen level buttons, named by number. Block b holds levels
		// 15b+1 to 15b+15, so Blocks2 holds levels 16 to 30.
		for (int b = 0; b < 3; b++)
		{
			blocks[b] = Make("Blocks" + (b + 1), prefabs.transform);
			for (int level = b * 15 + 1; level <= b * 15 + 15; level++)
			{
				Transform button = Button<Level1>("" + level, blocks[b].transform).transform;
				foreach (string part in new[] { "Lock", "Unlock", "Select", "CheckSprite" })
				{
					// The Lock, Unlock and Select sprites start on, and CheckSprite starts off.
					Sprite(part, button, part != "CheckSprite");
				}
			}
		}
		for (int map = 1; map <= 3; map++)
		{
			// All three map buttons share the same blocks array.
			Button<MapPanelButtons>("BMap" + map, mapPanel).blocksList = blocks;
		}
		Off(Button<ButtonDownUp>("BNext", mapPanel).gameObject);
		Off(Button<ButtonDownUp>("BPrev", mapPanel).gameObject);
		// Make returns the child label object, so the score script is added to that child, not to
		// the rank button.
		Make("baseScore", Button<rank1>("BMilitaryBaseRank", mapPanel).transform).AddComponent<UILabel>().gameObject.AddComponent<ScoreMap1>();
		Make("cityScore", Button<rank2>("BCityRank", mapPanel).transform).AddComponent<UILabel>().gameObject.AddComponent<ScoreMap2>();
		Make("pierScore", Button<rank3>("BPierRank", mapPanel).transform).AddComponent<UILabel>().gameObject.AddComponent<ScoreMap3>();
		for (int map = 1; map <= 3; map++)
		{
			Sprite("map" + map, mapPanel, false);
		}
		Add<UILabel>("survivalScore", mapPanel).gameObject.AddComponent<ScoreMap4>();

		Transform settingPanel = Make("SettingPanel", prefabs.transform).transform;
		Reset reset = Button<Reset>("BReset", settingPanel);
		// Reset is given its three sliders and three value labels directly. Each slider then also
		// gets a Slider script, and each label gets its own value script.
		reset.lSlider = Add<UISlider>("LSlider", settingPanel);
		reset.rSlider = Add<UISlider>("RSlide", settingPanel);
		reset.volumeSlider = Add<UISlider>("VolumeSlider", settingPanel);
		reset.lValue = Add<UILabel>("LValue", settingPanel);
		reset.rValue = Add<UILabel>("RValue", settingPanel);
		reset.volumeValue = Add<UILabel>("VolumeValue", settingPanel);
		foreach (UISlider slider in new[] { reset.lSlider, reset.rSlider, reset.volumeSlider })
		{
			slider.gameObject.AddComponent<Slider>();
		}
		reset.lValue.gameObject.AddComponent<LSensitivityValue>();
		reset.rValue.gameObject.AddComponent<RSensitivityValue>();
		reset.volumeValue.gameObject.AddComponent<LVolumeValue>();

		Transform shopPanel = Make("ShopPanel", prefabs.transform).transform;
		Add<UILabel>("LabelCoin", shopPanel);
		// Coin1000's label starts disabled. The FindChild call reaches the same object to add its
		// script.
		Add<UILabel>("Coin1000", shopPanel).enabled = false;
		shopPanel.FindChild("Coin1000").gameObject.AddComponent<Coin1000>();
		GameObject newGamePanel = Make("NewGamePanel", prefabs.transform);
		Transform ratePanel = Make("RatePanel", prefabs.transform).transform;
		Button<Later>("Later", ratePanel);
		Button<DontShow>("DontShow", ratePanel);

		// DealButtons receives the four panels in this order: map, setting, shop, new game.
		Make("BackGround", null).AddComponent<DealButtons>().panels = new[] { mapPanel.gameObject, settingPanel.gameObject, shopPanel.gameObject, newGamePanel };
		Make("Menu", null).AddComponent<Menu>().ratePanel = ratePanel.gameObject;
		// The object is tagged Music, so FindGameObjectWithTag("Music") reaches this audio source.
		Make("Music", null, "Music").AddComponent<AudioSource>();
	}

	static void BuildLevel(string name)
	{
		// The level object is tagged Level. Its transform also parents the enemy spawn points made
		// below.
		GameObject levelObject = Make("Level", null, "Level");
		Level level = levelObject.AddComponent<Level>();
		levelObject.AddComponent<AudioSource>();
		Transform panel = Make("Panel", null).transform;

		GameObject player = Make("Player", null, "Player");
		player.AddComponent<PlayerHealth>();
		MyAim aim = Button<MyAim>("BAim", panel);
		// These are parallel arrays: index i gives the name, tag and clip size of weapon i. For
		// example, index 1 is AWP, untagged, with 5 rounds per clip.
		string[] guns = { "Deagle", "AWP", "Bomb", "M4A1", "AW50", "AS50" };
		string[] tags = { "M1911", "Untagged", "Untagged", "FAL", "MAS", "SPAS" };
		int[] clips = { 20, 5, 1, 30, 5, 5 };
		GameObject[] weapons = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			weapons[i] = Make(guns[i], player.transform, tags[i]);
			weapons[i].AddComponent<GunScript>().ammoPerClip = clips[i];
			weapons[i].AddComponent<AmmoDisplayMy>().myAim = aim;
			weapons[i].AddComponent<AudioSource>();
		}
		// Hand and gun renderers sit only under weapons 1, 4 and 5 (AWP, AW50, AS50).
		aim.wapHand = Add<SkinnedMeshRenderer>("wapHand", weapons[1].transform).gameObject;
		aim.wapGun = Add<SkinnedMeshRenderer>("wapGun", weapons[1].transform).gameObject;
		aim.aw50Hand = Add<SkinnedMeshRenderer>("aw50Hand", weapons[4].transform).gameObject;
		aim.aw50Gun = Add<SkinnedMeshRenderer>("aw50Gun", weapons[4].transform).gameObject;
		aim.as50Hand = Add<SkinnedMeshRenderer>("as50Hand", weapons[5].transform).gameObject;
		aim.as50Gun = Add<SkinnedMeshRenderer>("as50Gun", weapons[5].transform).gameObject;
		Add<SkinnedMeshRenderer>("Bomb", Make("Bomb", Make("AimObject", weapons[2].transform).transform).transform);
		PlayerWeapons playerWeapons = player.AddComponent<PlayerWeapons>();
		playerWeapons.weapons = weapons;
		// Weapon 1 (AWP) is the one PlayerWeapons.Start selects.
		playerWeapons.selectedWeapon = 1;
		playerWeapons.myAim = aim;

		aim.theMainCamera = Make("MainCamera", null, "MainCamera").AddComponent<Camera>();
		Make("Ad", null, "Ad").AddComponent<GoogleMobileAdsDemoScript>();
		Add<UILabel>("ThisClipNum", panel);
		Add<UILabel>("TotalNum", panel);
		Add<UILabel>("Score", panel);
		level.theTimeLabel = Add<UILabel>("Time", panel);
		level.levelLabel = Add<UILabel>("LevelLabel", panel);
		level.theSlider = Add<UISlider>("LifeBar", panel);
		level.enemyLifeBar = Add<UISlider>("EnemyLifeBar", panel);
		Sprite("Foreground", level.enemyLifeBar.transform, false);
		Sprite("Background", level.enemyLifeBar.transform, false);
		level.headShootSprite = Sprite("HeadShoot", panel, false).gameObject;
		level.headShootSprite.AddComponent<headShoot>();

		// The sprite on this object is disabled, but LeftControl itself stays enabled, so it still
		// gets Start and Update.
		LeftControl left = Sprite("LeftControl", panel, false).gameObject.AddComponent<LeftControl>();
		left.horizontal = left.gameObject.AddComponent<InputItem>();
		left.vetical = left.gameObject.AddComponent<InputItem>();
		RightControl right = Add<RightControl>("RightControl", panel);
		right.horizontal = right.gameObject.AddComponent<InputItem>();
		right.vetical = right.gameObject.AddComponent<InputItem>();
		level.theInput = Add<InputItem>("Fire", panel);
		right.fireButton = level.theInput.transform;
		// The panel is a root at the origin, so this local position is also Fire's position: (330,
		// -160, 0).
		right.fireButton.localPosition = new Vector3(330, -160, 0);

		aim.nearHigh = Sprite("nearHigh", panel, false);
		aim.nearLow = Sprite("nearLow", panel, false);
		aim.NearToFar = Add<UISlider>("NearToFar", panel);
		// NearToFar starts inactive, so GameObject.Find cannot reach it until it is activated.
		aim.NearToFar.gameObject.SetActive(false);
		aim.rightControl = right;
		BStop stop = Button<BStop>("BStop", panel);
		stop.stopPanel = Make("StopPanel", prefabs.transform);
		UseAddLife useAddLife = Button<UseAddLife>("UseAddLife", panel);
		UseBomb useBomb = Button<UseBomb>("UseBomb", panel);
		aim.buttonsDisabledWhenAiming = new[] { stop.gameObject, useAddLife.gameObject, useBomb.gameObject };
		level.addLifeNumLabel = Add<UILabel>("AddNum", useAddLife.transform);
		weapons[2].GetComponent<AmmoDisplayMy>().leftLabel = Add<UILabel>("BombNum", useBomb.transform);
		Transform coinLabel = Add<UILabel>("CoinLabel", prefabs.transform).transform;
		Add<ScoreLabel>("ScoreLabel", panel).coinLabel = coinLabel;
		// Only the scene named MaTou gets a root object tagged AEnemy.
		if (name == "MaTou")
		{
			Make("RingEnemy", null, "AEnemy");
		}

		level.enemyFloor = new[] { Make("EnemyFloor", prefabs.transform) };
		level.enemyWall = new[] { Add<EnemyWall>("EnemyWall", prefabs.transform).gameObject };
		level.EnemyBornPosesFloor = new Transform[6];
		level.EnemyBornPosesWall = new Transform[4];
		// Floor spawn points are 5 apart along x at z 20, and wall points sit at height 6 and z
		// 30. For example, FloorPos3 is at (15, 0, 20) and WallPos2 at (10, 6, 30).
		for (int i = 0; i < 6; i++)
		{
			level.EnemyBornPosesFloor[i] = Make("FloorPos" + i, levelObject.transform).transform;
			level.EnemyBornPosesFloor[i].localPosition = new Vector3(i * 5, 0, 20);
		}
		for (int i = 0; i < 4; i++)
		{
			level.EnemyBornPosesWall[i] = Make("WallPos" + i, levelObject.transform).transform;
			level.EnemyBornPosesWall[i].localPosition = new Vector3(i * 5, 6, 30);
		}

		// The guide is tagged Guide and kept under the inactive holder.
		Transform guide = Make("Guide", prefabs.transform, "Guide").transform;
		guide.gameObject.AddComponent<Guide>();
		Sprite("leftBackGround", guide);
		Add<UILabel>("LabelLeft", guide);
		Sprite("rightBackGround", guide);
		Add<UILabel>("LabelRight", guide);
		level.guide = guide.gameObject;

		Button<BCancel>("BCancel", stop.stopPanel.transform);
		Button<BQuit>("BQuit", stop.stopPanel.transform);
		Button<Replay>("Replay", stop.stopPanel.transform);
		Transform winPanel = Make("WinPanel", prefabs.transform).transform;
		foreach (string label in new[] { "HeadScore", "KillScore", "TimeScore", "LifeScore", "TotalScore" })
		{
			Add<UILabel>(label, winPanel).gameObject.AddComponent<SetScores>();
		}
		Button<NextLevel>("NextLevel", winPanel);
		Button<Replay>("Replay", winPanel);
		Button<BQuit>("BQuit", winPanel);
		Transform failPanel = Make("FailPanel", prefabs.transform).transform;
		Add<UILabel>("Title", failPanel);
		Button<Replay>("Replay", failPanel);
		Button<BQuit>("BQuit", failPanel);
		Transform buyPanel = Make("BuyPanel", prefabs.transform).transform;
		Add<UILabel>("money", buyPanel);
		string[] groups = { "Life", "Bullet1", "Bullet2", "Bullet3", "Bullet4" };
		string[] goods = { "BuyLife", "BuyBullet1", "BuyBullet2", "BuyBullet3", "BuyBullet4" };
		// The groups and goods arrays pair up by index: group i holds a remainNUM label and the
		// buy button goods[i].
		for (int i = 0; i < 5; i++)
		{
			Transform group = Make(groups[i], buyPanel).transform;
			Add<UILabel>("remainNUM", group);
			Button<Buy>(goods[i], group);
		}
		Button<BuyOK>("BuyOK", buyPanel);
		level.failPanel = failPanel.gameObject;
		level.winPanel = winPanel.gameObject;
		level.buyPanel = buyPanel.gameObject;
		// The clips are empty objects that only give the sound fields non-null values.
		level.failSound = new AudioClip();
		level.winSound = new AudioClip();
		level.headHitSound = new AudioClip();
		level.theRandomSound = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
	}
}
