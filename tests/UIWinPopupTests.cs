/*
 * Tests that load the win popup through WinScene.Load, advance the simulated clock with
 * Engine.Run, then check the popup's texts, sprites and star objects together with what the
 * console, Social.Active and Advertisement.shownCount captured. Because those services are static,
 * the constructor resets them for each test, and sounds are read back from captured console lines.
 * Engine.Run calls accumulate, so later checks in one test continue from the clock that earlier
 * calls left.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using Xunit;

// The win scene as the example program loads it; each test reads what the popup shows and what the stand-ins recorded.
public class UIWinPopupTests
{
	StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit builds a new instance for each test, so this constructor gives each test its own
	/// output writer, a fresh Local with empty score and achievement maps, and an ad count of zero.
	/// </summary>
	public UIWinPopupTests()
	{
		Console.SetOut(output);
		Social.Active = new Local();
		Advertisement.shownCount = 0;
	}

	string[] Sounds()
	{
		// Keeps only audio lines and cuts the 13-character prefix; Trim drops a carriage return
		// left after splitting on newline, so "Audio: plays star1\r" gives "star1".
		return output.ToString().Split('\n').Where(l => l.StartsWith("Audio: plays ")).Select(l => l.Substring(13).Trim()).ToArray();
	}

	[Fact]
	public void PopupOpensWithLevelScoreBonusCakeAndOneLifeBack()
	{
		UIWinPopup popup = WinScene.Load(5, 1500, 3, 1, 3);
		// Run(0) still runs one frame, since the loop tests time <= end, so pending Start calls
		// and due coroutine steps happen.
		Engine.Run(0);

		Assert.Equal("Level 5", popup.levelText.text);
		Assert.Equal("Score: 1500", popup.scoreText.text);
		Assert.Equal(Configure.instance.bonus3Star.ToString(), popup.bonusText.text);
		Assert.Equal("cake_1_4", popup.cake.sprite.name);
		Assert.False(popup.buttonText.transform.parent.gameObject.activeSelf);
		Assert.Equal("Next", popup.buttonText.text);
		Assert.Equal(4, Configure.instance.life);
	}

	[Fact]
	public void StarsAreRevealedWithSoundsAndEffectsThenAdThenButton()
	{
		UIWinPopup popup = WinScene.Load(5, 1500, 3, 1, null);
		GameObject button = popup.buttonText.transform.parent.gameObject;
		// Each frame is 1/64 s and the clock carries over between calls, so the checks below fall
		// after about 0.9, 2.1, 3.1 and 4.1 seconds of play.
		Engine.Run(0.9f);
		Assert.False(popup.star1.gameObject.activeSelf);
		Assert.Empty(Sounds());

		Engine.Run(1.2f);
		Assert.True(popup.star1.gameObject.activeSelf && popup.star2.gameObject.activeSelf && popup.star3.gameObject.activeSelf);
		Assert.Equal(new[] { "star1", "star2", "star3" }, Sounds());
		foreach (Image star in new[] { popup.star1, popup.star2, popup.star3 })
		{
			Assert.Equal(1, star.transform.childCount);
			Assert.Equal("StarExplode(Clone)", star.transform.GetChild(0).name);
		}
		Assert.Equal(0, Advertisement.shownCount);

		Engine.Run(1f);
		Assert.Equal(1, Advertisement.shownCount);
		Assert.False(button.activeSelf);

		Engine.Run(1f);
		Assert.True(button.activeSelf);
	}

	[Fact]
	public void ScoreGoesToTheLevelsLeaderboard()
	{
		WinScene.Load(5, 1500, 3, 1, null);
		Engine.Run(0);

		Assert.Equal(new[] { "LEADERBOARD_ID_LEVEL_5" }, Social.Active.scores.Keys);
		Assert.Equal(1500, Social.Active.scores["LEADERBOARD_ID_LEVEL_5"]);
	}

	[Fact]
	public void AchievementIsReportedOnItsLevel()
	{
		WinScene.Load(16, 1500, 3, 1, null);
		Engine.Run(0);

		Assert.Equal(new[] { "ACHIEVEMENT_ID_LEVEL_16" }, Social.Active.achievements.Keys);
		Assert.Equal(100, Social.Active.achievements["ACHIEVEMENT_ID_LEVEL_16"]);
	}

	[Fact]
	public void ButtonSetsAutoPopupToTheNextLevel()
	{
		UIWinPopup popup = WinScene.Load(5, 1500, 3, 1, null);
		Engine.Run(4f);
		popup.MapAutoPopup();

		Assert.Equal(6, Configure.instance.autoPopup);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void BonusStarsAndSoundsFollowTheStarCount(int count)
	{
		UIWinPopup popup = WinScene.Load(5, 1500, count, 1, null);
		Engine.Run(4f);

		Configure configure = Configure.instance;
		string[] bonus = { "0", configure.bonus1Star.ToString(), configure.bonus2Star.ToString(), configure.bonus3Star.ToString() };
		Assert.Equal(bonus[count], popup.bonusText.text);
		Image[] stars = { popup.star1, popup.star2, popup.star3 };
		// For count 2 the expected pattern is true, true, false, and Sounds must then hold only
		// star1 and star2, in that order.
		Assert.Equal(stars.Select((s, i) => i < count).ToArray(), stars.Select(s => s.gameObject.activeSelf).ToArray());
		Assert.Equal(new[] { "star1", "star2", "star3" }.Take(count).ToArray(), Sounds());
	}

	[Fact]
	public void LifeAtMaxLifeStaysThere()
	{
		WinScene.Load(5, 1500, 3, 1, 5);
		Engine.Run(0);

		Assert.Equal(Configure.instance.maxLife, Configure.instance.life);
	}

	[Fact]
	public void ButtonSaysCloseAtTheLastLevel()
	{
		UIWinPopup popup = WinScene.Load(134, 1500, 3, 1, null);
		Engine.Run(0);

		Assert.Equal("Close", popup.buttonText.text);
	}

	[Fact]
	public void LevelPastTheLeaderboardsAndWithoutAchievementReportsNothing()
	{
		WinScene.Load(135, 1500, 3, 1, null);
		Engine.Run(0);

		Assert.Empty(Social.Active.scores);
		Assert.Empty(Social.Active.achievements);
	}
}
