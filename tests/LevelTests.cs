/*
 * Tests that play single levels by script. The constructor resets everything with Fresh,
 * Level(map, level) opens a level through the menu's Play button, and Do feeds text commands that
 * wait, touch, send a message to a named object, click or press a key. Game time moves only on
 * "wait", so each assertion reads the state after a known amount of play. Checks read the shown
 * labels, sliders and sprites, saved PlayerPrefs values, live scene objects, and statics such as
 * Level.theLevel and MyDefine.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class LevelTests
{
	public LevelTests()
	{
		Fresh();
	}

	/// <summary>
	/// Reads the countdown from the label named "Time"; int.Parse throws, failing the test, if that
	/// label holds anything but a whole number.
	/// </summary>
	static int Timer()
	{
		return int.Parse(Text("Time"));
	}

	static Touch Finger(TouchPhase phase, float x, float y, float dx = 0, float dy = 0)
	{
		return new Touch { phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) };
	}

	[Fact]
	public void ALevelStartsWithItsLabelsATimerAndTheGuideOnLevelOne()
	{
		// Map 3 level 2 gives 60 seconds, and after 1.5 seconds of play the label reads 59, so it
		// shows whole seconds.
		Level(3, 2);
		Assert.Equal(60, Timer());
		Do("wait 1.5");
		Assert.Equal(59, Timer());
		// Fresh clears showGuide again, and passing true keeps Level from saving it as 0, so the
		// guide is shown.
		Fresh();
		Level(1, 1, true);
		Assert.Equal("L1", Text("LevelLabel"));
		Assert.Equal(90, Timer());
		Assert.Null(GameObject.FindGameObjectWithTag("Music"));
		Assert.NotNull(Find("Guide(Clone)"));
		// While the guide is up, the clock holds at 90 and no floor enemy is placed, even after
		// ten seconds.
		Do("wait 10");
		Assert.Equal(90, Timer());
		Assert.Equal(0, Count("EnemyFloor(Clone)"));

		// First guide step: look drags on the right take down the rightBackGround hint, but play
		// still has not started.
		Do("touch began 600 300");
		for (int i = 0; i < 5; i++)
		{
			Do("touch moved 600 300 50 50");
		}
		Do("wait 0.1");
		Assert.Null(Find("rightBackGround"));
		Assert.Equal(0, Count("EnemyFloor(Clone)"));
		// Second step: a move drag from the lower left ends the guide, saves showGuide as 0 and
		// brings the first four floor enemies.
		Do("touch began 100 100");
		for (int i = 0; i < 20; i++)
		{
			Do("touch moved 300 300");
		}
		Do("wait 0.1");
		Assert.Null(Find("Guide(Clone)"));
		Assert.Equal(0, Int("showGuide"));
		Assert.Equal(4, Count("EnemyFloor(Clone)"));
		// Only now does the clock run: 1.1 seconds take it from 90 to 89.
		Do("wait 1.1");
		Assert.Equal(89, Timer());
	}

	[Fact]
	public void FloorAndWallEnemiesComeInWaves()
	{
		// Size of the second floor wave on maps 1, 2 and 3.
		int[] second = { 3, 3, 2 };
		for (int map = 1; map <= 3; map++)
		{
			Fresh();
			Level(map, 2);
			Assert.Equal(4, Count("EnemyFloor(Clone)"));
			// At level 2, a reported death brings no further floor enemy within ten seconds.
			Do("send Level dieAEnemy true", "wait 10");
			Assert.Equal(4, Count("EnemyFloor(Clone)"));
			Fresh();
			Level(map, 45);
			// At level 45, a death after 7.5 seconds brings the second wave within one more
			// second; on map 1 the count goes from 4 to 7.
			Do("wait 7.5", "send Level dieAEnemy true");
			Assert.Equal(4, Count("EnemyFloor(Clone)"));
			Do("wait 1");
			Assert.Equal(4 + second[map - 1], Count("EnemyFloor(Clone)"));
		}

		Fresh();
		// Walls on map 2 level 3: none after 4.5 seconds, two after 11.5.
		Level(2, 3);
		Do("wait 4.5");
		Assert.Equal(0, Count("EnemyWall(Clone)"));
		Do("wait 7");
		// Reads root objects only, so the walls are expected at the top of the scene; Count also
		// searches children.
		GameObject[] walls = Engine.roots.Where(go => go.name == "EnemyWall(Clone)").ToArray();
		Assert.Equal(2, walls.Length);
		Assert.Equal(4, Count("EnemyFloor(Clone)"));
		Assert.NotEqual(walls[0].GetComponent<EnemyWall>().posID, walls[1].GetComponent<EnemyWall>().posID);
		foreach (GameObject wall in walls)
		{
			// Each wall stands at its spawn point's x and 0.6 below its y, compared to three
			// decimals for float rounding; a spot at y 2 puts the wall at 1.4.
			Vector3 spot = Level.theLevel.EnemyBornPosesWall[wall.GetComponent<EnemyWall>().posID].position;
			Assert.Equal(spot.y - 0.6f, wall.transform.localPosition.y, 3);
			Assert.Equal(spot.x, wall.transform.localPosition.x);
		}
		// Twenty more seconds add no third wall.
		Do("wait 20");
		Assert.Equal(2, Count("EnemyWall(Clone)"));
	}

	[Fact]
	public void TimeUpEmptiesTheLifeBarAndOpensTheFailPanel()
	{
		Level(3, 2);
		// At 59 seconds there is no fail panel yet; by 60.5 seconds time has run out, which drains
		// the bar and life to 0, titles the panel "Time Up" and sets isStoped.
		Do("wait 59");
		Assert.Null(Find("FailPanel(Clone)"));
		Do("wait 1.5");
		Assert.Equal(0, Slider("LifeBar"));
		Assert.Equal(0, Level.theLevel.lifeLeft);
		Assert.Equal("Time Up", Text("Title"));
		Assert.True(MyDefine.isStoped);
	}

	[Fact]
	public void ScoresCountHeadshotsAndKillsAndSaveTheBest()
	{
		// Best-score key prefix for maps 1 to 3, with the level appended, so map 2 level 2 saves
		// under scoreMapTwo2.
		string[] best = { "score", "scoreMapTwo", "scoreMapThree" };
		for (int map = 1; map <= 3; map++)
		{
			Fresh();
			Level(map, 2);
			// 150 counts as a headshot and lights HeadShoot; 100 counts as a plain kill.
			Do("send Level AddScore 150");
			Assert.Equal(1, Level.theLevel.headShootNum);
			Assert.True(On("HeadShoot"));
			Do("send Level AddScore 100");
			Assert.Equal(1, Level.theLevel.usalKillNum);
			// Both add to the Score label, money, the level's best and the map total: 150 + 100 =
			// 250 in each.
			Assert.Equal("250", Text("Score"));
			Assert.Equal(250, Int("money"));
			Assert.Equal(250, Int(best[map - 1] + 2));
			Assert.Equal(250, Int("total" + map));
		}
		// No Fresh runs here, so map 3's saved values carry over, and a hand-set best of 1000
		// beats the new 100.
		PlayerPrefs.SetInt("scoreMapThree2", 1000);
		Level(3, 2);
		Do("send Level AddScore 100");
		// The best keeps the higher 1000, and total3 stays at 250.
		Assert.Equal(1000, Int("scoreMapThree2"));
		Assert.Equal(250, Int("total3"));
	}

	[Fact]
	public void KillingTheLastEnemyPassesTheLevel()
	{
		Level(1, 2);
		// A headshot and three reported deaths leave level 1 2 open, with progress still at 2.
		Do("send Level AddScore 150", "send Level dieAEnemy true", "send Level dieAEnemy true", "send Level dieAEnemy true");
		Assert.Equal(2, Int("blockIDMap1"));
		Assert.Null(Find("WinPanel(Clone)"));
		// The fourth death passes the level: 0.1 seconds later, blockIDMap1 unlocks level 3 and
		// the win labels are filled.
		Do("send Level dieAEnemy true", "wait 0.1");
		Assert.Equal(3, Int("blockIDMap1"));
		int seconds = Level.theLevel.secondsLeft;
		Assert.Equal("1 X 150", Text("HeadScore"));
		// Reported deaths add no kills; only AddScore 100 does, so the kill line shows 0.
		Assert.Equal("0 X 100", Text("KillScore"));
		Assert.Equal(seconds + " X 10 ", Text("TimeScore"));
		// Full life gives 100 × 5 = 500; with 88 seconds left, the total is 500 + 880 + 150 =
		// 1530, which is also saved as score2.
		Assert.Equal("100 X 5 ", Text("LifeScore"));
		Assert.Equal("" + (500 + seconds * 10 + 150), Text("TotalScore"));
		Assert.Equal(150 + seconds * 10 + 500, Int("score2"));
		// Over ten seconds the clock counts down to 0 while Score grows to 150 + (seconds + 1) ×
		// 10, which is 1040 with 88 seconds; the life bonus stays out of it.
		Do("wait 10");
		Assert.Equal(0, Timer());
		Assert.Equal("" + (150 + (seconds + 1) * 10), Text("Score"));

		Do("click NextLevel", "wait 0.1");
		Assert.Equal("L3", Text("LevelLabel"));
		// At level 3, four deaths and 8.5 seconds do not pass it; a fifth death saves 4.
		Do("send Level dieAEnemy true", "send Level dieAEnemy true", "send Level dieAEnemy true", "send Level dieAEnemy true", "wait 8.5");
		Assert.Equal(3, Int("blockIDMap1"));
		Do("send Level dieAEnemy true");
		Assert.Equal(4, Int("blockIDMap1"));
		// With nowLevel forced back to 1, a replay and four deaths leave blockIDMap1 at 4, so
		// saved progress is not lowered.
		MyDefine.nowLevel = 1;
		Do("click Replay", "wait 0.1", "send Level dieAEnemy true", "send Level dieAEnemy true", "send Level dieAEnemy true", "send Level dieAEnemy true");
		Assert.Equal(4, Int("blockIDMap1"));

		Fresh();
		Level(2, 40);
		// Clears level 40 by force: each simulated second kills every floor enemy Level counts and
		// every wall, until progress moves or a minute has passed.
		for (int second = 0; second < 60 && Int("blockIDMap2") == 40; second++)
		{
			for (int i = Level.theLevel.enemyNumFloorNow; i > 0; i--)
			{
				Do("send Level dieAEnemy true");
			}
			foreach (GameObject wall in Engine.roots.Where(go => go.name == "EnemyWall(Clone)").ToArray())
			{
				// Reports the wall as a non-floor death at its posID, then removes its object so
				// the next pass does not report it again.
				Level.theLevel.dieAEnemy(false, wall.GetComponent<EnemyWall>().posID);
				Object.Destroy(wall);
			}
			Do("wait 1");
		}
		Assert.Equal(41, Int("blockIDMap2"));
	}

	[Fact]
	public void EnemyLifeBarFollowsTheEnemyThenHides()
	{
		Level(2, 2);
		GameObject enemy = Find("FloorPos0");
		enemy.transform.localPosition = new Vector3(100, 50, 0);
		// Points the enemy bar at a spawn point moved to (100, 50), with full life and a 0.25
		// loss.
		Level.theLevel.SetEnemyLifeBar(1f, 0.25f, enemy.transform);
		Assert.True(Find("EnemyLifeBar").transform.FindChild("Foreground").GetComponent<UISprite>().enabled);
		Assert.True(Find("EnemyLifeBar").transform.FindChild("Background").GetComponent<UISprite>().enabled);
		// (-300, -190) is (100 - 400, 50 - 240), the point less half of the 800 × 480 screen.
		Assert.Equal(-300, Find("EnemyLifeBar").transform.localPosition.x);
		Assert.Equal(-190, Find("EnemyLifeBar").transform.localPosition.y);
		Do("wait 0.05");
		Assert.Equal(1f, Slider("EnemyLifeBar"));
		Do("wait 0.1");
		// The bar shows 1 at 0.05 seconds and 1 - 0.25 = 0.75 at 0.15, so the loss lands after a
		// short delay; by 0.55 seconds both sprites are hidden.
		Assert.Equal(0.75f, Slider("EnemyLifeBar"));
		Assert.True(Find("EnemyLifeBar").transform.FindChild("Background").GetComponent<UISprite>().enabled);
		Do("wait 0.4");
		Assert.False(Find("EnemyLifeBar").transform.FindChild("Foreground").GetComponent<UISprite>().enabled);
		Assert.False(Find("EnemyLifeBar").transform.FindChild("Background").GetComponent<UISprite>().enabled);
	}

	[Fact]
	public void ScoreLabelShowsACoinLabelAtThePointOnThePanel()
	{
		Level(2, 2);
		ScoreLabel.theScoreLabel.Show(new Vector3(500, 300, 0), "Coin");
		Transform label = Find("Coin").transform;
		Assert.Same(Find("Panel").transform, label.parent);
		// Screen point (500, 300) lands at (100, 60) under Panel, again the point less (400, 240).
		Assert.Equal(100, label.localPosition.x);
		Assert.Equal(60, label.localPosition.y);
	}

	[Fact]
	public void LifeStopsAtAHundredAndTheMedkitRefillsIt()
	{
		Level(2, 2);
		// 150 is capped at 100.
		Do("send Level SetLife 150");
		Assert.Equal(100, Level.theLevel.lifeLeft);
		// 40 less 10 damage is 30, shown as 0.3.
		Do("send Level SetLife 40", "send Player ApplyDamage 10");
		Assert.Equal(0.3f, Slider("LifeBar"));
		// 30 + 50 = 80 gives 0.8; a further 50 stops at 100, giving 1.
		Do("send Level AddBlood 50");
		Assert.Equal(0.8f, Slider("LifeBar"));
		Do("send Level AddBlood 50");
		Assert.Equal(1f, Slider("LifeBar"));

		// At full life the medkit is not used, and the seeded 2 stay.
		Do("click UseAddLife");
		Assert.Equal(2, Int("Medicalnum"));
		// At 50 life, a medkit refills to 100, and both the saved count and AddNum drop to 1.
		Do("send Level SetLife 50", "click UseAddLife");
		Assert.Equal(100, Level.theLevel.lifeLeft);
		Assert.Equal(1, Int("Medicalnum"));
		Assert.Equal("1", Text("AddNum"));
		// The first pair uses up the last medkit; the second finds none, so life stays 50.
		Do("send Level SetLife 50", "click UseAddLife", "send Level SetLife 50", "click UseAddLife");
		Assert.Equal(50, Level.theLevel.lifeLeft);
		Assert.Equal(0, Int("Medicalnum"));

		int before = Timer();
		// Ten seconds added and one played give at least 8 more, allowing for the whole-second
		// label.
		Do("send Level AddTime 10", "wait 1");
		Assert.True(Timer() >= before + 8);
	}

	[Fact]
	public void PauseStopsTheGameUntilCancelQuitOrReplay()
	{
		Level(2, 2);
		Do("click BStop");
		Assert.Equal(0, Time.timeScale);
		// A second BStop and Escape while paused still leave a single StopPanel.
		Do("click BStop", "key Escape");
		Assert.Equal(1, Count("StopPanel(Clone)"));
		Do("click BCancel", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("StopPanel(Clone)"));

		Level level = Level.theLevel;
		Do("key Escape");
		Assert.Equal(0, Time.timeScale);
		// Replay reloads City with a new Level object at the same level 2.
		Do("click Replay", "wait 0.1");
		Assert.NotSame(level, Level.theLevel);
		Assert.Equal("City", Application.loadedLevelName);
		Assert.Equal("L2", Text("LevelLabel"));
		Do("click BStop", "click BQuit", "wait 0.1");
		Assert.Equal("SniperWelcome", Application.loadedLevelName);
	}

	[Fact]
	public void BuyPanelSpendsMoneyOnGoodsOfOwnedGuns()
	{
		PlayerPrefs.SetInt("money", 3000);
		Level(2, 2);
		// The buy panel pauses the game, and BStop opens nothing while it is up.
		Do("send Level ShowBuyPanel");
		Assert.Equal(0, Time.timeScale);
		Do("click BStop");
		Assert.Null(Find("StopPanel(Clone)"));
		// A medkit costs 2000: money goes from 3000 to 1000 and medkits from 2 to 3, with both
		// labels updated.
		Do("click BuyLife");
		Assert.Equal(1000, Int("money"));
		Assert.Equal("1000", Text("money"));
		Assert.Equal(3, Int("Medicalnum"));
		Assert.Equal("3", Find("Life").transform.FindChild("remainNUM").GetComponent<UILabel>().text);
		// With 1000 left, a second medkit is refused and money is unchanged.
		Do("click BuyLife");
		Assert.Equal(1000, Int("money"));
		// Deagle rounds cost 500 and add 20 spare, taking 100 to 120.
		Do("click BuyBullet1");
		Assert.Equal(500, Int("money"));
		Assert.Equal(120, Find("Deagle").GetComponent<GunScript>().clips);
		Assert.Equal("120", Find("Bullet1").transform.FindChild("remainNUM").GetComponent<UILabel>().text);
		// Under the default gunType, the second gun's goods are unclickable, with a black
		// background, and Do returns the refusal text.
		Assert.Equal("BuyBullet2 can't be clicked", Do("click BuyBullet2"));
		Assert.Equal(Color.black, Find("BuyBullet2").transform.FindChild("Background").GetComponent<UISprite>().color);
		Do("click BuyOK", "wait 0.1");
		Assert.Null(Find("BuyPanel(Clone)"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(MyDefine.isBuying);

		// gunType 1 opens the second gun's goods: 800 buys 20 spare M4A1 rounds and leaves 0,
		// while the third gun's stay shut.
		PlayerPrefs.SetInt("gunType", 1);
		PlayerPrefs.SetInt("money", 800);
		Do("send Level ShowBuyPanel", "click BuyBullet2");
		Assert.Equal(0, Int("money"));
		Assert.Equal(20, Find("M4A1").GetComponent<GunScript>().clips);
		Assert.False(Clickable("BuyBullet3"));
	}

	[Fact]
	public void GunsLoadTheirRoundsAndTheBombSwitchesInAndOut()
	{
		// Saved round counts fill the magazine first and leave the rest spare: M4A1 50 = 30 + 20,
		// AW50 12 = 5 + 7, AS50 3 = 3 + 0.
		PlayerPrefs.SetInt("M4A1num", 50);
		PlayerPrefs.SetInt("AW50num", 12);
		PlayerPrefs.SetInt("AS50num", 3);
		PlayerPrefs.SetInt("bombnum", 2);
		Level(2, 2);
		string[] guns = { "Deagle", "AWP", "Bomb", "M4A1", "AW50", "AS50" };
		int[] ammo = { 20, 5, 2, 30, 5, 3 };
		int[] clips = { 100, 5, 0, 20, 7, 0 };
		for (int i = 0; i < 6; i++)
		{
			Assert.Equal(ammo[i], Find(guns[i]).GetComponent<GunScript>().ammoLeft);
			Assert.Equal(clips[i], Find(guns[i]).GetComponent<GunScript>().clips);
		}
		// Weapon 1 is selected at start, so the labels show its 5 loaded and 5 spare.
		Assert.Equal("5", Text("ThisClipNum"));
		Assert.Equal("/5", Text("TotalNum"));
		Assert.Equal("2", Text("BombNum"));

		// UseBomb switches to weapon 2, shows 2 and /0 and disables BAim; a second click returns
		// to weapon 1.
		Do("click UseBomb");
		Assert.Equal(2, PlayerWeapons.PW.selectedWeapon);
		Assert.Equal("2", Text("ThisClipNum"));
		Assert.Equal("/0", Text("TotalNum"));
		Assert.False(Clickable("BAim"));
		Do("click UseBomb");
		Assert.Equal(1, PlayerWeapons.PW.selectedWeapon);
		Assert.Equal("5", Text("ThisClipNum"));
		Assert.True(Clickable("BAim"));

		// The bomb count is read at the click, so with 0 saved, UseBomb does not switch.
		PlayerPrefs.SetInt("bombnum", 0);
		Do("click UseBomb");
		Assert.Equal(1, PlayerWeapons.PW.selectedWeapon);
	}

	[Fact]
	public void ScopeZoomsByTheSliderAndLowersTheLookSensitivity()
	{
		Level(2, 2);
		// Unscoped, a 10,10 look drag gives 0.4.
		Do("touch began 600 300", "touch moved 600 300 10 10");
		Assert.Equal(0.4f, Find("RightControl").GetComponent<InputItem>().axis, 4);
		// Scoping sets field of view 45 on both the camera and PlayerWeapons, shows the zoom
		// slider, and hides the gun, pause and bomb buttons.
		Do("touch ended 600 300", "click BAim");
		Assert.Equal(45, Find("MainCamera").GetComponent<Camera>().fieldOfView);
		Assert.Equal(45, PlayerWeapons.fieldOfView);
		Assert.True(On("nearLow"));
		Assert.NotNull(Find("NearToFar"));
		Assert.False(Find("wapGun").GetComponent<SkinnedMeshRenderer>().enabled);
		Assert.Null(Find("BStop"));
		Assert.Null(Find("UseBomb"));
		Do("touch began 600 300", "touch moved 600 300 10 10");
		Assert.Equal(0.2f, Find("RightControl").GetComponent<InputItem>().axis, 4);
		// At 45 the same drag gives 0.2; moving the slider to 0.65 zooms to 35 and lowers the look
		// to 0.13.
		Do("send BAim OnSliderChange 0.65", "touch moved 600 300 10 10");
		Assert.Equal(35, Find("MainCamera").GetComponent<Camera>().fieldOfView);
		Assert.Equal(0.13f, Find("RightControl").GetComponent<InputItem>().axis, 4);

		// Leaving the scope restores 60, the 0.4 look, the pause button and the gun.
		Do("touch ended 600 300", "click BAim", "touch began 600 300", "touch moved 600 300 10 10");
		Assert.Equal(60, Find("MainCamera").GetComponent<Camera>().fieldOfView);
		Assert.Equal(0.4f, Find("RightControl").GetComponent<InputItem>().axis, 4);
		Assert.NotNull(Find("BStop"));
		Assert.Null(Find("NearToFar"));
		Assert.True(Find("wapGun").GetComponent<SkinnedMeshRenderer>().enabled);

		// Weapon 4 scopes straight to 35, the zoom last set, while weapon 0 cannot scope.
		Do("send Player SelectWeapon 4", "click BAim");
		Assert.Equal(35, Find("MainCamera").GetComponent<Camera>().fieldOfView);
		Do("click BAim", "send Player SelectWeapon 0");
		Assert.Equal("BAim can't be clicked", Do("click BAim"));
		// While paused, BAim leaves the camera at 60.
		Do("send Player SelectWeapon 5", "click BStop", "click BAim");
		Assert.Equal(60, Find("MainCamera").GetComponent<Camera>().fieldOfView);
	}

	[Fact]
	public void TouchesMoveTheJoystickAndTheLook()
	{
		Level(2, 2);
		Do("touch began 100 100");
		Assert.True(On("LeftControl"));
		// The joystick appears at the touch x less 400: 100 gives -300.
		Assert.Equal(-300, Find("LeftControl").transform.localPosition.x);
		Do("touch moved 300 120");
		InputItem[] move = Find("LeftControl").GetComponents<InputItem>();
		Assert.Equal(4.8f, move[0].axis, 4);
		Assert.Equal(2f, move[1].axis, 4);
		Do("touch ended 300 120");
		Assert.Equal(0, move[0].axis);
		Assert.False(On("LeftControl"));
		// A drag that runs to the right half still resets when it ends or is canceled there.
		foreach (string release in new[] { "touch ended 500 120", "touch canceled 200 120" })
		{
			Do("touch began 100 100", "touch moved 200 120", "touch moved 500 120", release);
			Assert.Equal(0, move[0].axis);
			Assert.False(On("LeftControl"));
		}

		InputItem[] look = Find("RightControl").GetComponents<InputItem>();
		// A touch at (730, 80) moves no look axis.
		Do("touch began 730 80", "touch moved 730 80 10 10");
		Assert.Equal(0, look[0].axis);
		Do("touch ended 730 80", "touch began 600 300", "touch moved 600 300 10 20");
		Assert.Equal(0.4f, look[0].axis, 4);
		Assert.Equal(0.3f, look[1].axis, 4);
		// Holding still zeroes the first look axis; ending or cancelling zeroes them as well.
		Do("touch stationary 600 300");
		Assert.Equal(0, look[0].axis);
		Do("touch moved 600 300 10 20", "touch ended 600 300");
		Assert.Equal(0, look[1].axis);
		Do("touch began 600 300", "touch moved 600 300 10 20", "touch canceled 600 300");
		Assert.Equal(0, look[0].axis);
	}

	[Fact]
	public void WallHoleAndHeadshotSpriteGoAwayOnTime()
	{
		Level(2, 2);
		new GameObject("WallHole").AddComponent<WallHole>();
		// A wall hole lasts about four seconds: it is present at 3.9 and gone by 4.1.
		Do("wait 3.9");
		Assert.NotNull(Find("WallHole"));
		Do("wait 0.2");
		Assert.Null(Find("WallHole"));

		// With two headshots a second apart, the sprite is still on 0.4 seconds after the second
		// and off by 0.6, so its time counts from the latest headshot.
		Do("send Level AddScore 150", "wait 1", "send Level AddScore 150", "wait 0.4");
		Assert.True(On("HeadShoot"));
		Do("wait 0.2");
		Assert.False(On("HeadShoot"));
	}
}
