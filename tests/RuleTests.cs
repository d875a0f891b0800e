/*
 * Exercises the menu, level and ball rules through xUnit facts that each load a scene with seeded
 * PlayerPrefs given as "key=value" strings. Each fact then drives scripted inputs such as "click",
 * "tap" and "wait" through the shared GameTest helpers. Results are read back from shown objects,
 * label text, PlayerPrefs, the loaded level index and the captured log.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests : GameTest {
	[Fact]
	public void StarBandsPageScoresAndUnlocksAtTen() {
		// A score maps to stars per level: 1 gives none, 2 and 4 give one, 5 and 7 give two, 8 and
		// 100 give three. Page 1 (levels 1 to 6) then sums 0+1+1+2+2+3 = 9, and page 2 sums
		// 3+3+3+1 = 10. Page 3 gives 8, page 4 gives 3, and the total is 30.
		Load("Menu", "Level_HiScore_1=1", "Level_HiScore_2=2", "Level_HiScore_3=4", "Level_HiScore_4=5", "Level_HiScore_5=7", "Level_HiScore_6=8",
			"Level_HiScore_7=8", "Level_HiScore_8=8", "Level_HiScore_9=8", "Level_HiScore_10=2",
			"Level_HiScore_13=8", "Level_HiScore_14=8", "Level_HiScore_15=5", "Level_HiScore_19=100");
		Assert.False(Shown("stars1[0]") || Shown("stars2[0]") || Shown("stars3[0]"));
		Assert.True(Shown("stars1[1]") && Shown("stars1[2]") && Shown("stars2[3]") && Shown("stars2[4]") && Shown("stars3[5]"));
		Assert.Equal(new[] { "9", "10", "8", "3" }, new[] { "p1ScoreLabel", "p2ScoreLabel", "p3ScoreLabel", "p4ScoreLabel" }.Select(n => Get<UILabel>(n).text));
		// Page 2's 10 unlocks level 13, while page 1's 9 leaves level 7 locked and page 3's 8
		// leaves level 19 locked.
		Assert.Equal(new[] { 0, 1, 0 }, new[] { 7, 13, 19 }.Select(k => PlayerPrefs.GetInt("Level_Unlocked_" + k)));
		Assert.Equal(30, Get<MenuNav>("MenuNav").totalScore);
	}

	[Fact]
	public void ResetRunsAfterCheatAndScoresStillUnlockAndHiScoresClearNextStart() {
		// The switches are static, so the finally block clears them even when Load throws, keeping
		// them out of later facts.
		Host.switches = new[] { "cheat", "reset", "resetHiScore" };
		try {
			Load("Menu", "Level_HiScore_1=8", "Level_HiScore_2=8", "Level_HiScore_3=8", "Level_HiScore_4=8", "Level_HiScore_25=5", "Level_HiScore_26=5");
		}
		finally {
			Host.switches = new string[0];
		}
		// With reset after cheat, level 2 stays locked, yet page 1's 12 stars still unlock level
		// 7.
		Assert.Equal(0, PlayerPrefs.GetInt("Level_Unlocked_2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level_Unlocked_7"));
		Assert.True(Shown("stars3[0]"));
		// Hi scores for levels 1 and 25 are cleared while level 26 keeps its 5.
		Assert.Equal(0, PlayerPrefs.GetInt("Level_HiScore_1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level_HiScore_25"));
		Assert.Equal(5, PlayerPrefs.GetInt("Level_HiScore_26"));
	}

	[Fact]
	public void LevelButtonsAndNextLevelAreGatedByUnlockKeys() {
		for (int key = 1; key <= 24; key++) {
			// Key 8, for example, gives page (7/6)+1 = 2 and slot (7%6)+1 = 2, so "click P2lvl2".
			string button = "click P" + ((key - 1) / 6 + 1) + "lvl" + ((key - 1) % 6 + 1);
			Load("Menu");
			Run(button);
			// Level 1 is open without a key, while any other locked button loads index 27 instead.
			Assert.Equal(key == 1 ? 1 : 27, Application.loadedLevel);
			Load("Menu", "Level_Unlocked_" + key + "=1");
			Run(button);
			Assert.Equal(key, Application.loadedLevel);
		}
		// Next level from "level 0.5" follows key 6, and the other scenes land on 27 whatever key
		// is set.
		foreach (var (scene, unlocked, expected) in new[] { ("level 0.5", "Level_Unlocked_6=1", 6), ("level 0.5", "Level_Unlocked_7=1", 27),
			("level 3.6", "Level_Unlocked_1=1", 27), ("level 0", "Level_Unlocked_26=1", 27), ("TimeAttack", "Level_Unlocked_27=1", 27) }) {
			Load(scene, unlocked, "firstTimeDone=1");
			Run("click LNextLevel");
			Assert.Equal(expected, Application.loadedLevel);
		}
	}

	[Fact]
	public void HelpWrapsBothWaysInMenuAndLevel() {
		foreach (var scene in new[] { "Menu", "level 0.1" }) {
			Load(scene);
			// Only the menu needs the help button pressed before paging.
			if (scene == "Menu")
				Run("click help");
			Run("click Previous");
			Assert.True(Shown("helpObjects[8]"));
			Assert.False(Shown("helpObjects[0]"));
			Run("click Next");
			Assert.True(Shown("helpObjects[0]"));
			// Nine pages make a full cycle, so nine Next clicks return to page 0 with exactly one
			// page active.
			for (int i = 0; i < 9; i++)
				Run("click Next");
			Assert.True(Shown("helpObjects[0]"));
			Assert.Equal(1, Engine.Objects.Count(o => o.name.StartsWith("helpObjects") && o.activeSelf));
		}
	}

	[Fact]
	public void BackStepsUpFromPageSelectAndFromHelpOverPagesAndLevels() {
		Load("Menu");
		Run("click levelSelect", "click backBtn");
		Assert.True(Shown("menu"));
		Assert.False(Shown("pageSelect"));
		Run("click levelSelect", "click help", "click Next", "click backBtn");
		Assert.True(Shown("pageSelect"));
		Assert.False(Shown("helpMenu") || Shown("helpObjects[1]"));
		Run("click page1", "click help", "click backBtn");
		Assert.True(Shown("pageSelect"));
		Assert.False(Shown("levelSelectPage1") || Shown("helpObjects[0]") || Shown("helpMenu"));
	}

	[Fact]
	public void AtMostSevenBouncesAndNoneOnBallOrNoBounce() {
		Play("level 0.1");
		Run("tap wall");
		var ball = Get<Ball>("Ball(Clone)");
		for (int i = 0; i < 9; i++) {
			// Pinning the ball against the wall each step forces a contact, yet bounce markers
			// stop at 7.
			ball.transform.position = new Vector3(0, 0, -2);
			Run("wait 0.1");
		}
		Assert.Equal(7, Count("bounce(Clone)"));
		ball.resetThrow = true;
		Run("wait 1.1");
		Assert.Equal(0, ball.bounceCounter);
		Obj("wall").tag = "NoBounce";
		Run("tap wall", "tap wall", "wait 1");
		Assert.Equal(0, Count("bounce(Clone)"));
	}

	[Fact]
	public void PracticeBallReturnsAfterTenSecondsRestartedByASecondShotAndCancelUsesLowerT() {
		Play("level 0");
		Run("tap wall", "wait 5");
		var ball = Obj("Ball(Clone)");
		// A second shot at 5 s restarts the ten-second timer, so the ball is still out 5 s later.
		ball.GetComponent<Ball>().Shoot();
		Run("wait 5");
		Assert.NotEqual(Obj("upperT").transform.position, ball.transform.position);
		Run("wait 5");
		Assert.Equal(Obj("upperT").transform.position, ball.transform.position);
		Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
		// With isLower set, the cancelled throw returns the ball to lowerT rather than upperT.
		ball.GetComponent<Ball>().isLower = true;
		ball.GetComponent<Ball>().resetThrow = true;
		Run("wait 0.02");
		Assert.Equal(Obj("lowerT").transform.position, ball.transform.position);
	}

	[Fact]
	public void SilentSignInIsTriedOnlyWhenLoggedIn() {
		Load("Menu", "LoggedIn=0");
		Assert.DoesNotContain("Login Success", log.ToString());
		Assert.True(Shown("LogIn"));
		Load("Menu", "LoggedIn=1");
		Assert.Contains("Login Success", log.ToString());
		Assert.Contains("leaderboard updated", log.ToString());
		Assert.False(Shown("LogIn"));
		Assert.True(Shown("leaderBoard"));
	}

	[Fact]
	public void AchievementThresholdsAreReportedOnMenuStart() {
		// Page 1's 14 stars pass the Inter threshold but not Legend, and page 4's 18 stars pass
		// both.
		Load("Menu", "LoggedIn=1", "Level_HiScore_25=30", "Level_HiScore_26=5",
			"Level_HiScore_1=8", "Level_HiScore_2=8", "Level_HiScore_3=8", "Level_HiScore_4=8", "Level_HiScore_5=5",
			"Level_HiScore_19=8", "Level_HiScore_20=8", "Level_HiScore_21=8", "Level_HiScore_22=8", "Level_HiScore_23=8", "Level_HiScore_24=8");
		string text = log.ToString();
		foreach (var sent in new[] { "PracticeBeginner done", "PracticeInter done", "Page 2 Unlocked - sent", "Page1Inter - sent",
			"Page4Inter - sent", "Page4Legend - sent", "TimeAttackBeginner - sent" })
			Assert.Contains(sent, text);
		// These checks match substrings, so any message containing these names would fail the
		// fact.
		foreach (var unsent in new[] { "PracticeLegend", "Page1Legend", "Page 3 Unlocked", "Page2Inter", "TimeAttackInter" })
			Assert.DoesNotContain(unsent, text);
	}
}
