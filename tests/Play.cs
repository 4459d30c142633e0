/*
 * Game state lives in statics shared by every test (PlayerPrefs, MyDefine and Time.timeScale), so
 * each test class calls Fresh in its constructor, and the assembly attribute stops tests from
 * running in parallel. Menu and Level open scenes through Host, Do runs command lines in order,
 * and the other helpers each read one component of a named object.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game through the example's loader and commands, from a fresh state.
static class Play
{
	public static void Fresh()
	{
		PlayerPrefs.DeleteAll();
		MyDefine.nowLevel = 0;
		MyDefine.mapID = 2;
		MyDefine.panelID = 0;
		MyDefine.volumn = 1;
		MyDefine.isBack = false;
		MyDefine.isStoped = false;
		MyDefine.isBuying = false;
		MyDefine.menuPanelIsMoving = false;
		MyDefine.isMapBlocksShowed = false;
		Time.timeScale = 1;
	}

	public static void Menu()
	{
		Host.Open("SniperWelcome");
	}

	// Opens a level through the menu's Play button, with the guide already seen unless asked for.
	public static void Level(int map, int level, bool guide = false)
	{
		MyDefine.mapID = map;
		MyDefine.nowLevel = level;
		PlayerPrefs.SetInt("blockIDMap" + map, level);
		if (!guide)
		{
			PlayerPrefs.SetInt("showGuide", 0);
		}
		Menu();
		Do("click BPlay", "wait 0.1");
	}

	public static string Do(params string[] lines)
	{
		// With no lines, Do returns null; otherwise it returns only the last line's answer, such
		// as a "can't be clicked" refusal.
		string answer = null;
		foreach (string line in lines)
		{
			answer = Host.Run(line);
		}
		return answer;
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static int Count(string name)
	{
		// Walks every root and all its descendants, counting only active objects.
		return Engine.roots.SelectMany(All).Count(go => go.name == name && go.activeInHierarchy);
	}

	static IEnumerable<GameObject> All(GameObject go)
	{
		return new[] { go }.Concat(go.transform.Cast<Transform>().SelectMany(t => All(t.gameObject)));
	}

	public static string Text(string name)
	{
		return Find(name).GetComponent<UILabel>().text;
	}

	public static bool On(string name)
	{
		return Find(name).GetComponent<UISprite>().enabled;
	}

	public static bool Clickable(string name)
	{
		return Find(name).GetComponent<BoxCollider>().enabled;
	}

	public static float Slider(string name)
	{
		return Find(name).GetComponent<UISlider>().sliderValue;
	}

	public static int Int(string key)
	{
		// The -1 default tells an unset key apart from a saved 0.
		return PlayerPrefs.GetInt(key, -1);
	}
}
