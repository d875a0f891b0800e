/*
 * Drives the in-game NGUI menus by wiring each button's click to a handler that toggles panels,
 * Time.timeScale, the Spawn mouse lock, mute settings in PlayerPrefs or a scene load. Start
 * freezes the game until the play button or the help screen's back button sets timeScale back to
 * 1. The help screen is a nine-page carousel in which helpPagesBools marks the single visible
 * entry of helpObjects.
 */
using UnityEngine;

public class GuiScript : MonoBehaviour {

	//button objects.
	public UIButton PMainMenu;
	public UIButton PRestart;
	public UIButton PContinue;
	public UIButton LMainMenu;
	public UIButton LRestart;
	public UIButton LNextLevel;
	public UIButton pause;
	public UIButton GMainMenu;
	public UIButton GRestart;
	public UIButton lSelectLevel;
	public UIButton pSelectLevel;
	public UIButton gSelectLevel;
	//labels
	public UILabel remain;
	public UILabel score;
	public UILabel hiScore;
	public UILabel Lscore; //lscore shows the same score for level and gameover
	public UILabel timeLeft;
	//Panels.
	public GameObject pauseMenu;
	public GameObject levelComplete;
	public GameObject gameOverMenu;
	public GameObject ballsLeft; //turret and wall.
	public GameObject playGO;  //panel showing Great Job.
	//for loading screen.
	public GameObject loadingScreen;
	public GameObject helpscreen;
	

	/// <summary>
	/// Found in Start; stopMouse is set true whenever the game is frozen and false when play
	/// resumes.
	/// </summary>
	private Spawn spawn; //spawn object reference to stop the ball firing while pause panel is on.

	//buttons for the instr panel to be shown while pausing the game.
	public UIButton Mute;
	public UIButton unMute;
	public UIButton play;
	public UIButton Next;
	public UIButton Previous;
	public UIButton help;
	public UIButton back;

	//stars for level score.
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;

	//help objects.
	public bool helpBool;
	/// <summary>
	/// Index i matches helpObjects[i]; the loops index 0 to 8, so helpObjects needs at least nine
	/// entries.
	/// </summary>
	public bool[] helpPagesBools = new bool[9];
	public bool resetTest;

	public GameObject[] helpObjects;         //store all instruction objects in a particular sequence in this array.

	// Use this for initialization
	void Start () {

		// Clearing the flag makes the help screen open again as if on the first run.
		if (resetTest) {
			PlayerPrefs.SetInt ("firstTimeDone", 0);	
		}


				if (PlayerPrefs.GetInt ("firstTimeDone") != 1) {

						PlayerPrefs.SetInt ("firstTimeDone", 1);
						// helpFunc ignores its argument, but new GameObject() still adds an empty
						// object to the scene.
						helpFunc (new GameObject ());
			
				}

	spawn = (Spawn)FindObjectOfType(typeof(Spawn));
		// The game opens frozen; ContinueFunc or backFunc sets timeScale back to 1.
		Time.timeScale = 0;
		spawn.stopMouse=true;
	//for mute button logic.


		if (PlayerPrefs.GetInt("Mute")==0){
			Mute.gameObject.SetActive(true);
			}
		else{unMute.gameObject.SetActive(true);}

			//function calls.
		UIEventListener.Get(PMainMenu.gameObject).onClick = mainMenuFunc;
		UIEventListener.Get(PRestart.gameObject).onClick = restartFunc;
		UIEventListener.Get(PContinue.gameObject).onClick = PContinueFunc;
		UIEventListener.Get(play.gameObject).onClick = ContinueFunc;
		UIEventListener.Get(pause.gameObject).onClick = pauseFunc;
		UIEventListener.Get(LMainMenu.gameObject).onClick = mainMenuFunc;
		UIEventListener.Get(LRestart.gameObject).onClick = restartFunc;
		UIEventListener.Get(LNextLevel.gameObject).onClick = nextLevelFunc;
		UIEventListener.Get(pSelectLevel.gameObject).onClick = lSelectLevelFunc;
		UIEventListener.Get(gSelectLevel.gameObject).onClick = lSelectLevelFunc;
		UIEventListener.Get(lSelectLevel.gameObject).onClick = lSelectLevelFunc;
		UIEventListener.Get(GMainMenu.gameObject).onClick = mainMenuFunc;
		UIEventListener.Get(GRestart.gameObject).onClick = restartFunc;
		UIEventListener.Get(Mute.gameObject).onClick = muteFunc;
		UIEventListener.Get(unMute.gameObject).onClick = unMuteFunc;

	UIEventListener.Get(Next.gameObject).onClick = nextFunc;
	UIEventListener.Get(Previous.gameObject).onClick = previousFunc;
	UIEventListener.Get(help.gameObject).onClick = helpFunc;
	UIEventListener.Get(back.gameObject).onClick = backFunc;
	}
	
