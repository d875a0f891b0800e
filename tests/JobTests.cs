/*
 * These facts each load a scene through GameTest.Load, drive it with the host's typed commands,
 * then check named objects, prefs, the loaded build index and the captured console log. Time moves
 * only through "wait", at 50 frames a second of scaled time. Boundaries are checked in pairs: a
 * wait just short of a moment, then 0.1 s (5 frames) more. Build indices come from Host.scenes: 1
 * is level 0.1, 25 practice, 26 time attack, 27 Menu. Names such as stars3[0] or helpObjects[6]
 * are the blanks Host.Fill makes for empty fields.
 */
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>
/// One short test a job of the design's job list.
/// </summary>
public class JobTests : GameTest {
	[Fact]
	public void GameStartClearsFlagBuzzesAndLoadsMenu() {
		// With the file gone, the prefs text read below can only come from a save made while the
		// Intro loaded; PlayerPrefs writes each pref as the key, a tab, then the value.
		File.Delete("PlayerPrefs.txt");
		Load("Intro", "Coming_from_game: =1");
		Assert.Contains("Coming_from_game: \t0", File.ReadAllText("PlayerPrefs.txt"));
		// 9.9 s is 495 frames with no buzzer clone yet; 5 frames more must make one.
		Run("wait 9.9");
		Assert.Null(Obj("buzzerfx(Clone)"));
		Run("wait 0.1");
		Assert.NotNull(Obj("buzzerfx(Clone)"));
		Run("wait 1");
		Assert.Equal(27, Application.loadedLevel);
	}

	[Fact]
	public void IntroCinematicRunsItsTimelineAndAnyKeySkips() {
		Load("Cinematic");
		// tearplane is on the host's shownByScripts list, so it starts hidden and must be shown by
		// 5 s.
		Run("wait 4.9");
		Assert.False(Shown("tearplane"));
		Run("wait 0.1");
		Assert.True(Shown("tearplane"));
		Run("wait 5");
		Assert.Null(Obj("boxL"));
		Assert.Null(Obj("boxR"));
		Assert.NotNull(Obj("buzzerfx(Clone)"));
		Assert.True(Shown("gui"));
		Run("wait 5");
		Assert.Null(Obj("cloth"));
		// The key is held for one frame; a level requested then loads at that frame's end, so the
		// check already sees the Menu.
		Run("key space");
		Assert.Equal(27, Application.loadedLevel);
	}

