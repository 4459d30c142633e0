/*
 * Tests for the menu scene. Each starts from Fresh, opens the menu with Menu() or a level with
 * Level(), then clicks, presses keys and waits through Do. Checks cover saved PlayerPrefs values,
 * MyDefine statics, sprite names and which panels hang under Panel. A tab click starts a slide
 * that has finished after one second of waiting, so tab clicks are followed by "wait 1".
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
	public MenuTests()
	{
		Fresh();
	}

	[Fact]
	public void OpeningTheMenuSeedsTheStockKeepsSavedCountsAndRestoresSettings()
	{
		PlayerPrefs.SetInt("AW50num", 4);
		PlayerPrefs.SetFloat("Volum", 0.4f);
		PlayerPrefs.SetInt("blockIDMap1", 7);
		MyDefine.mapID = 1;
		Menu();
		// Only AW50num is saved beforehand: the open writes the default stock for unset keys (20,
		// 10, 3, 2 and 0 money) and keeps the 4.
		Assert.Equal(new[] { 20, 4, 10, 3, 2, 0 }, new[] { Int("M4A1num"), Int("AW50num"), Int("AS50num"), Int("bombnum"), Int("Medicalnum"), Int("money") });
		// The saved Volum and the blockIDMap of the current mapID come back into MyDefine.
		Assert.Equal(0.4f, MyDefine.volumn);
		Assert.Equal(7, MyDefine.nowLevel);

		PlayerPrefs.SetInt("blockIDMap2", 12);
		MyDefine.mapID = 2;
		Menu();
		Assert.Equal(12, MyDefine.nowLevel);
		MyDefine.mapID = 3;
		Menu();
		// With no blockIDMap3 saved, nowLevel keeps the 12 from the map 2 open.
		Assert.Equal(12, MyDefine.nowLevel);
	}

	[Fact]
	public void ComingBackFromALevelShowsTheRatePanelUntilDontShow()
	{
		Menu();
		Assert.Null(Find("RatePanel(Clone)"));
		Level(2, 2);
		Do("click BStop", "click BQuit", "wait 0.1");
		Assert.Equal("SniperWelcome", Application.loadedLevelName);
		// A plain open shows no rate panel, but returning from a level through BQuit does.
		Assert.NotNull(Find("RatePanel(Clone)"));
		Do("click Later", "wait 0.1");
		Assert.Null(Find("RatePanel(Clone)"));
		Menu();
		// Later only closes it, so the next open still offers DontShow, which saves showRatePanel
		// as 0 and keeps the panel away.
		Do("click DontShow", "wait 0.1");
		Assert.Null(Find("RatePanel(Clone)"));
		Assert.Equal(0, Int("showRatePanel"));
		Menu();
		Assert.Null(Find("RatePanel(Clone)"));
	}

	[Fact]
	public void MenuBarLightsItsTabAndSlidesItsPanelIn()
	{
		Menu();
		Assert.Equal("SniperUI_19", Find("BMap").transform.FindChild("Background").GetComponent<UISprite>().spriteName);
		Do("click BSetting");
		Assert.True(MyDefine.menuPanelIsMoving);
		// BSetting starts a slide and switches BMap from its lit sprite to the unlit one.
		Assert.Equal("SniperUI_07", Find("BMap").transform.FindChild("Background").GetComponent<UISprite>().spriteName);
		// A tab click during a slide is dropped: a second later, only settings shows, at x 0, and
		// the slide is over.
		Do("click BShop", "wait 1");
		Assert.Null(Find("ShopPanel(Clone)"));
		Assert.Null(Find("MapPanel(Clone)"));
		Assert.Equal(0, Find("SettingPanel(Clone)").transform.localPosition.x);
		Assert.False(MyDefine.menuPanelIsMoving);

		string[] tabs = { "BShop", "BNewGame", "BMap" };
		string[] panels = { "ShopPanel(Clone)", "NewGamePanel(Clone)", "MapPanel(Clone)" };
		string[] lit = { "SniperUI_20", "SniperUI_21", "SniperUI_19" };
		for (int i = 0; i < 3; i++)
		{
			Do("click " + tabs[i], "wait 1");
			Assert.Equal(lit[i], Find(tabs[i]).transform.FindChild("Background").GetComponent<UISprite>().spriteName);
			Assert.Equal(1, Count(panels[i]));
			// Exactly one page panel remains under Panel after each switch.
			Assert.Equal(1, Find("Panel").transform.Cast<Transform>().Count(t => t.name.EndsWith("Panel(Clone)")));
		}
	}

	[Fact]
	public void PlayLoadsTheChosenMapOrOpensTheMapPanel()
	{
		string[] scenes = { "base", "City", "MaTou" };
		for (int map = 1; map <= 3; map++)
		{
			Fresh();
			Level(map, 2);
			Assert.Equal(scenes[map - 1], Application.loadedLevelName);
			Assert.Equal("L2", Text("LevelLabel"));
		}
		Fresh();
		MyDefine.mapID = 3;
		Menu();
		// With mapID 3 and nothing saved, Play from settings stays on the menu and shows the map
		// panel in place of settings.
		Do("click BSetting", "wait 1", "click BPlay", "wait 1");
		Assert.Equal("SniperWelcome", Application.loadedLevelName);
		Assert.NotNull(Find("MapPanel(Clone)"));
		Assert.Null(Find("SettingPanel(Clone)"));
	}

	[Fact]
	public void BackClosesTheLevelListElseReloadsTheMenu()
	{
		Menu();
		Do("click BMap1", "wait 0.1");
		Assert.NotNull(Find("blocksToSelect"));
		// BBack closes the level list and re-enables the map and rank buttons, while the page
		// arrows stay off.
		Do("click BBack", "wait 0.1");
		Assert.Null(Find("blocksToSelect"));
		Assert.False(MyDefine.isMapBlocksShowed);
		foreach (string button in new[] { "BMap1", "BMap2", "BMap3", "BCityRank", "BMilitaryBaseRank", "BPierRank" })
		{
			Assert.True(Clickable(button));
		}
		Assert.True(Find("cityScore").GetComponent<UILabel>().enabled);
		Assert.False(Clickable("BNext"));
		Assert.False(On("map1"));

		// Escape also closes the list; Home then reloads the menu, which gives a new Panel object.
		Do("click BMap2", "wait 0.1", "key Escape");
		Assert.Null(Find("blocksToSelect"));
		GameObject panel = Find("Panel");
		Do("key Home");
		Assert.NotSame(panel, Find("Panel"));
		Assert.Equal("SniperWelcome", Application.loadedLevelName);

		Menu();
		Do("click BMap1", "wait 0.1", "click BSetting", "wait 1");
		panel = Find("Panel");
		// With settings showing, BBack reloads the whole menu instead.
		Do("click BBack");
		Assert.NotSame(panel, Find("Panel"));
		Assert.Equal("SniperWelcome", Application.loadedLevelName);
	}

	[Fact]
	public void ChoosingAMapShowsItsPageOfLevelsAndTheArrowsTurnPages()
	{
		PlayerPrefs.SetInt("blockIDMap2", 20);
		Menu();
		Do("click BMap2", "wait 0.1");
		Assert.Equal(20, MyDefine.nowLevel);
		Assert.Equal(2, MyDefine.mapID);
		Assert.False(Clickable("BMap1"));
		Assert.False(Clickable("BMap3"));
		Assert.False(Clickable("BMap2"));
		Assert.True(On("map2"));
		Assert.False(On("map1"));
		// Level 20 sits on the page starting at 16; one Next reaches the page with 45, which is
		// last, and two Prev reach 1.
		Assert.NotNull(Find("16"));
		Assert.Null(Find("15"));
		Assert.True(Clickable("BNext") && Clickable("BPrev"));

		Do("click BNext", "wait 0.1");
		Assert.NotNull(Find("45"));
		Assert.False(Clickable("BNext"));
		Do("click BPrev", "wait 0.1", "click BPrev", "wait 0.1");
		Assert.NotNull(Find("1"));
		Assert.False(Clickable("BPrev"));
		Assert.True(Clickable("BNext"));
	}

	[Fact]
	public void LevelButtonsOpenUpToTheSavedLevelAndMoveTheSelection()
	{
		PlayerPrefs.SetInt("blockIDMap1", 3);
		Menu();
		Do("click BMap1", "wait 0.1");
		// The saved 3 shows Unlock and starts selected, while 4 shows Lock.
		Assert.True(Find("3").transform.FindChild("Unlock").GetComponent<UISprite>().enabled);
		Assert.False(Find("3").transform.FindChild("Lock").GetComponent<UISprite>().enabled);
		Assert.True(Find("4").transform.FindChild("Lock").GetComponent<UISprite>().enabled);
		Assert.True(Find("3").transform.FindChild("Select").GetComponent<UISprite>().enabled);

		Do("click 2");
		Assert.Equal(2, MyDefine.nowLevel);
		Assert.False(Find("3").transform.FindChild("Select").GetComponent<UISprite>().enabled);
		Assert.True(Find("2").transform.FindChild("Select").GetComponent<UISprite>().enabled);
		// Clicking the locked 4 changes nothing, so the mark stays on 2.
		Do("click 4", "click 2");
		Assert.Equal(2, MyDefine.nowLevel);
		Assert.False(Find("4").transform.FindChild("Select").GetComponent<UISprite>().enabled);
		Assert.True(Find("2").transform.FindChild("Select").GetComponent<UISprite>().enabled);
	}

	[Fact]
	public void MapTotalsShowTheSavedScores()
	{
		PlayerPrefs.SetInt("total1", 11);
		PlayerPrefs.SetInt("total2", 22);
		PlayerPrefs.SetInt("total3", 33);
		PlayerPrefs.SetInt("scoreMapFour", 44);
		Menu();
		Assert.Equal(new[] { "11", "22", "33", "44" }, new[] { Text("baseScore"), Text("cityScore"), Text("pierScore"), Text("survivalScore") });
	}

	[Fact]
	public void SettingsStartFromSavedValuesStoreMovesAndReset()
	{
		PlayerPrefs.SetFloat("LValue", 0.2f);
		PlayerPrefs.SetFloat("RValue", 0.8f);
		PlayerPrefs.SetFloat("Volum", 0.6f);
		Menu();
		Do("click BSetting", "wait 1");
		Assert.Equal(new[] { 0.2f, 0.8f, 0.6f }, new[] { Slider("LSlider"), Slider("RSlide"), Slider("VolumeSlider") });
		Assert.Equal(new[] { "0.2", "0.8", "0.6" }, new[] { Text("LValue"), Text("RValue"), Text("VolumeValue") });

		// A change saves the value under its label's key, updates the label and, for volume, sets
		// MyDefine.volumn, the button sounds and the Music source.
		Do("send LValue OnSliderChange 0.7", "send RValue OnSliderChange 0.1", "send VolumeValue OnSliderChange 0.3");
		Assert.Equal(new[] { 0.7f, 0.1f, 0.3f }, new[] { PlayerPrefs.GetFloat("LValue", 0), PlayerPrefs.GetFloat("RValue", 0), PlayerPrefs.GetFloat("Volum", 0) });
		Assert.Equal(new[] { "0.7", "0.1", "0.3" }, new[] { Text("LValue"), Text("RValue"), Text("VolumeValue") });
		Assert.Equal(0.3f, MyDefine.volumn);
		Assert.Equal(0.3f, Find("BPlay").GetComponent<UIButtonSound>().volume);
		Assert.Equal(0.3f, Find("BRank").GetComponent<UIButtonSound>().volume);
		Assert.Equal(0.3f, GameObject.FindGameObjectWithTag("Music").GetComponent<AudioSource>().volume);

		// Reset restores 0.5, 0.5 and full volume to the saved values, sliders and labels.
		Do("click BReset");
		Assert.Equal(new[] { 0.5f, 0.5f, 1f }, new[] { PlayerPrefs.GetFloat("LValue", 0), PlayerPrefs.GetFloat("RValue", 0), PlayerPrefs.GetFloat("Volum", 0) });
		Assert.Equal(new[] { 0.5f, 0.5f, 1f }, new[] { Slider("LSlider"), Slider("RSlide"), Slider("VolumeSlider") });
		Assert.Equal(new[] { "0.5", "0.5", "1" }, new[] { Text("LValue"), Text("RValue"), Text("VolumeValue") });
	}

	[Fact]
	public void CoinLabelFliesUpThenShowsTheMoney()
	{
		Menu();
		Do("click BShop", "wait 1");
		PlayerPrefs.SetInt("money", 1234);
		Do("send Coin1000 theStart", "wait 0.5");
		Assert.True(Find("Coin1000").GetComponent<UILabel>().enabled);
		Assert.True(Find("Coin1000").transform.localPosition.y > 0);
		Do("wait 1.5");
		Assert.False(Find("Coin1000").GetComponent<UILabel>().enabled);
		// Two seconds after theStart the label is hidden, back at y -255, and LabelCoin shows the
		// money saved after the shop opened.
		Assert.Equal(-255, Find("Coin1000").transform.localPosition.y);
		Assert.Equal("1234", Text("LabelCoin"));
	}
}
