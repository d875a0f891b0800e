/*
 * Runs the main menu scene. On load it restores the mute state and shows a splash on the first
 * entry. It then rebuilds star icons and per-page scores from the PlayerPrefs high-score keys,
 * unlocks later pages, chooses which panel to open and syncs the login state, leaderboard and
 * achievements with Google Play Games. Start wires NGUI click delegates to the handlers below.
 * Those handlers show and hide GameObjects and set the menuBool, pageSelectBool, levelSelectBool
 * and helpBool flags, which backFunc reads to decide where Back leads. Unlock state lives in
 * 'Level_Unlocked_n' keys, which the level handlers check before loading a scene by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Public fields are set on the component, except nguiCam, which Start replaces with a tag lookup.
/// </summary>
public class MenuNav : MonoBehaviour {

	/// <summary>
	/// LateUpdate casts its click rays through this camera to find lock overlays.
	/// </summary>
	public Camera nguiCam;

	public UIButton timeAttack;
	public UIButton practice;
	public UIButton levelSelect;

	/// <summary>
	/// Pages 2 to 4 are hidden by levelSelectFunc while their unlock key is not 1, leaving only
	/// their lock overlay.
	/// </summary>
	public UIButton page1, page2, page3, page4;

	public UIButton backBtn;
	public UIButton help;
	/// <summary>
	/// True while the help pages are open; backFunc tests it inside each screen branch so help
	/// closes before any other step back.
	/// </summary>
	public bool helpBool;
	/// <summary>
	/// One flag per help page, and the single true entry marks the page on screen. nextFunc and
	/// previousFunc move that entry with wraparound over indices 0 to 8.
	/// </summary>
	public bool[] helpPagesBools = new bool[9];
	/// <summary>
	/// Needs at least nine entries, matched by index to helpPagesBools.
	/// </summary>
	public GameObject[] helpObjects;

	/// <summary>
	/// The button for page p, level k opens level number (p-1)*6+k and checks that unlock key; for
	/// example, P3lvl2 is level 14.
	/// </summary>
	public UIButton P1lvl1, P1lvl2, P1lvl3, P1lvl4, P1lvl5, P1lvl6;
	public UIButton P2lvl1, P2lvl2, P2lvl3, P2lvl4, P2lvl5, P2lvl6;
	public UIButton P3lvl1, P3lvl2, P3lvl3, P3lvl4, P3lvl5, P3lvl6;
	public UIButton P4lvl1, P4lvl2, P4lvl3, P4lvl4, P4lvl5, P4lvl6;
	/// <summary>
	/// levelLockedBtn and pageLockedBtn are notices: LateUpdate shows them when a lock overlay is
	/// clicked, and their own click handlers hide them again.
	/// </summary>
	public UIButton Mute, unMute, Next, Previous, LogIn, leaderBoard, achievements, signOut, levelLockedBtn, pageLockedBtn;

	/// <summary>
	/// Switches read once in Start. cheat marks levels 1 to 24 unlocked, and reset marks them
	/// locked; reset runs after cheat, so it wins when both are set. resetHiScore zeroes high-score
	/// keys 1 to 25.
	/// </summary>
	public bool cheat;
	public bool reset;
	public bool resetHiScore;
	/// <summary>
	/// The screen flags. The page handlers, levelSelectFunc and backFunc set them together when the
	/// screen changes. backFunc tests levelSelectBool first, then pageSelectBool, then menuBool.
	/// </summary>
	public bool pageSelectBool;
	public bool levelSelectBool;
	public bool menuBool;

	private bool onTimeAttackOver;
	private bool onPracticeOver;
	private bool onDifficultyOver;

	/// <summary>
	/// The stars1 to stars3 arrays are indexed by level number minus one, 0 to 23, so each needs 24
	/// entries; Start turns on one of the three per scored level.
	/// </summary>
	public GameObject[] stars0;
	public GameObject[] stars1;
	public GameObject[] stars2;
	public GameObject[] stars3;

	public bool LoggedIntoPlayServices = false;

	/// <summary>
	/// Achievement identifiers passed to Social.ReportProgress in Start when the matching score
	/// threshold is reached.
	/// </summary>
	public string PracticeBeginner = "ACHIEVEMENT_ID_PRACTICE_BEGINNER";
	public string PracticeInter = "ACHIEVEMENT_ID_PRACTICE_INTER";
	public string PracticeLegend = "ACHIEVEMENT_ID_PRACTICE_LEGEND";
	public string TotalScoreLeaderboard = "LEADERBOARD_ID_TOTAL_SCORE";
	public string Page2Unlocked = "ACHIEVEMENT_ID_PAGE2_UNLOCKED";
	public string Page3Unlocked = "ACHIEVEMENT_ID_PAGE3_UNLOCKED";
	public string Page4Unlocked = "ACHIEVEMENT_ID_PAGE4_UNLOCKED";
	public string Page1Inter = "ACHIEVEMENT_ID_PAGE1_INTER";
	public string Page2Inter = "ACHIEVEMENT_ID_PAGE2_INTER";
	public string Page3Inter = "ACHIEVEMENT_ID_PAGE3_INTER";
	public string Page4Inter = "ACHIEVEMENT_ID_PAGE4_INTER";
	public string Page1Legend = "ACHIEVEMENT_ID_PAGE1_LEGEND";
	public string Page2Legend = "ACHIEVEMENT_ID_PAGE2_LEGEND";
	public string Page3Legend = "ACHIEVEMENT_ID_PAGE3_LEGEND";
	public string Page4Legend = "ACHIEVEMENT_ID_PAGE4_LEGEND";
	public string TimeAttackBeginner = "ACHIEVEMENT_ID_TIMEATTACK_BEGINNER";
	public string TimeAttackInter = "ACHIEVEMENT_ID_TIMEATTACK_INTER";
	public string TimeAttackLegend = "ACHIEVEMENT_ID_TIMEATTACK_LEGEND";

	// Overall Score

	public int page1ScoreInt, page2ScoreInt, page3ScoreInt, page4ScoreInt;
	/// <summary>
	/// Sum of the four page star scores, sent to the leaderboard by Start and by leaderBoardFunc.
	/// </summary>
	public long totalScore;

	/// <summary>
	/// Each label shows its page's star score, written once in Start.
	/// </summary>
	public UILabel p1ScoreLabel, p2ScoreLabel, p3ScoreLabel, p4ScoreLabel;

	public GameObject levelSelectPage1;
	public GameObject levelSelectPage2;
	public GameObject levelSelectPage3;
	public GameObject levelSelectPage4;
	public GameObject pageSelect;
	public GameObject menu;
	public GameObject back;
	public GameObject page1Score;
	public GameObject page2Score;
	public GameObject page3Score;
	public GameObject page4Score;
	public GameObject helpMenu;
	public GameObject splash;

	/// <summary>
	/// Lock groups. Each levelSelectPageNLock is shown with its level page, and each PnlvlkLock is
	/// hidden there once that level's key reads 1.
	/// </summary>
	public GameObject levelSelectPage1Lock;
	public GameObject levelSelectPage2Lock;
	public GameObject levelSelectPage3Lock;
	public GameObject levelSelectPage4Lock;
	/// <summary>
	/// Shown with page select and hidden by every handler that leaves page select.
	/// </summary>
	public GameObject pageSelectLock;
	public GameObject page2Lock, page3Lock, page4Lock;
	public GameObject P1lvl2Lock, P1lvl3Lock, P1lvl4Lock, P1lvl5Lock, P1lvl6Lock;
	public GameObject P2lvl2Lock, P2lvl3Lock, P2lvl4Lock, P2lvl5Lock, P2lvl6Lock;
	public GameObject P3lvl2Lock, P3lvl3Lock, P3lvl4Lock, P3lvl5Lock, P3lvl6Lock;
	public GameObject P4lvl2Lock, P4lvl3Lock, P4lvl4Lock, P4lvl5Lock, P4lvl6Lock;

	/// <summary>
	/// Switched on by each scene-loading handler before its unlock check.
	/// </summary>
	public GameObject loadingScreen;

	private GameObject selectedOption;
	private int Difficulty;

	/// <summary>
	/// Awake runs before Start, so clearing the return flag here makes a fresh launch open the main
	/// menu in Start instead of a level page.
	/// </summary>
	private void Awake () {

		// A time scale of 0 would freeze scaled-time waits, including the WaitForSeconds in
		// hideSplash, so it is set back to 1.
		if(Time.timeScale == 0)
		{
			Time.timeScale = 1;
		}
		// A stored 1 silences all audio. Any other value, including a missing key that reads as 0,
		// plays at full volume.
		if(PlayerPrefs.GetInt ("Mute") == 1)
		{
			AudioListener.volume = 0;
		}
		else
		{
			AudioListener.volume = 1;
		}
		// SplashCheck.startGame is a static flag. Clearing it here means a later load of this
		// scene skips the splash unless the flag is set again.
		if(SplashCheck.startGame)
		{
			// The key includes ': ' and must match that exact spelling where Start reads it.
			PlayerPrefs.SetInt ("Coming_from_game: ", 0);
			splash.SetActive(true);
			SplashCheck.startGame = false;
			// The splash hides itself after 3 seconds of scaled time.
			StartCoroutine (hideSplash (3));
		}
	}
	// Use this for initialization
	void Start () {

		FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", true, true);

		//show appropriate mute button

		GooglePlayGames.PlayGamesPlatform.Activate ();

		// Only one of the mute pair is switched on here, and muteFunc and unMuteFunc swap them
		// later. Any stored value other than 0 shows unMute.
		if(PlayerPrefs.GetInt ("Mute") == 0)
		{
			Mute.gameObject.SetActive(true);
		}
		else
		{
			unMute.gameObject.SetActive(true);
		}

		// An object tagged UICamera must exist when Start runs, or this lookup has nothing to read
		// the camera from.
		nguiCam = GameObject.FindWithTag("UICamera").camera;

		//add delegates

		UIEventListener.Get(timeAttack.gameObject).onClick = timeAttackFunc;
		// Assigning with = replaces any onClick delegate already on these objects instead of
		// adding to it.
		UIEventListener.Get(practice.gameObject).onClick = practiceFunc;
		UIEventListener.Get(levelSelect.gameObject).onClick = levelSelectFunc;

		UIEventListener.Get (page1.gameObject).onClick = page1Func;
		UIEventListener.Get (page2.gameObject).onClick = page2Func;
		UIEventListener.Get (page3.gameObject).onClick = page3Func;
		UIEventListener.Get (page4.gameObject).onClick = page4Func;

		UIEventListener.Get (backBtn.gameObject).onClick = backFunc;

		// Each level button gets its own handler, which checks one fixed unlock key and loads one
		// fixed scene name.
		UIEventListener.Get (P1lvl1.gameObject).onClick = P1lvl1Func;
		UIEventListener.Get (P1lvl2.gameObject).onClick = P1lvl2Func;
		UIEventListener.Get (P1lvl3.gameObject).onClick = P1lvl3Func;
		UIEventListener.Get (P1lvl4.gameObject).onClick = P1lvl4Func;
		UIEventListener.Get (P1lvl5.gameObject).onClick = P1lvl5Func;
		UIEventListener.Get (P1lvl6.gameObject).onClick = P1lvl6Func;

		UIEventListener.Get (P2lvl1.gameObject).onClick = P2lvl1Func;
		UIEventListener.Get (P2lvl2.gameObject).onClick = P2lvl2Func;
		UIEventListener.Get (P2lvl3.gameObject).onClick = P2lvl3Func;
		UIEventListener.Get (P2lvl4.gameObject).onClick = P2lvl4Func;
		UIEventListener.Get (P2lvl5.gameObject).onClick = P2lvl5Func;
		UIEventListener.Get (P2lvl6.gameObject).onClick = P2lvl6Func;

		UIEventListener.Get (P3lvl1.gameObject).onClick = P3lvl1Func;
		UIEventListener.Get (P3lvl2.gameObject).onClick = P3lvl2Func;
		UIEventListener.Get (P3lvl3.gameObject).onClick = P3lvl3Func;
		UIEventListener.Get (P3lvl4.gameObject).onClick = P3lvl4Func;
		UIEventListener.Get (P3lvl5.gameObject).onClick = P3lvl5Func;
		UIEventListener.Get (P3lvl6.gameObject).onClick = P3lvl6Func;

		UIEventListener.Get (P4lvl1.gameObject).onClick = P4lvl1Func;
		UIEventListener.Get (P4lvl2.gameObject).onClick = P4lvl2Func;
		UIEventListener.Get (P4lvl3.gameObject).onClick = P4lvl3Func;
		UIEventListener.Get (P4lvl4.gameObject).onClick = P4lvl4Func;
		UIEventListener.Get (P4lvl5.gameObject).onClick = P4lvl5Func;
		UIEventListener.Get (P4lvl6.gameObject).onClick = P4lvl6Func;

		UIEventListener.Get (help.gameObject).onClick = helpFunc;

		UIEventListener.Get (Mute.gameObject).onClick = muteFunc;
		UIEventListener.Get (unMute.gameObject).onClick = unMuteFunc;

		UIEventListener.Get (Next.gameObject).onClick = nextFunc;
		UIEventListener.Get (Previous.gameObject).onClick = previousFunc;

		UIEventListener.Get (LogIn.gameObject).onClick = LogInFunc;
		UIEventListener.Get (leaderBoard.gameObject).onClick = leaderBoardFunc;
		UIEventListener.Get (achievements.gameObject).onClick = achievementsFunc;
		UIEventListener.Get (signOut.gameObject).onClick = signOutFunc;

		// The two lock notices dismiss themselves when clicked.
		UIEventListener.Get (pageLockedBtn.gameObject).onClick = pageLockedFunc;
		UIEventListener.Get(levelLockedBtn.gameObject).onClick = levelLockedFunc;



		//Show the stars at Level Select

		//Level_HiScore_0 is unused

		for(int scoreCount = 0; scoreCount < 24; scoreCount++)
		{
			// The high score sets the stars: 2 to 4 gives one star, 5 to 7 gives two, and 8 or
			// more gives three. The same 1, 2 or 3 is added to the score of the level's page:
			// indices 0 to 5 are page 1, 6 to 11 page 2, and so on. A score below 2 touches no
			// star object and adds nothing. For example, level 9 with a high score of 6 is index
			// 8: it shows stars2[8] and adds 2 to page 2.
			if (PlayerPrefs.GetInt ("Level_HiScore_" + (scoreCount+1)) >= 2 && PlayerPrefs.GetInt ("Level_HiScore_" + (scoreCount+1)) < 5) 
			{
				stars1 [scoreCount].gameObject.SetActive (true);
				stars2 [scoreCount].gameObject.SetActive (false);
				stars3 [scoreCount].gameObject.SetActive (false);

				if (scoreCount < 6) 
				{
					page1ScoreInt = page1ScoreInt + 1;
				}
				else if (scoreCount >= 6 && scoreCount < 12) 
				{
					page2ScoreInt = page2ScoreInt + 1;
				}
				else if (scoreCount >= 12 && scoreCount < 18) 
				{
					page3ScoreInt = page3ScoreInt + 1;
				}
				else if (scoreCount >= 18 && scoreCount < 24) 
				{
					page4ScoreInt = page4ScoreInt + 1;
				}

			} 
			else if (PlayerPrefs.GetInt ("Level_HiScore_" + (scoreCount+1)) >= 5 && PlayerPrefs.GetInt ("Level_HiScore_" + (scoreCount+1)) < 8) 
			{
				stars1 [scoreCount].gameObject.SetActive (false);
				stars2 [scoreCount].gameObject.SetActive (true);
				stars3 [scoreCount].gameObject.SetActive (false);

				if (scoreCount < 6) 
				{
					page1ScoreInt = page1ScoreInt + 2;
				}
				else if (scoreCount >= 6 && scoreCount < 12) 
				{
					page2ScoreInt = page2ScoreInt + 2;
				}
				else if (scoreCount >= 12 && scoreCount < 18) 
				{
					page3ScoreInt = page3ScoreInt + 2;
				}
				else if (scoreCount >= 18 && scoreCount < 24) 
				{
					page4ScoreInt = page4ScoreInt + 2;
				}
			}
			else if (PlayerPrefs.GetInt ("Level_HiScore_" + (scoreCount+1)) >= 8) 
			{
				stars1 [scoreCount].gameObject.SetActive (false);
				stars2 [scoreCount].gameObject.SetActive (false);
				stars3 [scoreCount].gameObject.SetActive (true);

				if (scoreCount < 6) 
				{
					page1ScoreInt = page1ScoreInt + 3;
				}
				else if (scoreCount >= 6 && scoreCount < 12) 
				{
					page2ScoreInt = page2ScoreInt + 3;
				}
				else if (scoreCount >= 12 && scoreCount < 18) 
				{
					page3ScoreInt = page3ScoreInt + 3;
				}
				else if (scoreCount >= 18 && scoreCount < 24) 
				{
					page4ScoreInt = page4ScoreInt + 3;
				}
			}
		}

		// This runs after the stars and page scores above were computed, so this Start still shows
		// the old values. Key 26 is not zeroed.
		if (resetHiScore) 
		{
			for (int hiScoreCount = 1; hiScoreCount < 26; hiScoreCount++) 
			{
				PlayerPrefs.SetInt ("Level_HiScore_" + hiScoreCount, 0);
			}
		}
		//===========UnLock Levels Cheat================
		if(cheat)
		{
			// Keys 1 to 24 cover every level on the four pages.
			for(int i = 1; i < 25; i++)
			{
				PlayerPrefs.SetInt ("Level_Unlocked_" + i, 1);	// Unlock all levels

			}
		}
		// Because this runs after the cheat loop, levels end up locked when both switches are on.
		if(reset)
		{
			for(int j = 1; j < 25; j++)
			{
				PlayerPrefs.SetInt ("Level_Unlocked_" + j, 0);	// Lock all levels			
			}
		}
		//================

		//Unlock levels debug statements
		for(int i = 1; i < 25; i++)
		{
			// Logs each stored unlock value after any cheat or reset writes.
			Debug.Log ("Level_Unlocked_" + i + " : " + PlayerPrefs.GetInt ("Level_Unlocked_" + i));
		}

		//Debug HiScores

		for(int i = 1; i < 26; i++)
		{
			// Also logs keys 25 and 26, which Start compares against the practice and time-attack
			// thresholds.
			Debug.Log ("Level_HiScore_" + i + " : " + PlayerPrefs.GetInt ("Level_HiScore_" + i));
		}

		// The labels take the totals accumulated by the star loop.
		p1ScoreLabel.text = page1ScoreInt.ToString();
		p2ScoreLabel.text = page2ScoreInt.ToString();
		p3ScoreLabel.text = page3ScoreInt.ToString();
		p4ScoreLabel.text = page4ScoreInt.ToString();

		//unlock page 2 at >Score 10
		if(page1ScoreInt >= 10)
		{
			// Ten stars on a page unlock the first level of the next page by setting keys 7, 13
			// and 19, which levelSelectFunc reads to show pages 2 to 4. These writes come after
			// reset, so a page already at 10 stars unlocks again even when reset is on. For
			// example, levels 1 to 3 at three stars plus level 4 at one star give 10 and set key
			// 7.
			PlayerPrefs.SetInt("Level_Unlocked_" + 7, 1);
		}
		//unlock page 3 at >Score 10
		if(page2ScoreInt >= 10)
		{
			PlayerPrefs.SetInt("Level_Unlocked_" + 13, 1);
		}
		//unlock page 4 at >Score 10
		if(page3ScoreInt >= 10)
		{
			PlayerPrefs.SetInt("Level_Unlocked_" + 19, 1);
		}

		// The int sum is widened to long, the type Social.ReportScore takes.
		totalScore = page1ScoreInt + page2ScoreInt + page3ScoreInt + page4ScoreInt;

		//Open the page of the level the player came from
		if(PlayerPrefs.GetInt ("Coming_from_game: ") == 1)
		{
			// Level n belongs to page (n - 1) / 6 + 1, so level 14 reopens page 3. Levels 25 and 26
			// return to the main menu. Any other value matches no case, and no panel is switched
			// on.
			switch(PlayerPrefs.GetInt ("Current_Level: "))
			{
			case 1:
			case 2:
			case 3:
			case 4:
			case 5:
			case 6:
				// The handlers never read their argument. Each new GameObject() here adds an empty
				// object to the scene.
				page1Func(new GameObject());
				break;
			case 7:
			case 8:
			case 9:
			case 10:
			case 11:
			case 12:
				page2Func(new GameObject());
				break;
			case 13:
			case 14:
			case 15:
			case 16:
			case 17:
			case 18:
				page3Func(new GameObject());
				break;
			case 19:
			case 20:
			case 21:
			case 22:
			case 23:
			case 24:
				page4Func(new GameObject());
				break;
			case 25:
			case 26:
				menu.SetActive (true);
				menuBool = true;
				break;
			}

		}
		else
		{
			// No return flag means a fresh start, so the main menu opens.
			menu.SetActive (true);
			menuBool = true;
		}
		if(PlayerPrefs.GetInt("LoggedIn") == 1 )
		{
			// A stored login triggers a silent re-authentication. The callback may run after the
			// button setup below, which goes by the stored flag rather than this result. On
			// failure, Login shows only if the player is still on the main menu.
			Social.localUser.Authenticate ((bool success) =>{
				if(success)
				{
					Debug.Log ("Login Success");
					PlayerPrefs.SetInt("LoggedIn", 1);
					
				}
				else
				{
					Debug.Log ("Login Failed");
					if(menuBool && !levelSelectBool && !pageSelectBool)
						LogIn.gameObject.SetActive(true);
				}
			});
		}

		// On the main menu, a stored 1 shows the Play Games buttons and a stored 0 shows Login.
		// Any other value, or being on another screen, shows neither.
		if(PlayerPrefs.GetInt("LoggedIn") == 1 && menuBool && !levelSelectBool && !pageSelectBool )
		{
			LogIn.gameObject.SetActive(false);
			leaderBoard.gameObject.SetActive(true);
			achievements.gameObject.SetActive(true);
			signOut.gameObject.SetActive(true);
		}
		else if(menuBool && !levelSelectBool && !pageSelectBool && PlayerPrefs.GetInt("LoggedIn")==0)
		{
			LogIn.gameObject.SetActive(true);	
		}

		if(PlayerPrefs.GetInt ("LoggedIn") == 1)
		{
			// Sends the star total to the leaderboard on every Start while the stored flag is 1.
			Social.ReportScore (totalScore, "LEADERBOARD_ID_TOTAL_SCORE", (bool done) => {
				if (done) {
					Debug.Log ("leaderboard updated");
				} else {
					Debug.Log ("leaderboard not updated");
				}
			});


			// Key 25 holds the practice high score. The thresholds are cumulative and re-reported
			// on each Start while logged in, so a score of 35 reports both Beginner and Inter. A
			// progress value of 100 marks an achievement as complete.
			if(PlayerPrefs.GetInt("Level_HiScore_" + 25) >= 10)
			{
				Social.ReportProgress (PracticeBeginner, 100, (bool success1) => {
					if (success1) {
						Debug.Log ("PracticeBeginner done");
					} else {
						Debug.Log ("PracticeBeginner not done");
					}
				});
			}
			if(PlayerPrefs.GetInt("Level_HiScore_" + 25) >= 30)
			{
				Social.ReportProgress (PracticeInter, 100, (bool success1) => {
					if (success1) {
						Debug.Log ("PracticeInter done");
					} else {
						Debug.Log ("PracticeInter not done");
					}
				});
			}
			if(PlayerPrefs.GetInt("Level_HiScore_" + 25) >= 50)
			{
				Social.ReportProgress (PracticeLegend, 100, (bool success1) => {
					if (success1) {
						Debug.Log ("PracticeLegend done");
					} else {
						Debug.Log ("PracticeLegend not done");
					}
				});
			}
			// The page achievements use the star totals from above. 10 is the same threshold that
			// unlocks the next page, 14 and 18 are the higher tiers, and 18 means all six levels
			// at three stars.
			if(page1ScoreInt >= 10)
			{
				Social.ReportProgress (Page2Unlocked, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page 2 Unlocked - sent");
					} else {
						Debug.Log ("Page 2 Unlocked - not sent");
					}
				});
			}
			if(page1ScoreInt >= 14)
			{
				Social.ReportProgress (Page1Inter, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page1Inter - sent");
					} else {
						Debug.Log ("Page1Inter- not sent");
					}
				});
			}
			if(page1ScoreInt >= 18)
			{
				Social.ReportProgress (Page1Legend, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page1Legend - sent");
					} else {
						Debug.Log ("Page1Legend - not sent");
					}
				});
			}
			if(page2ScoreInt >= 10)
			{
				Social.ReportProgress (Page3Unlocked, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page 3 Unlocked - sent");
					} else {
						Debug.Log ("Page 3 Unlocked - not sent");
					}
				});
			}
			if(page2ScoreInt >= 14)
			{
				Social.ReportProgress (Page2Inter, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page2Inter - sent");
					} else {
						Debug.Log ("Page2Inter- not sent");
					}
				});
			}
			if(page2ScoreInt >= 18)
			{
				Social.ReportProgress (Page2Legend, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page2Legend - sent");
					} else {
						Debug.Log ("Page2Legend - not sent");
					}
				});
			}
			if(page3ScoreInt >= 10)
			{
				// Page 4's unlock is reported from the page 3 score, the same score that sets key
				// 19 above.
				Social.ReportProgress (Page4Unlocked, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page 4 Unlocked - sent");
					} else {
						Debug.Log ("Page 4 Unlocked - not sent");
					}
				});
			}
			if(page3ScoreInt >= 14)
			{
				Social.ReportProgress (Page3Inter, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page3Inter - sent");
					} else {
						Debug.Log ("Page3Inter- not sent");
					}
				});
			}
			if(page3ScoreInt >= 18)
			{
				Social.ReportProgress (Page3Legend, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page3Legend - sent");
					} else {
						Debug.Log ("Page3Legend - not sent");
					}
				});
			}
			// Page 4's score reports only the two higher tiers.
			if(page4ScoreInt >= 14)
			{
				Social.ReportProgress (Page4Inter, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page4Inter - sent");
					} else {
						Debug.Log ("Page4Inter- not sent");
					}
				});
			}
			if(page4ScoreInt >= 18)
			{
				Social.ReportProgress (Page4Legend, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("Page4Legend - sent");
					} else {
						Debug.Log ("Page4Legend - not sent");
					}
				});
			}
			// Key 26 holds the time-attack high score, with thresholds of 5, 10 and 20.
			if(PlayerPrefs.GetInt("Level_HiScore_" + 26) >= 5)
			{
				Social.ReportProgress (TimeAttackBeginner, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("TimeAttackBeginner - sent");
					} else {
						Debug.Log ("TimeAttackBeginner - not sent");
					}
				});
			}
			if(PlayerPrefs.GetInt("Level_HiScore_" + 26) >= 10)
			{
				Social.ReportProgress (TimeAttackInter, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("TimeAttackInter - sent");
					} else {
						Debug.Log ("TimeAttackInter- not sent");
					}
				});
			}
			if(PlayerPrefs.GetInt("Level_HiScore_" + 26) >= 20)
			{
				Social.ReportProgress (TimeAttackLegend, 100, (bool success2) => {
					if (success2) {
						Debug.Log ("TimeAttackLegend - sent");
					} else {
						Debug.Log ("TimeAttackLegend - not sent");
					}
				});
			}

		}
	}

	/// <summary>
	/// Hides the notice; LateUpdate shows it again on the next click on a LevelLock collider.
	/// </summary>
	private void levelLockedFunc(GameObject g)
	{
		levelLockedBtn.gameObject.SetActive (false);
	}

	/// <summary>
	/// Hides the notice; LateUpdate shows it again on the next click on a PageLock collider.
	/// </summary>
	private void pageLockedFunc(GameObject g)
	{
		pageLockedBtn.gameObject.SetActive (false);
	}

	/// <summary>
	/// Re-sends totalScore before opening the leaderboard view. The view opens without waiting for
	/// the report callback.
	/// </summary>
	private void leaderBoardFunc(GameObject g)
	{
		Social.ReportScore (totalScore, "LEADERBOARD_ID_TOTAL_SCORE", (bool done) => {
			if (done) {
				Debug.Log ("leaderboard updated");
			} else {
				Debug.Log ("leaderboard not updated");
			}
		});
		Social.ShowLeaderboardUI ();
	}
	private void achievementsFunc(GameObject g)
	{
		Social.ShowAchievementsUI ();
	}
	/// <summary>
	/// The cast needs Play Games to be the active social platform, as Start makes it. Clearing
	/// LoggedIn stops the next Start from trying a silent re-authentication.
	/// </summary>
	private void signOutFunc(GameObject g)
	{
		((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut ();
		signOut.gameObject.SetActive(false);
		LogIn.gameObject.SetActive(true);
		leaderBoard.gameObject.SetActive(false);
		achievements.gameObject.SetActive(false);
		PlayerPrefs.SetInt("LoggedIn", 0);
	}
	/// <summary>
	/// The buttons and the stored flag change only inside the success callback, so a failed attempt
	/// leaves Login showing.
	/// </summary>
	private void LogInFunc(GameObject g)
	{
		Social.localUser.Authenticate ((bool success) => {
			if(success){
				Debug.Log ("Login Success");
				LogIn.gameObject.SetActive(false);
				leaderBoard.gameObject.SetActive(true);
				achievements.gameObject.SetActive(true);
				signOut.gameObject.SetActive(true);
				PlayerPrefs.SetInt("LoggedIn", 1);
			}
			else
			{
				Debug.Log ("Login Failed");
			}
		});
	}

	/// <summary>
	/// Finds the page whose flag is true and moves to the next one, wrapping from 8 back to 0. For
	/// example, with page 3 showing, page 3 hides and page 4 shows, and break stops the scan so
	/// page 4 is not advanced again. If no flag is set, nothing changes.
	/// </summary>
	private void nextFunc(GameObject g)
	{
		for(int i = 0; i < 9; i++)
		{
			if(helpPagesBools[i] == true)
			{
				int j = i + 1;
				if(j <= 8)
				{
					helpObjects[i].gameObject.SetActive(false);
					helpPagesBools[i] = false;
					helpObjects[j].gameObject.SetActive(true);
					helpPagesBools[j] = true;
					break;
				}
				else if(j == 9)
				{
					// Only the last page reaches this branch, and the loop ends after it, so the
					// scan stops without a break.
					helpObjects[i].gameObject.SetActive(false);
					helpPagesBools[i] = false;
					helpObjects[0].gameObject.SetActive(true);
					helpPagesBools[0] = true;
				}
			}
		}
	}
	/// <summary>
	/// Mirrors nextFunc, wrapping from page 0 to page 8. Both branches need break: after moving
	/// from page 0 to 8, the scan would otherwise reach index 8, find it set and step back to 7.
	/// </summary>
	private void previousFunc(GameObject g)
	{
		for(int i = 0; i < 9; i++)
		{
			if(helpPagesBools[i] == true)
			{
				int j = i - 1;

				if(j >= 0)
				{		
					helpObjects[i].gameObject.SetActive(false);
					helpPagesBools[i] = false;
					helpObjects[j].gameObject.SetActive(true);
					helpPagesBools[j] = true;
					break;
				}
				else if(j == -1)
				{
					helpObjects[i].gameObject.SetActive(false);
					helpPagesBools[i] = false;
					helpObjects[8].gameObject.SetActive(true);
					helpPagesBools[8] = true;
					break;
				}
			}
		}
	}

	IEnumerator hideSplash(float time) 
	{		
		//this is not a proper way to do swap something to other. But since we don't care about Splash at all incorporating some delay
		// for showing version numbers or company logos makes perfect sense
		yield return new WaitForSeconds(time);
		splash.SetActive (false);

	}

	/// <summary>
	/// Stores 1 so Awake and Start restore silence and the unMute button on later loads of this
	/// scene.
	/// </summary>
	private void muteFunc(GameObject g)
	{
		unMute.gameObject.SetActive(true);
		Mute.gameObject.SetActive(false);
		PlayerPrefs.SetInt("Mute", 1);
		AudioListener.volume = 0;
	}
	/// <summary>
	/// Stores 0, which Start reads to show the Mute button next time.
	/// </summary>
	private void unMuteFunc(GameObject g)
	{
		unMute.gameObject.SetActive(false);
		Mute.gameObject.SetActive(true);
		PlayerPrefs.SetInt("Mute", 0);
		AudioListener.volume = 1;
	}
	/// <summary>
	/// Opens help at page 0 and hides every other panel and the Play Games buttons. It leaves
	/// menuBool, pageSelectBool and levelSelectBool untouched, so backFunc can tell where help was
	/// opened from.
	/// </summary>
	private void helpFunc(GameObject g)
	{
		helpBool = true;
		helpPagesBools[0] = true;
		helpObjects[0].gameObject.SetActive(true);

		back.SetActive (true);
		menu.SetActive (false);
		pageSelect.SetActive (false);
		pageSelectLock.SetActive(false);
		help.gameObject.SetActive(false);

		levelSelectPage1.SetActive (false);
		levelSelectPage1Lock.SetActive (false);
		levelSelectPage2.SetActive (false);
		levelSelectPage2Lock.SetActive(false);
		levelSelectPage3.SetActive (false);
		levelSelectPage3Lock.SetActive(false);
		levelSelectPage4.SetActive (false);
		levelSelectPage4Lock.SetActive (false);
		page1Score.SetActive (false);
		page2Score.SetActive (false);
		page3Score.SetActive (false);
		page4Score.SetActive (false);
		// GooglePlay buttons hide
		LogIn.gameObject.SetActive (false);
		leaderBoard.gameObject.SetActive (false);
		achievements.gameObject.SetActive (false);
		signOut.gameObject.SetActive (false);

		helpMenu.SetActive (true);

		Previous.gameObject.SetActive (true);
		Next.gameObject.SetActive (true);
	}

	/// <summary>
	/// Picks one step from the screen flags in priority order: level page, then page select, then
	/// help over the main menu. When help is open, it closes before anything else. With only
	/// menuBool set and help closed, no branch runs.
	/// </summary>
	private void backFunc(GameObject g)
	{
		if(levelSelectBool)
		{
			// Cleared before either branch. Both branches end in levelSelectFunc, which sets
			// pageSelectBool.
			levelSelectBool = false;
			if(helpBool)
			{
				// Help opened from a level page returns to page select, not to that level page.
				helpBool = false;
				helpMenu.SetActive(false);
				Previous.gameObject.SetActive(false);
				Next.gameObject.SetActive(false);
				help.gameObject.SetActive(true);
				levelSelectFunc(new GameObject());
				// Clears every help page so the next helpFunc starts cleanly from page 0.
				for(int i = 0; i < 9; i++)
				{
					helpObjects[i].gameObject.SetActive(false);
					helpPagesBools[i] = false;
				}
			}
			else
			{
				// Level page to page select: hides all four level panels, their lock groups and
				// score labels, then redraws page select.
				helpBool = false;
				pageSelectBool = true;
				levelSelectPage1.SetActive (false);
				levelSelectPage1Lock.SetActive (false);
				levelSelectPage2.SetActive (false);
				levelSelectPage2Lock.SetActive(false);
				levelSelectPage3.SetActive (false);
				levelSelectPage3Lock.SetActive(false);
				levelSelectPage4.SetActive (false);
				levelSelectPage4Lock.SetActive (false);
				page1Score.SetActive (false);
				page2Score.SetActive (false);
				page3Score.SetActive (false);
				page4Score.SetActive (false);
				levelSelectFunc(new GameObject());
			}
		}
		else if(pageSelectBool)
		{
			if(helpBool)
			{
				// Help opened from page select closes and redraws page select through
				// levelSelectFunc, which also refreshes the page locks.
				pageSelect.gameObject.SetActive(true);
				helpMenu.gameObject.SetActive(false);
				Previous.gameObject.SetActive(false);
				Next.gameObject.SetActive(false);
				helpBool = false;
				help.gameObject.SetActive(true);
				levelSelectPage1.SetActive (false);
				levelSelectPage1Lock.SetActive (false);
				levelSelectPage2.SetActive (false);
				levelSelectPage2Lock.SetActive(false);
				levelSelectPage3.SetActive (false);
				levelSelectPage3Lock.SetActive(false);
				levelSelectPage4.SetActive (false);
				levelSelectPage4Lock.SetActive (false);
				page1Score.SetActive (false);
				page2Score.SetActive (false);
				page3Score.SetActive (false);
				page4Score.SetActive (false);
				help.gameObject.SetActive(true);
				for(int i = 0; i < 9; i++)
				{
					helpObjects[i].gameObject.SetActive(false);
					helpPagesBools[i] = false;
				}
				levelSelectFunc(new GameObject());

			}
			else
			{
				// Page select to main menu: restores the Play Games buttons from the stored
				// LoggedIn flag. Any value other than 0 or 1 shows none of them.
				Previous.gameObject.SetActive(false);
				Next.gameObject.SetActive(false);
				menuBool = true;
				pageSelectBool = false;
				menu.SetActive(true);
				back.SetActive(false);
				pageSelect.SetActive(false);
				pageSelectLock.SetActive(false);
				if(PlayerPrefs.GetInt("LoggedIn") == 1)
				{
					signOut.gameObject.SetActive(true);
					leaderBoard.gameObject.SetActive(true);
					achievements.gameObject.SetActive(true);
				}
				else if(PlayerPrefs.GetInt("LoggedIn") == 0)
				{
					Debug.Log ("Login now");
					LogIn.gameObject.SetActive(true);
				}
			}
		}
		else if(menuBool && helpBool) 
		{
			// Help opened from the main menu returns to it, with the Play Games buttons restored
			// from the stored flag.
			helpMenu.SetActive(false);
			Previous.gameObject.SetActive(false);
			Next.gameObject.SetActive(false);
			helpBool = false;
			menu.SetActive(true);
			back.SetActive(false);
			help.gameObject.SetActive(true);
			for(int i = 0; i < 9; i++)
			{
				helpObjects[i].gameObject.SetActive(false);
				helpPagesBools[i] = false;
			}
			if(PlayerPrefs.GetInt("LoggedIn") == 1)
			{
				signOut.gameObject.SetActive(true);
				leaderBoard.gameObject.SetActive(true);
				achievements.gameObject.SetActive(true);
			}
			else if(PlayerPrefs.GetInt("LoggedIn") == 0)
			{
				Debug.Log ("Login now");
				LogIn.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Shows level page 1 in place of the menu or page select. Level 1 has no lock check. For
	/// levels 2 to 6 (keys 2 to 6), an unlocked level hides its lock overlay, and a locked one
	/// hides its button, leaving the overlay for LateUpdate's LevelLock click test. These calls
	/// only hide objects, and none is shown again here.
	/// </summary>
	private void page1Func(GameObject g)
	{
		menu.SetActive (false);
		pageSelectLock.SetActive(false);
		levelSelectPage1.SetActive (true);
		pageSelect.SetActive (false);
		levelSelectPage1Lock.SetActive (true);
		back.SetActive (true);
		page1Score.SetActive (true);
		signOut.gameObject.SetActive (false);
		leaderBoard.gameObject.SetActive (false);
		achievements.gameObject.SetActive (false);
		LogIn.gameObject.SetActive (false);

		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 2) == 1)
		{
			P1lvl2Lock.SetActive (false);
		}
		else
		{	
			P1lvl2.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 3) == 1)
		{
			P1lvl3Lock.SetActive (false);
		}
		else
		{	
			P1lvl3.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 4) == 1)
		{
			P1lvl4Lock.SetActive (false);
		}
		else
		{	
			P1lvl4.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 5) == 1)
		{
			P1lvl5Lock.SetActive (false);
		}
		else
		{	
			P1lvl5.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 6) == 1)
		{
			P1lvl6Lock.SetActive (false);
		}
		else
		{	
			P1lvl6.gameObject.SetActive (false);
		}

		levelSelectBool = true;
		pageSelectBool = false;
		menuBool = false;
	}
	/// <summary>
	/// Works like page1Func with keys 8 to 12. Level 7, the page's first level, gets no overlay
	/// check here, but its click handler still tests key 7.
	/// </summary>
	private void page2Func(GameObject g)
	{
		menu.SetActive (false);
		pageSelectLock.SetActive(false);
		levelSelectPage2.SetActive (true);
		pageSelect.SetActive (false);
		levelSelectPage2Lock.SetActive (true);
		back.SetActive (true);
		page2Score.SetActive (true);
		signOut.gameObject.SetActive (false);
		leaderBoard.gameObject.SetActive (false);
		achievements.gameObject.SetActive (false);
		LogIn.gameObject.SetActive (false);

		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 8) == 1)
		{
			P2lvl2Lock.SetActive (false);
		}
		else
		{	
			P2lvl2.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 9) == 1)
		{
			P2lvl3Lock.SetActive (false);
		}
		else
		{	
			P2lvl3.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 10) == 1)
		{
			P2lvl4Lock.SetActive (false);
		}
		else
		{	
			P2lvl4.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 11) == 1)
		{
			P2lvl5Lock.SetActive (false);
		}
		else
		{	
			P2lvl5.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 12) == 1)
		{
			P2lvl6Lock.SetActive (false);
		}
		else
		{	
			P2lvl6.gameObject.SetActive (false);
		}

		levelSelectBool = true;
		pageSelectBool = false;
		menuBool = false;
	}
	/// <summary>
	/// Works like page1Func with keys 14 to 18, for levels 14 to 18.
	/// </summary>
	private void page3Func(GameObject g)
	{
		menu.SetActive (false);
		pageSelectLock.SetActive(false);
		levelSelectPage3.SetActive (true);
		pageSelect.SetActive (false);
		levelSelectPage3Lock.SetActive (true);
		back.SetActive (true);
		page3Score.SetActive (true);
		signOut.gameObject.SetActive (false);
		leaderBoard.gameObject.SetActive (false);
		achievements.gameObject.SetActive (false);
		LogIn.gameObject.SetActive (false);

		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 14) == 1)
		{
			P3lvl2Lock.SetActive (false);
		}
		else
		{	
			P3lvl2.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 15) == 1)
		{
			P3lvl3Lock.SetActive (false);
		}
		else
		{	
			P3lvl3.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 16) == 1)
		{
			P3lvl4Lock.SetActive (false);
		}
		else
		{	
			P3lvl4.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 17) == 1)
		{
			P3lvl5Lock.SetActive (false);
		}
		else
		{	
			P3lvl5.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 18) == 1)
		{
			P3lvl6Lock.SetActive (false);
		}
		else
		{	
			P3lvl6.gameObject.SetActive (false);
		}

		pageSelectBool = false;
		levelSelectBool = true;
		menuBool = false;
	}
	/// <summary>
	/// Works like page1Func with keys 20 to 24, for levels 20 to 24.
	/// </summary>
	private void page4Func(GameObject g)
	{
		menu.SetActive (false);
		pageSelectLock.SetActive(false);
		levelSelectPage4.SetActive (true);
		pageSelect.SetActive (false);
		levelSelectPage4Lock.SetActive (true);
		back.SetActive (true);
		page4Score.SetActive (true);
		signOut.gameObject.SetActive (false);
		leaderBoard.gameObject.SetActive (false);
		achievements.gameObject.SetActive (false);
		LogIn.gameObject.SetActive (false);

		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 20) == 1)
		{
			P4lvl2Lock.SetActive (false);
		}
		else
		{	
			P4lvl2.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 21) == 1)
		{
			P4lvl3Lock.SetActive (false);
		}
		else
		{	
			P4lvl3.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 22) == 1)
		{
			P4lvl4Lock.SetActive (false);
		}
		else
		{	
			P4lvl4.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 23) == 1)
		{
			P4lvl5Lock.SetActive (false);
		}
		else
		{	
			P4lvl5.gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 24) == 1)
		{
			P4lvl6Lock.SetActive (false);
		}
		else
		{	
			P4lvl6.gameObject.SetActive (false);
		}

		pageSelectBool = false;
		levelSelectBool = true;
		menuBool = false;
	}

	/// <summary>
	/// Level 1 has no unlock check. Scene names follow 'level (p-1).k' for page p, level k.
	/// </summary>
	private void P1lvl1Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		Application.LoadLevel ("level 0.1");
	}
	/// <summary>
	/// Each checked level handler turns on the loading screen before its unlock check. When the key
	/// is not 1, only a log line follows.
	/// </summary>
	private void P1lvl2Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if (PlayerPrefs.GetInt ("Level_Unlocked_" + 2) == 1) {
			Application.LoadLevel ("level 0.2");
		} else {
			Debug.Log ("Not Unlocked");
		}
	}
	private void P1lvl3Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 3) == 1)
		{
			Application.LoadLevel("level 0.3");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P1lvl4Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 4) == 1)
		{
			Application.LoadLevel("level 0.4");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P1lvl5Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 5) == 1)
		{
			Application.LoadLevel("level 0.5");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P1lvl6Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 6) == 1)
		{
			Application.LoadLevel("level 0.6");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}

	/// <summary>
	/// The page 2 handlers check keys 7 to 12 and load the scenes 'level 1.1' to 'level 1.6'.
	/// </summary>
	private void P2lvl1Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 7) == 1)
		{
			Application.LoadLevel("level 1.1");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P2lvl2Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 8) == 1)
		{
			Application.LoadLevel("level 1.2");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P2lvl3Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 9) == 1)
		{
			Application.LoadLevel("level 1.3");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P2lvl4Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 10) == 1)
		{
			Application.LoadLevel("level 1.4");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P2lvl5Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 11) == 1)
		{
			Application.LoadLevel("level 1.5");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P2lvl6Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 12) == 1)
		{
			Application.LoadLevel("level 1.6");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}

	/// <summary>
	/// The page 3 handlers check keys 13 to 18 and load the scenes 'level 2.1' to 'level 2.6'.
	/// </summary>
	private void P3lvl1Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 13) == 1)
		{
			Application.LoadLevel("level 2.1");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P3lvl2Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 14) == 1)
		{
			Application.LoadLevel("level 2.2");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P3lvl3Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 15) == 1)
		{
			Application.LoadLevel("level 2.3");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P3lvl4Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 16) == 1)
		{
			Application.LoadLevel("level 2.4");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P3lvl5Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 17) == 1)
		{
			Application.LoadLevel("level 2.5");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P3lvl6Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 18) == 1)
		{
			Application.LoadLevel("level 2.6");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}

	/// <summary>
	/// The page 4 handlers check keys 19 to 24 and load the scenes 'level 3.1' to 'level 3.6'.
	/// </summary>
	private void P4lvl1Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 19) == 1)
		{
			Application.LoadLevel("level 3.1");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P4lvl2Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 20) == 1)
		{
			Application.LoadLevel("level 3.2");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P4lvl3Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 21) == 1)
		{
			Application.LoadLevel("level 3.3");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P4lvl4Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 22) == 1)
		{
			Application.LoadLevel("level 3.4");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P4lvl5Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 23) == 1)
		{
			Application.LoadLevel("level 3.5");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}
	private void P4lvl6Func(GameObject g)
	{
		loadingScreen.SetActive(true);
		if(PlayerPrefs.GetInt ("Level_Unlocked_" + 24) == 1)
		{
			Application.LoadLevel("level 3.6");
		}
		else
		{
			Debug.Log ("Not Unlocked");
		}
	}

	/// <summary>
	/// Time attack loads without any unlock check.
	/// </summary>
	private void timeAttackFunc(GameObject g)
	{
		loadingScreen.SetActive(true);
		Application.LoadLevel("TimeAttack");
	}

	/// <summary>
	/// Practice loads the scene named 'level 0' without any unlock check.
	/// </summary>
	private void practiceFunc(GameObject g)
	{
		loadingScreen.SetActive(true);
		Application.LoadLevel("level 0");
	}

	/// <summary>
	/// Shows page select. Each of pages 2 to 4 shows either its button or its lock overlay, chosen
	/// by keys 7, 13 and 19, the first level of each page; page 1 has no lock. backFunc also calls
	/// this to return to page select.
	/// </summary>
	private void levelSelectFunc(GameObject g)
	{
		back.SetActive (true);

		pageSelect.SetActive (true);
		pageSelectLock.SetActive (true);
		LogIn.gameObject.SetActive (false);
		leaderBoard.gameObject.SetActive (false);
		achievements.gameObject.SetActive (false);
		signOut.gameObject.SetActive (false);

		// Any value other than 1, including a missing key that reads as 0, counts as locked.
		if(PlayerPrefs.GetInt("Level_Unlocked_" + 7) != 1)
		{
			page2Lock.SetActive (true);
			page2.gameObject.SetActive(false);
		}
		else
		{
			page2Lock.SetActive (false);
			page2.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level_Unlocked_" + 13) != 1)
		{
			page3Lock.SetActive (true);
			page3.gameObject.SetActive(false);
		}
		else
		{
			page3Lock.SetActive (false);
			page3.gameObject.SetActive(true);
		}
		if(PlayerPrefs.GetInt("Level_Unlocked_" + 19) != 1)
		{
			page4Lock.SetActive (true);	
			page4.gameObject.SetActive(false);
		}
		else
		{
			page4Lock.SetActive (false);
			page4.gameObject.SetActive(true);
		}
		pageSelectBool = true;
		levelSelectBool = false;
		menuBool = false;
		menu.SetActive (false);
	}
	// Update is called once per frame
	void LateUpdate () {
		onTimeAttackOver = false;
		onPracticeOver = false;
		onDifficultyOver = false;
		// GetKey is true on each frame the key is held. On Android, Unity reports the back button
		// as escape.
		if(Input.GetKey("escape"))
		{
			Application.Quit ();
		}
		if(Input.GetMouseButtonDown(0))
		{
			// The ray starts from the UI camera at the pointer position. Only the first collider
			// within 100 units is tested.
			Ray ray = nguiCam.ScreenPointToRay (Input.mousePosition);

			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit, 100))
			{
				// A hit on a collider tagged PageLock or LevelLock shows the matching notice. Any
				// other hit, including a normal button, is ignored here.
				if(hit.collider.gameObject.tag == "PageLock")
				{
					pageLockedBtn.gameObject.SetActive(true);
				}
				else if(hit.collider.gameObject.tag == "LevelLock")
				{
					levelLockedBtn.gameObject.SetActive(true);
				}
			}
		}
	}
}