	[Fact]
	public void MenuOpeningRestoresTimeAndVolumeShowsSplashOnce() {
		// Without firstTimeDone this level stops time, as LevelGuiPlaysPausesAndMovesOn asserts,
		// so the menu's own reset to 1 is what the test sees; startGame is set back after
		// GameTest.Load cleared it.
		Load("level 0.1", "Mute=1");
		SplashCheck.startGame = true;
		Engine.Load("Menu");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Shown("splash"));
		Assert.Contains("Flurry session started", log.ToString());
		Assert.IsType<PlayGamesPlatform>(Social.Active);
		Run("wait 3");
		Assert.False(Shown("splash"));
		// startGame is static and stays cleared, so a second menu load shows no splash.
		Engine.Load("Menu");
		Assert.False(Shown("splash"));
	}

	[Fact]
	public void StarsAndPageScoresComeFromHiScores() {
		// Star array index i is level i + 1. Page 1's label, 11, is its star total 3 + 3 + 3 + 2,
		// page 2's is the 1 star of level 7, and totalScore is their sum, 12.
		Load("Menu", "Level_HiScore_1=8", "Level_HiScore_2=8", "Level_HiScore_3=8", "Level_HiScore_4=5", "Level_HiScore_7=2");
		Assert.True(Shown("stars3[0]"));
		Assert.True(Shown("stars2[3]"));
		Assert.True(Shown("stars1[6]"));
		Assert.Equal("11", Get<UILabel>("p1ScoreLabel").text);
		Assert.Equal("1", Get<UILabel>("p2ScoreLabel").text);
		Assert.Equal(1, PlayerPrefs.GetInt("Level_Unlocked_7"));
		Assert.Equal(12, Get<MenuNav>("MenuNav").totalScore);
	}

	[Fact]
	public void CheatSwitchUnlocksEveryLevel() {
		// Fill sets the public bool field named cheat to true while the scene loads; the finally
		// block empties the static list so later tests start without it.
		Host.switches = new[] { "cheat" };
		try {
			Load("Menu");
		}
		finally {
			Host.switches = new string[0];
		}
		for (int i = 1; i < 25; i++)
			Assert.Equal(1, PlayerPrefs.GetInt("Level_Unlocked_" + i));
	}

	[Fact]
	public void LevelSelectShowsPagesLocksAndNotices() {
		Load("Menu");
		Run("click levelSelect");
		Assert.True(Shown("pageSelect"));
		Assert.True(Shown("page2Lock"));
		Assert.False(Shown("page2"));
		// A tap presses the mouse at the object's position for one frame. The name matches
		// ^page\dLock$, so Blank tagged the object PageLock and gave it a collider for the ray to
		// hit.
		Run("tap page2Lock");
		Assert.True(Shown("pageLockedBtn"));
		Run("click pageLockedBtn", "click page1");
		Assert.False(Shown("pageLockedBtn"));
		Assert.True(Shown("levelSelectPage1"));
		Assert.False(Shown("P1lvl2"));
		// P1lvl2Lock matches the LevelLock pattern in the same way.
		Run("tap P1lvl2Lock");
		Assert.True(Shown("levelLockedBtn"));
		Run("click levelLockedBtn", "click backBtn");
		Assert.False(Shown("levelLockedBtn"));
		Assert.True(Shown("pageSelect"));
		Assert.False(Shown("levelSelectPage1"));
	}

	[Fact]
	public void LaunchingLoadsLevelsPracticeAndTimeAttack() {
		Load("Menu");
		// With cleared prefs level 2 is locked: the menu stays loaded and logs the notice, while
		// level 1 loads index 1.
		Run("click P1lvl2");
		Assert.Equal(27, Application.loadedLevel);
		Assert.Contains("Not Unlocked", log.ToString());
		Run("click P1lvl1");
		Assert.Equal(1, Application.loadedLevel);
		// Each launch leaves the menu, so it is reloaded before the next click.
		Load("Menu");
		Run("click practice");
		Assert.Equal(25, Application.loadedLevel);
		Load("Menu");
		Run("click timeAttack");
		Assert.Equal(26, Application.loadedLevel);
	}

	[Fact]
	public void ComingBackFromALevelOpensItsPage() {
		Load("level 1.2", "firstTimeDone=1");
		// Level 1.2 is index 8 (6 x page 1 + level 2), which is stored as the current level and
		// makes the menu open page 2.
		Run("click lSelectLevel");
		Assert.Equal(27, Application.loadedLevel);
		Assert.Equal(8, PlayerPrefs.GetInt("Current_Level: "));
		Assert.True(Shown("levelSelectPage2"));
		Assert.False(Shown("menu"));
		// Time attack, like practice, returns to the main menu.
		Load("TimeAttack", "firstTimeDone=1");
		Run("click gSelectLevel");
		Assert.True(Shown("menu"));
	}

	[Fact]
	public void HelpOpensOnPageZeroWalksAndGoesBack() {
		Load("Menu");
		// helpObjects gets 9 blanks in Fill, so six Next clicks from page 0 reach page 6 of 0-8.
		Run("click help");
		Assert.True(Shown("helpObjects[0]"));
		Assert.False(Shown("menu"));
		Run("click Next", "click Next", "click Next", "click Next", "click Next", "click Next");
		Assert.True(Shown("helpObjects[6]"));
		Assert.False(Shown("helpObjects[5]"));
		Run("click backBtn");
		Assert.True(Shown("menu"));
		Assert.False(Shown("helpObjects[6]") || Shown("helpMenu"));
	}

	[Fact]
	public void MuteIsStoredAndRestoredOnTheNextScene() {
		Load("Menu");
		Run("click Mute");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Shown("unMute"));
		// The level loads at the frame's end with prefs kept, so the stored Mute state carries
		// over.
		Run("click P1lvl1");
		Assert.True(Shown("unMute"));
		Assert.False(Shown("Mute"));
		Run("click unMute");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("Mute"));
	}

	[Fact]
	public void PlayGamesLogInLeaderboardAchievementsAndSignOut() {
		Load("Menu", "Level_HiScore_1=8");
		// Sign-in always succeeds here. The total score 3 is the three stars of Level_HiScore_1=8,
		// and the platform prints it because the score was reported while signed in.
		Run("click LogIn");
		Assert.Equal(1, PlayerPrefs.GetInt("LoggedIn"));
		Assert.True(Shown("leaderBoard"));
		Assert.True(Shown("signOut"));
		Run("click leaderBoard", "click achievements");
		Assert.Contains("Leaderboard LEADERBOARD_ID_TOTAL_SCORE: 3", log.ToString());
		Run("click signOut");
		Assert.Equal(0, PlayerPrefs.GetInt("LoggedIn"));
		Assert.True(Shown("LogIn"));
		Assert.False(Shown("leaderBoard"));
	}

	[Fact]
	public void EscapeQuitsFromMenuAndLevel() {
		Load("Menu");
		// Engine.Load resets quit, so the second escape check is not left over from the first.
		Run("key escape");
		Assert.True(Engine.quit);
		Load("level 0.1");
		Run("key escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelGuiPlaysPausesAndMovesOn() {
		// Without firstTimeDone the help screen opens, with time stopped and firing blocked.
		Load("level 0.1", "Level_Unlocked_2=1");
		Assert.True(Shown("helpscreen"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Get<Spawn>("Spawn").stopMouse);
		Run("click back", "click play");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Get<Spawn>("Spawn").stopMouse);
		Run("click pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shown("pauseMenu"));
		Run("click PContinue");
		Assert.Equal(1, Time.timeScale);
		// The label is set by hand; one 0.02 s frame later Lscore must copy it.
		Get<UILabel>("score").text = "7";
		Run("wait 0.02");
		Assert.Equal("7", Get<UILabel>("Lscore").text);
		Run("click LNextLevel");
		Assert.Equal(2, Application.loadedLevel);
		Run("click PRestart");
		Assert.Equal(2, Application.loadedLevel);
		Run("click LMainMenu");
		Assert.Equal(27, Application.loadedLevel);
	}

	[Fact]
	public void ClickFiresABallThatIsErasedAfterTenSeconds() {
		Load("level 0.1", "firstTimeDone=1");
		// Before play, stopMouse is set, so this tap fires nothing.
		Run("tap wall");
		Assert.Null(Obj("Ball(Clone)"));
		Run("click play", "tap wall", "wait 9.9");
		Assert.NotNull(Obj("Ball(Clone)"));
		Run("wait 0.1");
		Assert.Null(Obj("Ball(Clone)"));
	}

	[Fact]
	public void BallHittingTheWallMakesABounceBurst() {
		Play("level 0.1");
		// The impulse alone gives velocity (0, 0, 20) from z = -10, and the unit boxes overlap
		// once z passes -1. That happens on frame 23 (0.46 s), within the wait.
		Run("tap wall", "wait 0.5");
		Assert.Equal(1, Count("bounce(Clone)"));
		Run("wait 1");
		Assert.Equal(0, Count("bounce(Clone)"));
	}

	[Fact]
	public void BallEnteringBallDestroyIsDestroyedWithABurst() {
		Play("level 0.1");
		// BallDestroy's collider is a trigger, so the overlap sends OnTriggerEnter instead of
		// OnCollisionEnter.
		Run("tap BallDestroy", "wait 1");
		Assert.Null(Obj("Ball(Clone)"));
		Assert.NotNull(Obj("burstEffect(Clone)"));
		Run("wait 2");
		Assert.Null(Obj("burstEffect(Clone)"));
	}

	[Fact]
	public void TapOnABoomPushesTheBallAway() {
		Play("level 0.1");
		Run("tap wall");
		var ball = Obj("Ball(Clone)");
		ball.GetComponent<Ball>().resetThrow = true;
		Run("wait 0.02", "tap boom");
		Vector3 v = ball.rigidbody.velocity, away = ball.transform.position - Obj("boom").transform.position;
		// A positive dot product means the velocity points away from the boom.
		Assert.True(v.x * away.x + v.y * away.y + v.z * away.z > 0);
	}

	[Fact]
	public void DotsGrowCopyOnceAndVanish() {
		Load("level 0.1", "firstTimeDone=1");
		var dot = Obj("Dots");
		Run("wait 0.02");
		// After one frame the x scale must be 0.0015, compared to four decimals.
		Assert.Equal(0.0015f, dot.transform.localScale.x, 4);
		Run("wait 0.7");
		// A second object named Dots must exist by 0.72 s, and the first must be removed by 1.32
		// s.
		Assert.Equal(2, Count("Dots"));
		Run("wait 0.6");
		Assert.DoesNotContain(dot, Engine.Objects);
	}

	[Fact]
	public void AudienceSetsOneOfFiveBools() {
		Load("level 0.1", "firstTimeDone=1");
		Run("wait 0.02");
		var anim = Get<Animator>("Audience");
		Assert.Equal(.25f, anim.speed);
		int on = 0;
		foreach (var name in new[] { "Bool", "Bool0", "Bool1", "Bool2", "Bool3" })
			on += anim.GetBool(name) ? 1 : 0;
		Assert.Equal(1, on);
	}
}
