/*
 * Tests for edge rules: losing all life, score amounts that count as neither headshot nor kill,
 * the selection mark across pages, and touches outside their areas or while stopped.
 */
using UnityEngine;
using Xunit;
using static Play;

public class RulesTests
{
	public RulesTests()
	{
		Fresh();
	}

	[Fact]
	public void DamageAndGameOverRules()
	{
		Level(2, 2);
		Do("send Player ApplyDamage 30");
		Assert.Equal(0.7f, Slider("LifeBar"));
		Assert.Null(Find("FailPanel(Clone)"));
		// 500 damage takes life to 0 with no fail panel and an empty Title, unlike a time-up.
		Do("send Player ApplyDamage 500");
		Assert.Equal(0, Slider("LifeBar"));
		Assert.Equal("", Text("Title"));
		int timer = int.Parse(Text("Time"));
		// After death the clock is frozen and the buy panel no longer opens.
		Do("wait 3", "send Level ShowBuyPanel");
		Assert.Equal(timer, int.Parse(Text("Time")));
		Assert.Null(Find("BuyPanel(Clone)"));
	}

	[Fact]
	public void OnlyHeadshotsAndKillsAreCounted()
	{
		Level(1, 2);
		// 50 is neither 150 nor 100, so it only adds to money.
		Do("send Level AddScore 50");
		Assert.Equal(0, Level.theLevel.headShootNum + Level.theLevel.usalKillNum);
		Assert.False(On("HeadShoot"));
		Assert.Equal(50, Int("money"));
	}

	[Fact]
	public void SelectionMarkMovesEvenWhenTheOldLevelIsOnAnotherPage()
	{
		PlayerPrefs.SetInt("blockIDMap1", 20);
		Menu();
		Do("click BMap1", "wait 0.1", "click BPrev", "wait 0.1", "click 3");
		Assert.Equal(3, MyDefine.nowLevel);
		Assert.True(Find("3").transform.FindChild("Select").GetComponent<UISprite>().enabled);
	}

	[Fact]
	public void TouchesOutsideTheirAreasAreIgnored()
	{
		Level(2, 2);
		Do("touch began 100 450", "touch moved 300 450");
		Assert.False(On("LeftControl"));
		Assert.Equal(0, Find("LeftControl").GetComponent<InputItem>().axis);
		// While scoped, x 750 falls outside the look area and x 600 inside.
		Do("click BAim", "touch began 750 300", "touch moved 750 300 10 10");
		Assert.Equal(0, Find("RightControl").GetComponent<InputItem>().axis);
		Do("touch began 600 300", "touch moved 600 300 10 10");
		Assert.NotEqual(0, Find("RightControl").GetComponent<InputItem>().axis);
		Do("click BAim", "touch ended 600 300");
		// With isStoped set, a left touch no longer shows the joystick.
		MyDefine.isStoped = true;
		Do("touch began 100 100");
		Assert.False(On("LeftControl"));
	}
}