	// Update is called once per frame
	void Update () {
	// Copied every frame so the level-complete and game-over panels always show the live score.
	Lscore.text=score.text;
	

		if (Input.GetKey("escape"))
		Application.Quit();
			


	}
	void helpFunc(GameObject g)
	{

		// Opens at page 0; hiding the help button keeps it from being pressed again while the
		// pages are showing.
		Time.timeScale = 0;
		help.gameObject.SetActive(false);
		helpBool = true;
		
		helpPagesBools[0] = true;
		helpObjects[0].gameObject.SetActive(true);	
		back.gameObject.SetActive (true);
			
		helpscreen.SetActive(true);
		Previous.gameObject.SetActive(true);
		Next.gameObject.SetActive(true);
	}
	void nextFunc(GameObject g)
	{
		// Advances from the first visible page to the next one; for example, page 3 moves to page
		// 4, while page 8 gives j = 9 and wraps to page 0.
		for (int i=0;i<9;i++) {
						if (helpPagesBools[i] == true) {
								int j = i + 1;
								if (j <= 8) {
										helpObjects [i].gameObject.SetActive (false);
										helpPagesBools [i] = false;

										helpObjects [j].gameObject.SetActive (true);
										helpPagesBools [j] = true;
										break;
								}
								else if(j == 9)
								{
										helpObjects [i].gameObject.SetActive (false);
										helpPagesBools [i] = false;

										helpObjects [0].gameObject.SetActive (true);
										helpPagesBools [0] = true;
								}
						}
				}
	}
	void backFunc(GameObject g)
	{
		Time.timeScale = 1;
		help.gameObject.SetActive(true);
		Previous.gameObject.SetActive(false);
		Next.gameObject.SetActive(false);
		helpscreen.gameObject.SetActive(false); back.gameObject.SetActive (false);
		// Hiding every page and clearing every flag makes the next helpFunc start cleanly at page
		// 0.
		for (int i=0;i<9;i++) {
			helpObjects [i].gameObject.SetActive (false);
			helpPagesBools [i] = false;
				}
	}
	void previousFunc(GameObject g)
	{
	for (int i=0;i<9;i++) {
						if (helpPagesBools[i] == true) {
								// Steps back one page; page 0 gives j = -1 and wraps to page 8.
								int j = i - 1;
								if (j >= 0) {
										helpObjects [i].gameObject.SetActive (false);
										helpPagesBools [i] = false;
										helpObjects [j].gameObject.SetActive (true);
										helpPagesBools [j] = true;
										break;
								}
								else if(j == -1)
								{
										helpObjects [i].gameObject.SetActive (false);
										helpPagesBools [i] = false;

										helpObjects [8].gameObject.SetActive (true);
										helpPagesBools [8] = true;
										break;
								}
						}
						}
	}
	void lSelectLevelFunc(GameObject g) {
		// This key is set to 1 here and 0 in mainMenuFunc. Its text, colon and space included,
		// must match wherever it is read. Current_Level: tells the menu which page to reopen.
		PlayerPrefs.SetInt("Coming_from_game: ",1);
		PlayerPrefs.SetInt("Current_Level: ",Application.loadedLevel);
		loadingScreen.SetActive(true);
		Application.LoadLevel("Menu");
	}
	void muteFunc(GameObject g)
	{
		unMute.gameObject.SetActive(true);
		Mute.gameObject.SetActive(false);
		
		PlayerPrefs.SetInt("Mute",1);
		// Volume 0 silences all audio, and the stored flag restores this state in the next Start.
		AudioListener.volume=0;
	}
	void unMuteFunc(GameObject g)
	{
		unMute.gameObject.SetActive(false);
		Mute.gameObject.SetActive(true);
		PlayerPrefs.SetInt("Mute",0);

		AudioListener.volume=1;
	}
	void pauseFunc(GameObject g)
	{
		// Freezes physics and timed coroutines and blocks firing until PContinueFunc undoes each
		// step.
		Time.timeScale = 0;
		help.gameObject.SetActive(false);
		pauseMenu.SetActive(true);
		spawn.stopMouse=true;
	}
	void PContinueFunc(GameObject g)
	{
	Time.timeScale = 1;
	pauseMenu.SetActive(false);
	help.gameObject.SetActive(true);
	spawn.stopMouse=false;
	}
	void ContinueFunc(GameObject g)
	{

		Time.timeScale = 1;
	playGO.SetActive(false);
	// Build indices 25 and 26 are the levels Ball treats as target shooting, and they never show
	// the balls-left panel.
	if((Application.loadedLevel!=26 && Application.loadedLevel!=25))
	ballsLeft.gameObject.SetActive(true);
	score.transform.parent.gameObject.SetActive(true);
	pause.gameObject.SetActive(true);
	help.gameObject.SetActive(true);
	spawn.stopMouse=false;
	}
	void nextLevelFunc(GameObject g)
	{
	loadingScreen.SetActive(true);
		int level=Application.loadedLevel;
		// For example, on level 7 with Level_Unlocked_8 set to 1, level 8 loads; otherwise, or
		// outside levels 1 to 24, the Menu scene opens.
		if(level>=1 && level<=24 && PlayerPrefs.GetInt("Level_Unlocked_"+(level+1))==1)
		Application.LoadLevel(level+1);
	else
	Application.LoadLevel("Menu");
	}
	void mainMenuFunc(GameObject g)
	{
		loadingScreen.SetActive(true);
		PlayerPrefs.SetInt("Coming_from_game: ",0);
		Application.LoadLevel("Menu");
	}
	void restartFunc(GameObject g)
	{
		loadingScreen.SetActive(true);
		// Reloading the current build index rebuilds the scene, which resets its state.
		Application.LoadLevel(Application.loadedLevel);
	}
}
