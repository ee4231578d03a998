/*
 * Drives one Unity scene's menus, car and level selection, race countdown, race clock, coin-based
 * unlocks and result screens, and is reached as a scene-wide singleton through Instance. Progress
 * is kept in PlayerPrefs and in the static islevelselection flag, so it survives the reload of the
 * "GamePlay" scene that OnMenuiop, OnRestarttime, NextLevelplay and nextround trigger. Start reads
 * those keys back to rebuild locks and the chosen car, and after a restart it launches the race at
 * once. Button handlers mostly change fields and the GameManager state. Update turns that state
 * into the visible panel, runs the countdown and the race clock, and keeps the garage car display
 * in step with JeepButtonCounter. Delayed steps use Invoke, which counts scaled time, and the ad
 * steps end by setting Time.timeScale to zero.
 */
using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;

public class GUIManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so Instance is null until this component has woken, and it points at whichever
	/// GUIManager woke last.
	/// </summary>
	private static GUIManager instance;
	/// <summary>
	/// Indexed 0 to 29 in Awake, so the array must hold at least 30 objects. Whether they are shown
	/// depends on the "supportchest" PlayerPrefs key.
	/// </summary>
	public GameObject[] chesttexture;
	/// <summary>
	/// Indexed 0 to 9 in Awake and always toggled opposite to chesttexture.
	/// </summary>
	public GameObject[] muzzle;
	/// <summary>
	/// Indexed 0 to 2 in Awake and toggled together with muzzle.
	/// </summary>
	public GameObject[] goggle;

	public GameObject mainMenuObj;
	public GameObject gameHUDObj;
	public GameObject levelsObj;
	public GameObject pauseObj;
	public GameObject gameOverObj;
	public GameObject levelCompleteObj;
	public GameObject howToPlayObj;
	public GameObject quitObj;
	
	
	/// <summary>
	/// Garage car models, indexed by JeepButtonCounter - 1. Entries 0 to 4 are used, so five are
	/// needed.
	/// </summary>
	public GameObject [] grageCarsArray; 
	public GameObject[] levelsArray;
	/// <summary>
	/// Per-level scene roots, indexed by levels - 1 (level 1 uses entry 0, level 5 uses entry 4).
	/// </summary>
	public GameObject[] levelsArrayo;
	public GameObject[] targetArray;
	/// <summary>
	/// Highlight objects for the chosen car. Exactly one of entries 0 to 4 is turned on, the one at
	/// JeepButtonCounter - 1.
	/// </summary>
	public GameObject[] selection; 
	public GameObject[] camsel;
	/// <summary>
	/// Entries 0 to 3 are turned on when the matching car lock (lock2 to lock5) is removed, whether
	/// at Start or at purchase time.
	/// </summary>
	public GameObject[] playlock;
	/// <summary>
	/// Indexed 0 to 5 in Update. Entry 5 is only ever turned off there.
	/// </summary>
	public GameObject[] playselection;
	 public GameObject[] playbuttontest;
	
	
	/// <summary>
	/// True after the last car step was Next, false after Previous. Update uses it to decide which
	/// neighbouring garage car to hide.
	/// </summary>
	public bool isNext;
	public bool isNextlevel;
	public bool isNotDisableFunction; 
	public GameObject nextButton;
	public GameObject previousButton;
	public GameObject levelpannel;
	public GameObject jeepmenu;
	public GameObject mainmenuecam;
	public static GUIManager Instance
	{
		get 
		{
			return instance;
		}
	}
	public GameObject RcciCanvas;
	public GameObject level2lock;
	public GameObject level3lock;
	public GameObject level4lock;
	public GameObject level5lock;
	public GameObject level6lock;
	public GameObject level7lock;
	public GameObject level8lock;
	public GameObject level9lock;
	public GameObject level10lock;
	public GameObject level11lock;
	public GameObject level12lock;
	public GameObject level13lock;
	public GameObject level14lock;
	public GameObject level15lock;
	public Text levelnum;

	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;

	

	public GameObject Player;

	/// <summary>
	/// The 1-based number of the chosen car, kept between 1 and 5 by Next and Previous. It is
	/// stored as "SelectedPlayerCar".
	/// </summary>
	public int JeepButtonCounter = 1;
	public int LevelButtonCounter = 1;
	/// <summary>
	/// The chosen mode, from 1 to 5. It selects the levelsArrayo entry, the race clock and the
	/// opponent that StartLevel1 and Update enable.
	/// </summary>
	public int levels = 1;
	public Transform playerCar;
	public GameObject notenoughpoints;
	public Text timer;
	/// <summary>
	/// Seconds left in the race. Update counts it down only in the GAME state, and reaching zero or
	/// less calls Gameover.
	/// </summary>
	public float time;

	public GameObject isloading;


	/// <summary>
	/// Raised once per scene load by levelcomplwtwspeebss, through the iscomplete gate.
	/// </summary>
	public int levelss;

	[SerializeField]
	private InappPurchases Inapp;
	/// <summary>
	/// Static, so unlike the instance fields it outlives a scene reload. When true, the next Start
	/// opens the level panel instead of the main menu.
	/// </summary>
	public static bool  islevelselection ;

	/// <summary>
	/// One-shot gate: the first level completion after a load flips it to false, so the counter
	/// bump and the completion ad happen only once.
	/// </summary>
	public bool iscomplete = true;

	public Text youLose;
	public GameObject screendamage;
	public GameObject AnimSetBost;
	public Animator anim;
	public GameObject pannell;
	/// <summary>
	/// Static and never read or written in this class.
	/// </summary>
	public static Vector3 carpo;
	public GameObject maincanm;
	public GameObject selectioncam;

	/// <summary>
	/// Runs before Start on this object, which is why Instance is already set for other scripts
	/// during their Start. startdownanim is scheduled for 1 second later. Changecam's camera index
	/// is reset to 0 here, before any handler changes it to 5 or 112.
	/// </summary>
	void Awake () {
		Invoke("startdownanim",1);
		Changecam.Instance.camIndex=0;
		
		instance = this;

		// GetInt returns 0 when the key is missing, so a fresh install takes this branch: all 30
		// chest items hidden, the 10 muzzle and 3 goggle items shown. Any other stored value shows
		// the reverse.
		if (PlayerPrefs.GetInt ("supportchest") == 0) {

		
			chesttexture [0].SetActive (false);
			chesttexture [1].SetActive (false);
			chesttexture [2].SetActive (false);
			chesttexture [3].SetActive (false);
			chesttexture [4].SetActive (false);
			chesttexture [5].SetActive (false);
			chesttexture [6].SetActive (false);
			chesttexture [7].SetActive (false);
			chesttexture [8].SetActive (false);
			chesttexture [9].SetActive (false);
			chesttexture [10].SetActive (false);
			chesttexture [11].SetActive (false);
			chesttexture [12].SetActive (false);
			chesttexture [13].SetActive (false);
			chesttexture [14].SetActive (false);
			chesttexture [15].SetActive (false);
			chesttexture [16].SetActive (false);
			chesttexture [17].SetActive (false);
			chesttexture [18].SetActive (false);
			chesttexture [19].SetActive (false);
			chesttexture [20].SetActive (false);
			chesttexture [21].SetActive (false);
			chesttexture [22].SetActive (false);
			chesttexture [23].SetActive (false);
			chesttexture [24].SetActive (false);
			chesttexture [25].SetActive (false);
			chesttexture [26].SetActive (false);
			chesttexture [27].SetActive (false);
			chesttexture [28].SetActive (false);
			chesttexture [29].SetActive (false);

		muzzle [0].SetActive (true);
		muzzle [1].SetActive (true);
		muzzle [2].SetActive (true);
		muzzle [3].SetActive (true);
		muzzle [4].SetActive (true);
		muzzle [5].SetActive (true);
		muzzle [6].SetActive (true);
		muzzle [7].SetActive (true);
		muzzle [8].SetActive (true);
		muzzle [9].SetActive (true);


		goggle [0].SetActive (true);
		goggle [1].SetActive (true);
		goggle [2].SetActive (true);
			

		} else {

			muzzle [0].SetActive (false);
			muzzle [1].SetActive (false);
			muzzle [2].SetActive (false);
			muzzle [3].SetActive (false);
			muzzle [4].SetActive (false);
			muzzle [5].SetActive (false);
			muzzle [6].SetActive (false);
			muzzle [7].SetActive (false);
			muzzle [8].SetActive (false);
			muzzle [9].SetActive (false);

			goggle [0].SetActive (false);
			goggle [1].SetActive (false);
			goggle [2].SetActive (false);

			chesttexture [0].SetActive (true);
			chesttexture [1].SetActive (true);
			chesttexture [2].SetActive (true);
			chesttexture [3].SetActive (true);
			chesttexture [4].SetActive (true);
			chesttexture [5].SetActive (true);
			chesttexture [6].SetActive (true);
			chesttexture [7].SetActive (true);
			chesttexture [8].SetActive (true);
			chesttexture [9].SetActive (true);
			chesttexture [10].SetActive (true);
			chesttexture [11].SetActive (true);
			chesttexture [12].SetActive (true);
			chesttexture [13].SetActive (true);
			chesttexture [14].SetActive (true);
			chesttexture [15].SetActive (true);
			chesttexture [16].SetActive (true);
			chesttexture [17].SetActive (true);
			chesttexture [18].SetActive (true);
			chesttexture [19].SetActive (true);
			chesttexture [20].SetActive (true);
			chesttexture [21].SetActive (true);
			chesttexture [22].SetActive (true);
			chesttexture [23].SetActive (true);
			chesttexture [24].SetActive (true);
			chesttexture [25].SetActive (true);
			chesttexture [26].SetActive (true);
			chesttexture [27].SetActive (true);
			chesttexture [28].SetActive (true);
			chesttexture [29].SetActive (true);
		
		
		}
	}
	public GameObject suportcam;
	public GameObject rabitcam;
	public GameObject gamecam1;
	public GameObject gamecam2;

	public GameObject SIDECAM;
	public GameObject SIDECAM2;
	public GameObject SIDECAM3;
	public GameObject SIDECAM4;
	public GameObject SIDECAM5;
	public Animator anim1;
	public Animator anim2;
	public Animator anim3;
	public Animator anim4;
	public Animator anim5;
	public Animator anim6;
	public Animator anim7;
	public Animator anim8;
	public Animator up;
	public Animator down;
	public Animator animp1; 
	public Animator animp2; 
	public Animator animp3;
	public Animator animp4; 
	public Animator animp5; 
	public Animator animp6; 
	public Animator animp7;
	public Animator animp8; 

	public GameObject purchaseitgoogle;
	public GameObject purchaseitchest;
	public GameObject purchaseitmuzzle;
	

	public GameObject startobject;

	public GameObject round2lock;
	public GameObject round3lock;
	public GameObject round4lock;
	public GameObject round5lock;
	public GameObject tornmentlock;
	public GameObject horselock;
	public GameObject tigerlock;
	public GameObject notenoygjcoin; 
	public GameObject[] allcames;

	
	/// <summary>
	/// Sets bool "a" on the eight animators anim1 to anim8. Nothing in this class calls it.
	/// </summary>
	public void In()
	{
		anim1.SetBool("a",true);
		anim2.SetBool("a",true);
		anim3.SetBool("a",true);
		anim4.SetBool("a",true);
		anim5.SetBool("a",true);
		anim6.SetBool("a",true);
		anim7.SetBool("a",true);
		anim8.SetBool("a",true);
	}

	/// <summary>
	/// Writes a log line for every trigger contact. An object tagged "dogat" only adds a second
	/// identical line.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		Debug.Log ("dddd");
		if (col.gameObject.tag == "dogat") {
			Debug.Log ("dddd");


		}
	}
	/// <summary>
	/// Sets "down" on the down animator, the same call Start makes first.
	/// </summary>
	public void upanim()
	{
		down.SetBool("down",true);
		
	}
	public GameObject suppotpannel;
	public bool raceee;
	/// <summary>
	/// chestpannel, muzzlepannel and googlepannel each swap the support panel for one purchase
	/// panel. oksuport hides all three and brings the support panel back.
	/// </summary>
	public void chestpannel()
	{
		purchaseitchest.SetActive (true);
		suppotpannel.SetActive (false);
	}
	public void muzzlepannel()
	{
		purchaseitmuzzle.SetActive (true);
		suppotpannel.SetActive (false);
	}
	public void googlepannel()
	{
		purchaseitgoogle.SetActive (true);
		suppotpannel.SetActive (false);
	}

	public void oksuport()
	{
		purchaseitgoogle.SetActive (false);
		purchaseitmuzzle.SetActive (false);
		purchaseitchest.SetActive (false);
		suppotpannel.SetActive (true);
	}

	/// <summary>
	/// Rebuilds the scene from static and stored state. The menu or the level panel comes from
	/// islevelselection, an optional immediate race comes from "onrestart1", and locks and the
	/// shown car come from PlayerPrefs. It also clears the run score and makes sure time runs,
	/// since a reload can follow a pause that set Time.timeScale to 0.
	/// </summary>
	void Start () {

		down.SetBool("down",true);
		anim1.SetBool("w",true);
		anim2.SetBool("w",true);
		anim3.SetBool("w",true);
		anim4.SetBool("w",true);
		anim5.SetBool("w",true);
		anim6.SetBool("w",true);
		anim7.SetBool("w",true);
		anim8.SetBool("w",true);

		 suppotpannel.SetActive (false);


		// islevelselection is set true by levelcomplwtwspeebss and false by OnMenuiop, so after
		// finishing a race the reload lands on level selection.
		if (islevelselection) {
			levelpannel.SetActive (true);
			GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
			jeepmenu.SetActive (false);
		} else {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
			gameHUDObj.SetActive (false);
			levelpannel.SetActive (false);
			jeepmenu.SetActive (true);

		}
		StaticClass.score=0;



		Time.timeScale = 1f;

		// Restart path: OnRestarttime stores level, car and this flag before reloading. The race
		// starts straight away with no menus, and the flag is cleared so a later reload shows
		// menus again.
		if (PlayerPrefs.GetInt ("onrestart1", 0) == 1) {
			Debug.Log ("Levelselected" + PlayerPrefs.GetInt ("Selectedlevels"));

			levels = PlayerPrefs.GetInt ("Selectedlevels");
			JeepButtonCounter = PlayerPrefs.GetInt ("SelectedPlayerCar");
			// An absent "SelectedPlayerCar" reads as 0 and gives index -1 here.
			grageCarsArray [JeepButtonCounter - 1].SetActive (true);
			StartLevel1 ();
			PlayerPrefs.SetInt ("onrestart1", 0);
		}
		// Each "roundlockN" defaults to 1 and is written as N+1 when round N is won. For example,
		// winning round 2 stores roundlock2 = 3, which passes the >= 3 test and removes
		// round3lock.
		if (PlayerPrefs.GetInt ("roundlock1", 1) >= 2) {
			round2lock.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("roundlock2", 1) >= 3) {
			round3lock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("roundlock3", 1) >= 4) {
			round4lock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("roundlock4", 1) >= 5) {
			round5lock.SetActive (false);
		}


		// These three keys are written only by the purchase handlers, with exactly the values
		// compared here (2, 3 and 4). The default of 1 keeps every lock shown.
		if (PlayerPrefs.GetInt ("LockLevelt", 1) >= 2) {
			tornmentlock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("LockLevelh", 1) >= 3) {
			horselock.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("LockLeveltr", 1) >= 4) {
			tigerlock.SetActive (false);
		}



		// These keys default to 0. Only the value 1 written by jeep2lock to jeep5lock removes
		// lock2 to lock5.
		if (PlayerPrefs.GetInt ("LockLevel1") == 1) {
			lock2.SetActive (false);
			playlock [0].SetActive (true);
		}
		if (PlayerPrefs.GetInt ("LockLevel2") == 1) {
			playlock [1].SetActive (true);
			lock3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("LockLevel3") == 1) {
			playlock [2].SetActive (true);
			lock4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("LockLevel4") == 1) {
			playlock [3].SetActive (true);
			lock5.SetActive (false);
		}

		// The stored car is shown again here even on the restart path, where StartLevel1 has just
		// hidden all garage cars.
		if (PlayerPrefs.HasKey ("SelectedPlayerCar")) {
			JeepButtonCounter = PlayerPrefs.GetInt ("SelectedPlayerCar");
			grageCarsArray [JeepButtonCounter - 1].SetActive (true);
		} else {
			JeepButtonCounter = 1;
			grageCarsArray [JeepButtonCounter - 1].SetActive (true);
		}


		isNotDisableFunction = false;
		// Fills the score labels one second in, once ScoreManager has had a chance to load its
		// totals.
		Invoke("delayfcu",1);


	}


	/// <summary>
	/// levebackToselection and supportbacktolevel step back one panel. The second one also swaps
	/// the support camera for the selection camera.
	/// </summary>
	public void levebackToselection()
	{
		levelpannel.SetActive (false);
		jeepmenu.SetActive (true);
	}
	public void supportbacktolevel()
	{
		levelpannel.SetActive (true);
		suppotpannel.SetActive (false);
		suportcam.SetActive (false);
		selectioncam.SetActive (true);
	}

	public void oknetwoking()
	{
	}
	/// <summary>
	/// Returns from car selection to the main menu camera and state and requests an ad.
	/// </summary>
	public void selectionbacktomenue()
	{
		maincanm.SetActive (true);
		selectioncam.SetActive (false);
		jeepmenu.SetActive (false);
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		AdsManager.Instance.ShowAppLovin ();
	}


	/// <summary>
	/// Unlock pattern shared by the mode and car purchases: if the balance covers the price, hide
	/// the lock, spend the coins, and save both the new balance and the unlock key that Start
	/// checks. With 1500 coins this leaves 500 and stores LockLevelt = 2. A balance equal to the
	/// price is enough.
	/// </summary>
	public void tornmrntlock()
	{
		if (ScoreManager.Instance.totalscore >= 1000) {
			tornmentlock.SetActive(false);
			playlock[0].SetActive(true);
			ScoreManager.Instance.totalscore-= 1000;
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLevelt", 2);
		} 
		else{
			// Stays visible until ok1 hides it.
			notenoygjcoin.SetActive (true);

		}
	}

	/// <summary>
	/// Price 3000. It stores LockLevelh = 3, the value Start tests with &gt;= 3.
	/// </summary>
	public void horsevsdoog()
	{
		if (ScoreManager.Instance.totalscore >= 3000) {
			horselock.SetActive(false);
			ScoreManager.Instance.totalscore-= 3000;
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLevelh", 3);
		} 
		else{
			notenoygjcoin.SetActive (true);
			
		}
	}

	/// <summary>
	/// Price 4000. It stores LockLeveltr = 4, the value Start tests with &gt;= 4.
	/// </summary>
	public void triggervsdoog()
	{
		if (ScoreManager.Instance.totalscore >= 4000) {
			tigerlock.SetActive(false);
			ScoreManager.Instance.totalscore-= 4000;
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLeveltr", 4);
		} 
		else{
			notenoygjcoin.SetActive (true);
			
		}
	}

	/// <summary>
	/// Car unlocks cost 1000, 3000, 6000 and 7000 for cars 2 to 5. Each one writes LockLevel1 to
	/// LockLevel4 = 1.
	/// </summary>
	public void jeep2lock()
	{
		if (ScoreManager.Instance.totalscore >= 1000) {
			lock2.SetActive(false);
			playlock[0].SetActive(true);
			ScoreManager.Instance.totalscore-= 1000;
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLevel1", 1);
		} 
		else{


			// On failure this uses the main menu's own panel, which hideP closes after 3 seconds
			// of scaled time.
			mainmenu.instance.notEnoughCoinsPanel.SetActive(true);
			Invoke("hideP",3);
	
		}
	}


	public void jeep3lock()
	{
		if (ScoreManager.Instance.totalscore >= 3000) {
			playlock[1].SetActive(true);
			lock3.SetActive(false);
			ScoreManager.Instance.totalscore-= 3000;	
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLevel2", 1);
		} 
		else{

			mainmenu.instance.notEnoughCoinsPanel.SetActive(true);
			Invoke("hideP",3);

		}

	}
	public void jeep4lock()
	{
		if (ScoreManager.Instance.totalscore >= 6000) {
			playlock[2].SetActive(true);
			lock4.SetActive(false);
			ScoreManager.Instance.totalscore-= 6000;
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLevel3", 1);
		} 
		else{
			mainmenu.instance.notEnoughCoinsPanel.SetActive(true);
			Invoke("hideP",3);
		}

	}


	/// <summary>
	/// Only closes the panel shown by the failed car purchases.
	/// </summary>
	void hideP()
	{
		mainmenu.instance.notEnoughCoinsPanel.SetActive (false);
			}
	public void jeep5lock()
	{
		if (ScoreManager.Instance.totalscore >= 7000) {
			playlock[3].SetActive(true);
			lock5.SetActive(false);
			ScoreManager.Instance.totalscore-= 7000;
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLevel4", 1);
		} 
		else{
			mainmenu.instance.notEnoughCoinsPanel.SetActive(true);
			Invoke("hideP",3);
		
		}
	}
	/// <summary>
	/// Dismisses notenoughpoints. ok1 dismisses notenoygjcoin, the panel used by the failed mode
	/// purchases.
	/// </summary>
	public void ok()
	{
		notenoughpoints.SetActive (false);
	}
	public void ok1()
	{
		notenoygjcoin.SetActive (false);
	}
	/// <summary>
	/// Only the state changes. Update then shows howToPlayObj on its next frame.
	/// </summary>
	public void OnHowToPlay ()
	{
			GameManager.Instance.mainstate = GameManager.MainStates.HOWTOPLAY;
	}

	public void OnSharepolice ()
	{

	}
	/// <summary>
	/// Rate, GIF1 and cararace each open a fixed store page through Application.OpenURL.
	/// </summary>
	public void Rate ()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app1");
	}
	public void GIF1 ()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app2");
	}
	public void cararace ()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app3");
		
	}
	/// <summary>
	/// Only switches to the QUIT state and requests ads. Yes quits the application, and No returns
	/// to the menu.
	/// </summary>
	public void OnQuit ()
	{
			GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
		AdsManager.Instance.ShowAppLovin ();

		AdsManager.Instance.ShowBannerAtTopLeft ();
	}

	public void Yes ()
	{
		Application.Quit ();
	}

	public void No ()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
	}

	/// <summary>
	/// Undoes OnPause and Ontimeinvoke: time runs again, sound is back on and the state is GAME.
	/// </summary>
	public void OnResume ()
	{
		Time.timeScale = 1.0f;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		SoundManager.Instance.soundState = 1;
		gamecam1.SetActive (false);
	}
	
	/// <summary>
	/// The state changes at once, but the ad and the time freeze come one second later through
	/// pauseAd. That delay only elapses because Time.timeScale is still above zero at this point.
	/// </summary>
	public void OnPause () {
		SoundManager.Instance.soundState = 0;
		GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
		Invoke ("pauseAd", 1);
	}
	
	/// <summary>
	/// Shows the pause ads and then schedules Ontimeinvoke to freeze time, so the ads are requested
	/// before the scene stops.
	/// </summary>
	void pauseAd () {
		
		AdsManager.Instance.ShowBannerAtTop ();
		AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp ();
		Invoke ("Ontimeinvoke",0f);
	}

	/// <summary>
	/// Used as the last step of pauseAd, CompAd and FailAd. Any Invoke still pending will not fire
	/// until something sets Time.timeScale back above zero.
	/// </summary>
	public void Ontimeinvoke () {
		Time.timeScale = 0f;
	}

	/// <summary>
	/// Hides the in-race panels and reloads the scene. islevelselection is cleared first, so the
	/// new Start opens the main menu.
	/// </summary>
	public void OnMenuiop ()
	{

	
					isloading.SetActive(false);
					islevelselection = false;
					gameHUDObj.SetActive (false);
					gameOverObj.SetActive (false);
					levelCompleteObj.SetActive (false);
					pauseObj.SetActive (false);
					
					Time.timeScale = 1;
					Application.LoadLevel("GamePlay");
	}
	
	/// <summary>
	/// Sets up the menu state and the loading screen now, and reloads 4 seconds later through
	/// OnMenuiop. Time.timeScale is set to 1 before the Invoke, because a paused or finished race
	/// may have frozen time.
	/// </summary>
	public void OnMenu ()
	{

		Changecam.Instance.camIndex=112;
		mainmenuecam.SetActive (true);
		gameHUDObj.SetActive (false);
		gameOverObj.SetActive (false);
		levelCompleteObj.SetActive (false);
		pauseObj.SetActive (false);

		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		Time.timeScale = 1;
		isloading.SetActive (true);
		AdsManager.Instance.ShowInterstitial ();
		Invoke ("OnMenuiop", 4);

		PlayerPrefs.Save ();

		

	}
	
	/// <summary>
	/// Copies the coin total into two labels. Only the first label gets the " $" suffix here, while
	/// Update adds it to both every frame.
	/// </summary>
	public void delayfcu()
	{
		ScoreManager.Instance.totalslevel.text = ScoreManager.Instance.totalscore.ToString () + " $";
		ScoreManager.Instance.Bestscore1.text = ScoreManager.Instance.totalscore.ToString ();
	}

	/// <summary>
	/// Adds the same 300-point bonus that levelcomplwtwspeebss adds.
	/// </summary>
	public void Scoreads()
	{
		StaticClass.score += 300;
	}

	public GameObject GamePlayObjects;
	public Text starttime;
	/// <summary>
	/// Countdown seconds. Update counts it down only in GAME state and while it is below 10, and
	/// resets it to 10 when it drops below 0.
	/// </summary>
	public float Starttime = 3;
	public GameObject[] opponentcars;
	public bool isstarttime;
	public GameObject camcomplete;
	public GameObject camcomplete2;
	public GameObject camcomplete3;
	public GameObject camcomplete4;
	public GameObject camcomplete5;
	/// <summary>
	/// True allows FailAd to run once. FailAd clears it and cint sets it again.
	/// </summary>
	public bool isgameover = true;
	public bool iscompletetest;

	public GameObject horsevsd;
	public GameObject tigersvsd;

	/// <summary>
	/// First half of finishing a race: stop the gameplay objects and the follow camera, switch
	/// camera index 5, and slow the player to speed 15. The score and screen change follow one
	/// second later in levelcomplwtwspeebss.
	/// </summary>
	public void levelcomplwtwspeeb()
	{

		iscompletetest = true;

		GamePlayObjects.SetActive (false);
		Changecam.Instance.camIndex = 5;
		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<UnityStandardAssets.Utility.SmoothFollow> ().enabled = false;
		Doggameplay.SetActive (false);

		SWS.Playermove.Instance.speed = 15;
		Invoke ("levelcomplwtwspeebss", 1f);
		if (SoundManager.Instance.soundState == 1) {
			SoundManager.Instance.complete ();
		}
	}
	/// <summary>
	/// Completion-ad sequence, ending with a time freeze through Ontimeinvoke.
	/// </summary>
	void CompAd () {
		AdsManager.Instance.ShowBannerAtTop ();
		AdsManager.Instance.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial ();
		Invoke ("Ontimeinvoke",0f);
	}
	/// <summary>
	/// Banks the race. It adds 300 to the run score, adds the run score to the coin total, and
	/// keeps the best run under "scorepref". For example, a run of 450 becomes 750; with a stored
	/// best of 600 the best becomes 750, and with a stored best of 900 the label shows 900.
	/// </summary>
	public void levelcomplwtwspeebss()
	{
		iscompletetest = false;
		SoundManager.Instance.soundState = 0;

		// The gate lets only the first completion per load count and schedule CompAd. CompAd runs
		// 2 seconds later and freezes time.
		if (iscomplete) {
			levelss += 1;
			iscomplete = false;
			Invoke ("CompAd",2f);
		}
		StaticClass.score += 300;
		ScoreManager.Instance.totalscore += (int)StaticClass.score;
		ScoreManager.Instance.score = PlayerPrefs.GetInt ("scorepref");
		if(StaticClass.score > ScoreManager.Instance.score){
			ScoreManager.Instance.Bestscore.text =  ((int)StaticClass.score).ToString();
			PlayerPrefs.SetInt ("scorepref", (int)StaticClass.score);
			
			
		}
		else{
			ScoreManager.Instance.Bestscore.text = ScoreManager.Instance.score .ToString();
			
		}
			PlayerPrefs.SetInt ("totalscore", ScoreManager.Instance.totalscore);
		PlayerPrefs.Save();
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELCOMPLETE;

		// Unlocks the round after the one just won by writing the value Start compares against.
		// Round 5, and races started outside the round buttons, write nothing.
		if (round == 1) {
			
			PlayerPrefs.SetInt("roundlock1", 2);
		} else if (round == 2) {
			
			PlayerPrefs.SetInt("roundlock2", 3);
		} else if (round == 3) {
			
			PlayerPrefs.SetInt("roundlock3", 4);
		} else if (round == 4) {
			
			PlayerPrefs.SetInt("roundlock4", 5);
		}

		// The next scene load will open level selection.
		islevelselection = true;

	}

	/// <summary>
	/// Reloads the scene and, in the current frame, switches levelsArrayo to the entry after the
	/// current level (level n turns on entry n). Level 5 matches no branch.
	/// </summary>
	public void NextLevelplay()
	{
		print ("On Next");
		Application.LoadLevel("GamePlay");
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		Time.timeScale = 1.0f;
		if (levels == 1) {
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(true);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
		}
		else if (levels == 2){
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(true);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
		}
		else if (levels == 3){
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(true);
			levelsArrayo[4].SetActive(false);
		}
		else if (levels == 4){
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(true);
		}

	}
	/// <summary>
	/// Stores the current level and car and sets "onrestart1", so the reloaded scene's Start calls
	/// StartLevel1 directly. The statements after the load call still run in this frame and set the
	/// car highlight from JeepButtonCounter.
	/// </summary>
	public void OnRestarttime()
	{
		gamecam1.SetActive (true);
		Time.timeScale = 1.0f;
		PlayerPrefs.SetInt ("Selectedlevels", levels);
		PlayerPrefs.SetInt ("SelectedPlayerCar", JeepButtonCounter);
		PlayerPrefs.SetInt ("onrestart1", 1);
		Application.LoadLevel ("GamePlay");

		if (JeepButtonCounter == 1) {

			selection[0].SetActive(true);
			selection[1].SetActive(false);
			selection[2].SetActive(false);
			selection[3].SetActive(false);
			selection[4].SetActive(false);
		} else if (JeepButtonCounter == 2) {

			selection[1].SetActive(true);
			selection[0].SetActive(false);
			selection[2].SetActive(false);
			selection[3].SetActive(false);
			selection[4].SetActive(false);
		} else if (JeepButtonCounter == 3) {
			
			selection[2].SetActive(true);
			selection[1].SetActive(false);
			selection[0].SetActive(false);
			selection[3].SetActive(false);
			selection[4].SetActive(false);
		} else if (JeepButtonCounter == 4) {
			
			selection[3].SetActive(true);
			selection[1].SetActive(false);
			selection[2].SetActive(false);
			selection[0].SetActive(false);
			selection[4].SetActive(false);
		} else if (JeepButtonCounter == 5) {
			
			selection[4].SetActive(true);
			selection[1].SetActive(false);
			selection[2].SetActive(false);
			selection[3].SetActive(false);
			selection[0].SetActive(false);

		}
	}
		
	
	
	
	/// <summary>
	/// Turns on gamecam1 and time now, then restarts half a second later through OnRestarttime.
	/// </summary>
	public void OnRestart ()
	{
		gamecam1.SetActive (true);
		Time.timeScale = 1.0f;
		Invoke ("OnRestarttime", 0.5f);

	}
	
	/// <summary>
	/// Opens car selection: the jeep menu, the LEVELS state and the selection camera.
	/// </summary>
	public void OnPlay ()
	{	

		levelpannel.SetActive (false);
		jeepmenu.SetActive (true);
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		maincanm.SetActive (false);
		selectioncam.SetActive (true);
	}
	
	/// <summary>
	/// Runs 3 seconds after StartLevel1 and brings in the gameplay root and the two opponent cars.
	/// </summary>
	public void StartLevel11 () {
		GamePlayObjects.SetActive (true);

		opponentcars [0].SetActive (true);
		opponentcars [1].SetActive (true);
		
	}
	
	/// <summary>
	/// Starts a race for the current levels value. It enables the level root, sets the race clock
	/// (300, 300, 200, 250 or 250 seconds for levels 1 to 5), chooses which end-of-race button is
	/// offered, hides the garage cars, saves the choice and enters GAME. This overwrites the 50
	/// seconds set by level1, level2 and the round buttons.
	/// </summary>
	public void StartLevel1 () {
		gamecam1.SetActive (true);

		// Starttime is 3 when the race starts, so this leaves it just above 3. The "< 3" branch in
		// Update only begins once the countdown has run.
		Starttime += Time.deltaTime;
		SoundManager.Instance.s1 [2].Play ();
		Invoke ("StartLevel11",3);

		if (levels == 1) {
			time = 300.0f;
			levelsArrayo [0].SetActive (true);
			
			Quickrace.SetActive (true);

			// Mode 2 (the rounds) offers nextrounds after the race. Modes 1, 3 and 4 offer
			// nextgame, and mode 5 leaves both as they were.
			nextgame.SetActive (true);
			nextrounds.SetActive (false);



		} else if (levels == 2) {
			levelsArrayo [1].SetActive (true);
			time = 300.0f;

			tounments.SetActive (true);
			nextgame.SetActive (false);
			nextrounds.SetActive (true);


		} else if (levels == 3) {
			levelsArrayo [2].SetActive (true);
			time = 200.0f;
		

			horsevsdog.SetActive (true);

			nextgame.SetActive (true);
			nextrounds.SetActive (false);
		}
		else if (levels == 4) {
			levelsArrayo [3].SetActive (true);
			time = 250.0f;
			tigervsdog.SetActive (true);

			nextgame.SetActive (true);
			nextrounds.SetActive (false);
		} else if (levels == 5) {
			levelsArrayo [4].SetActive (true);
			time = 250.0f;
		}
		mainmenuecam.SetActive (false);
		grageCarsArray[0].SetActive(false);
		grageCarsArray[1].SetActive(false);
		grageCarsArray[2].SetActive(false);
		grageCarsArray[3].SetActive(false);
		grageCarsArray[4].SetActive(false);
		
		PlayerPrefs.SetInt ("Selectedlevels", levels);
		PlayerPrefs.SetInt ("SelectedPlayerCar", JeepButtonCounter);
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		isloading.SetActive (false);

	}
	
	
	/// <summary>
	/// Puts up the loading screen and calls StartLevel1 after 5 seconds of scaled time.
	/// </summary>
	public void StartLevel ()
	{
		isloading.SetActive (true);
		Invoke ("StartLevel1", 5);

	}

	/// <summary>
	/// Leaves the round panel for the level panel.
	/// </summary>
	public void backtolevelselect()	
	{
		roundpannel.SetActive (false);
		levelpannel.SetActive (true);
	}




	public GameObject Quickrace;
	public GameObject tounments;
	public Text speedt;
	public GameObject horsevsdog;
	public GameObject tigervsdog;
	public GameObject nextgame;
	public GameObject nextrounds;


	/// <summary>
	/// Shows the level panel and hides the jeep menu and the loading screen.
	/// </summary>
	public void levelpannels()
	{
		leveltimetext ();
		
	}

	public void leveltimetext()
	{
		levelpannel.SetActive (true);
		jeepmenu.SetActive (false);
		isloading.SetActive (false);


	}

	public GameObject roundpannel;

	/// <summary>
	/// Starts the race chosen on the support panel: it hides that panel and its camera, shows an ad
	/// and starts the delayed level start.
	/// </summary>
	public void GoRAce()
	{ 
		suppotpannel.SetActive (false);
		suportcam.SetActive (false);
		gamecam1.SetActive (true);

		
		AdsManager.Instance.ShowInterstitial ();
		StartLevel ();
	}


	/// <summary>
	/// level1, level2 and the five round buttons only choose the level and show the support panel,
	/// so the race begins when GoRAce is pressed. level3 and level4 start at once.
	/// </summary>
	public void level1()
	{
		suportcam.SetActive (true);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);
		levels=1;
		levelsArrayo [0].SetActive (true);
		time = 50.0f;

	}
	/// <summary>
	/// Opens the round panel, whose buttons run round1, round2, quarterfinal, semifinal and final.
	/// </summary>
	public void rounds()
	{
		levelpannel.SetActive (false);
		roundpannel.SetActive (true);

	}
	/// <summary>
	/// Set from 1 to 5 by the round buttons and read by levelcomplwtwspeebss to decide which
	/// roundlock key to write.
	/// </summary>
	public int round;
	/// <summary>
	/// round1, round2, quarterfinal, semifinal and final differ only in the round number 1 to 5.
	/// All of them use level 2 and its levelsArrayo entry 1.
	/// </summary>
	public void round1()
	{
		levelpannel.SetActive (false);
		roundpannel.SetActive (false);
		suportcam.SetActive (true);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		
		levelpannel.SetActive (false);
		levels=2;
		round = 1;
		levelsArrayo [1].SetActive (true);

		time = 50.0f;
		
	}
	public void round2()
	{
		levelpannel.SetActive (false);
		suportcam.SetActive (true);
		roundpannel.SetActive (false);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		
		levelpannel.SetActive (false);
		levels=2;
		round = 2;
		levelsArrayo [1].SetActive (true);
		
		time = 50.0f;
		
	}

	public void quarterfinal()
	{
		levelpannel.SetActive (false);
		suportcam.SetActive (true);
		roundpannel.SetActive (false);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		
		levelpannel.SetActive (false);
		levels=2;
		round = 3;
		levelsArrayo [1].SetActive (true);
		
		time = 50.0f;
		
	}
	public void semifinal()
	{
		levelpannel.SetActive (false);
		suportcam.SetActive (true);
		roundpannel.SetActive (false);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		
		levelpannel.SetActive (false);
		levels=2;
		round = 4;
		levelsArrayo [1].SetActive (true);
		
		time = 50.0f;
		
	}
	public void final()
	{
		levelpannel.SetActive (false);
		suportcam.SetActive (true);
		roundpannel.SetActive (false);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		
		levelpannel.SetActive (false);
		levels=2;
		round = 5;
		levelsArrayo [1].SetActive (true);
		
		time = 50.0f;
		
	}
	
	/// <summary>
	/// Reloads the scene and, in the current frame, shows the round panel and moves levelsArrayo to
	/// the entry after the current level, the same way NextLevelplay does.
	/// </summary>
	public void nextround()
	{
		
		Time.timeScale = 1.0f;
		Application.LoadLevel("GamePlay");
		levelpannel.SetActive (false);
		suportcam.SetActive (true);
		roundpannel.SetActive (true);
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		if (levels == 1) {
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(true);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
		}
		else if (levels == 2){
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(true);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
		}
		else if (levels == 3){
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(true);
			levelsArrayo[4].SetActive(false);
		}
		else if (levels == 4){
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(true);
		}
	}
	
	public void level2()
	{
		suportcam.SetActive (true);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);
		levels=2;
		levelsArrayo [1].SetActive (true);
		time = 50.0f;
		
	}
	
	public void level3()
	{
		suportcam.SetActive (true);
		selectioncam.SetActive (false);
		suppotpannel.SetActive (true);
		levelpannel.SetActive (false);
		levels=3;
		levelsArrayo [2].SetActive (true);
		StartLevel ();

	}
	
	/// <summary>
	/// Unlike level3, this starts level 4 without showing the support panel.
	/// </summary>
	public void level4()
	{	
		
		AdsManager.Instance.ShowInterstitial ();
		levelsArrayo [3].SetActive (true);
		levels = 4;
		StartLevel ();
	}

	public GameObject level1to8;
	public GameObject level9t015;

	/// <summary>
	/// Static flag set just before a rewarded ad is requested. This class never clears or reads it.
	/// </summary>
	public static  bool isadmrevideo;
	public void Rewardedvideopp(){
		isadmrevideo = true;
		AdsManager.Instance.ShowRewardedUnityAppLovin () ;
	}

	public GameObject continuebuttonon;
	public Text levelcomtext;

	/// <summary>
	/// Runs 5 seconds after contin. It puts the race back into GAME, brings the opponents back and
	/// sets isgameover again, so a later failure can show its ad.
	/// </summary>
	public void cint()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		isgameover = true;
		isloading.SetActive (false);
		opponentcars [0].SetActive (true);
		opponentcars [1].SetActive (true);
		SoundManager.Instance.soundState = 1;
	}
	/// <summary>
	/// Continue after a failure: the opponents are hidden during a 5-second loading screen. Time is
	/// set running first, because FailAd may have frozen it and the Invoke would otherwise never
	/// fire.
	/// </summary>
	public void contin()
	{
		opponentcars[0].SetActive(false);
		opponentcars[1].SetActive(false);
		isloading.SetActive (true);
		Time.timeScale = 1f;
		Invoke ("cint", 5);
	}

	/// <summary>
	/// Update calls this once the race clock reaches zero. The state leaves GAME at once, so the
	/// clock branch stops and this is not called again in the following frames.
	/// </summary>
	public void Gameover(){
		SoundManager.Instance.soundState = 0;
		GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;
		Invoke ("FailAd",1);
	}
	
	/// <summary>
	/// Shows the fail ad and freezes time only while isgameover is true, so at most once until cint
	/// sets it again.
	/// </summary>
	void FailAd () {
		if(isgameover) {
		AdsManager.Instance.ShowBannerAtTop ();
		AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp ();
		
		isgameover = false;	
		Invoke ("Ontimeinvoke",0f);
			}
	}
	public bool isscoreadd;
	
	public GameObject RABIT;

	public GameObject Doggmenue;
	public GameObject Doggameplay;
	public GameObject gamegotext;
	public Text Lap1;
	public int Lap;
	public Animator p1;
	public Animator p2;
	public Animator p3;
	public Animator p4;
	public Animator p5;




	public Animator p1p;
	public Animator p2p;
	public Animator p3p;
	public Animator p4p;
	public Animator p5p;

	public Animator startup;
	public Animator startdown;
	/// <summary>
	/// startupanim and startdownanim each set "f" true and "d" false, on the startup and startdown
	/// animators respectively.
	/// </summary>
	void startupanim()
	{
		startup.SetBool ("f", true);
		startup.SetBool ("d", false);
		
		
	}
	
	
	void startdownanim()
	{
		startdown.SetBool("f",true);
		startdown.SetBool("d",false);
		
	}
	/// <summary>
	/// Each frame: countdown and race clock, score labels, car-selection display, Escape handling,
	/// and finally the panel that matches the GameManager state.
	/// </summary>
	void Update () {

		Lap1.text = Lap.ToString ("0");

		// The countdown digits are shown only for values strictly between 0 and 10, so the parked
		// value 10 shows nothing.
		if (Starttime > 0 && Starttime < 10) 
		{
			starttime.text = Starttime.ToString ("00");
			
			
			
		}
		// True on every frame the countdown is below 3 (and again below 1), so the rabbit camera,
		// start sound and start animation calls repeat each frame until Starttime is reset to 10.
		if (Starttime < 3) 
		{

			gamecam1.SetActive (false);
			rabitcam.SetActive(true);
			SoundManager.Instance.startsound();
		RABIT.SetActive (true);
			
			Invoke("startupanim",0);
			
			
		}

		// From 1 down to the reset this runs every frame. It shows "GO", enables the player's
		// Playermove and starts the mode's opponent: the dog for levels 1 and 2, and the
		// spline-moving horse or tiger for levels 3 and 4.
		if (Starttime <= 1) 
		{
			gamecam2.SetActive(true);
			rabitcam.SetActive(false);
			starttime.text = "GO";
			GameObject.FindGameObjectWithTag ("Player").GetComponent<SWS.Playermove> ().enabled = true;
		
			p1p.SetBool("r",true);
			p2p.SetBool("r",true);
			p3p.SetBool("r",true);
			p4p.SetBool("r",true);
			p5p.SetBool("r",true);

			animp1.SetBool("r",true);
			animp2.SetBool("r",true);
			animp3.SetBool("r",true);
			animp4.SetBool("r",true);
			animp5.SetBool("r",true);
			animp6.SetBool("r",true);
			animp7.SetBool("r",true);
			animp8.SetBool("r",true);
			if(levels == 1 || levels == 2)
			{
				Doggameplay.SetActive(true);

			}else if(levels == 3){
				horsevsd.SetActive(true);
				GameObject.FindGameObjectWithTag ("Horse").GetComponent<SWS.splineMove> ().enabled=true;


			}
			else if(levels == 4){
				tigersvsd.SetActive(true);
				GameObject.FindGameObjectWithTag ("Tiger").GetComponent<SWS.splineMove> ().enabled=true;

			}
		}

		if (Starttime < 0) 
		{
			animp1.SetBool("r",true);
			animp2.SetBool("r",true);
			animp3.SetBool("r",true);
			animp4.SetBool("r",true);
			animp5.SetBool("r",true);
			animp6.SetBool("r",true);
			animp7.SetBool("r",true);
			animp8.SetBool("r",true);
			// The countdown runs once: at 10 it is neither shown nor counted down again.
			Starttime=10;
			starttime.text = string.Empty;
			gamegotext.SetActive(false);
			
		}

		// The countdown only advances in GAME state while it is below 10. After the reset to 10 it
		// stays put until something lowers it again.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
				
			if (Starttime < 10)
				Starttime -= Time.deltaTime;
						if (SoundManager.Instance.soundState == 1) {
							SoundManager.Instance.s1 [1].volume = 0.013f;
							SoundManager.Instance.s1 [1].priority = 22;
						}
		}
		
		ScoreManager.Instance.totalslevel.text = ScoreManager.Instance.totalscore.ToString () + " $";
		ScoreManager.Instance.Bestscore1.text = ScoreManager.Instance.totalscore.ToString () + " $";
				
		// In GAME the clock runs and pannell is hidden. In every other state pannell is shown and
		// the clock holds. The clock also runs during the countdown.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
			pannell.SetActive (false);
			time -= Time.deltaTime;
			timer.text = ScoreManager.Instance.GetTimeString((int)time);
					if (time <= 0) {
						Gameover();
						
					}
			
		} 
		else {
			pannell.SetActive (true);
			
			
		}
		// Next is offered only below car 5 and Previous only above car 1, which matches the guards
		// inside Next and Previous.
		if (JeepButtonCounter < 5) {
			nextButton.SetActive (true);
		} else {
			nextButton.SetActive (false);
		}
		if (JeepButtonCounter > 1) {
			previousButton.SetActive (true);
		} else {
			previousButton.SetActive (false);
			
		}
		// Keeps one garage car visible. After Next, the car before the current one (index
		// JeepButtonCounter - 2) is hidden. After Previous, the car after it (index
		// JeepButtonCounter) is hidden. For example, stepping back from 3 to 2 shows index 1 and
		// hides index 2. The selection is saved every frame.
		if (isNext) {
			
			grageCarsArray [JeepButtonCounter - 2].SetActive (false);
			
			PlayerPrefs.SetInt ("SelectedPlayerCar", JeepButtonCounter);
		} else if (JeepButtonCounter < 5) {
			
			grageCarsArray [JeepButtonCounter].SetActive (false);
			
			PlayerPrefs.SetInt ("SelectedPlayerCar", JeepButtonCounter);
		}
		
		// Highlights the chosen car in selection and playselection and sets its preview animator.
		// In GAME state it also sets the rabbit's speed: 11 for cars 1 and 3, 20 for car 4, 22 for
		// car 5. Car 2 leaves the speed unchanged.
		if (JeepButtonCounter == 1) {
			playselection [0].SetActive (true);
			playselection [1].SetActive (false);
			playselection [2].SetActive (false);
			playselection [3].SetActive (false);
			playselection [4].SetActive (false);
			playselection [5].SetActive (false);
			selection [0].SetActive (true);
			selection [1].SetActive (false);
			selection [2].SetActive (false);
			selection [3].SetActive (false);
			selection [4].SetActive (false);
			p1.SetBool("t",true);
			if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
				SWS.Rabimove.Instance.speed = 11;
			}
		} else if (JeepButtonCounter == 2) {
			selection [1].SetActive (true);
			selection [0].SetActive (false);
			selection [2].SetActive (false);
			selection [3].SetActive (false);
			selection [4].SetActive (false);

			
			playselection [0].SetActive (false);
			playselection [1].SetActive (true);
			playselection [2].SetActive (false);
			playselection [3].SetActive (false);
			playselection [4].SetActive (false);
			playselection [5].SetActive (false);
			p2.SetBool("i",true);
			
		} else if (JeepButtonCounter == 3) {
			
			if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
				SWS.Rabimove.Instance.speed = 11;
			}
			selection [2].SetActive (true);
			selection [1].SetActive (false);
			selection [0].SetActive (false);
			selection [3].SetActive (false);
			selection [4].SetActive (false);

			playselection [0].SetActive (false);
			playselection [1].SetActive (false);
			playselection [2].SetActive (true);
			playselection [3].SetActive (false);
			playselection [4].SetActive (false);
			playselection [5].SetActive (false);
			p3.SetBool("i",true);
		} else if (JeepButtonCounter == 4) {
			
			if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
				SWS.Rabimove.Instance.speed = 20;
			}
			selection [3].SetActive (true);
			selection [1].SetActive (false);
			selection [2].SetActive (false);
			selection [0].SetActive (false);
			selection [4].SetActive (false);
			playselection [0].SetActive (false);
			playselection [1].SetActive (false);
			playselection [2].SetActive (false);
			playselection [3].SetActive (true);
			playselection [4].SetActive (false);
			playselection [5].SetActive (false);
			p4.SetBool("i",true);
		} else if (JeepButtonCounter == 5) {
			
			if (GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
				SWS.Rabimove.Instance.speed = 22;
			}
			selection [4].SetActive (true);
			selection [1].SetActive (false);
			selection [2].SetActive (false);
			selection [3].SetActive (false);
			selection [0].SetActive (false);
			playselection [0].SetActive (false);
			playselection [1].SetActive (false);
			playselection [2].SetActive (false);
			playselection [3].SetActive (false);
			playselection [4].SetActive (true);
			playselection [5].SetActive (false);
			p5.SetBool("i",true);
			
			
			
		}
		
		
		// Escape opens the quit panel from the menu, hides the support panel while quitting, and
		// pauses a running race. In every other state it does nothing.
		if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU) {
			GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
		}else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT) {
			suppotpannel.SetActive(false);
		}else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.PAUSE) {
		} else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
			GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
			OnPause ();
		}else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVELS) {
		} 
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY) {
		}
		// Each branch runs only while its panel is still hidden, so the swap happens once per
		// state change and not every frame. Entering GAME also restarts time and hides the banner.
		// Entering MENU shows a banner and turns off gamecam1. Entering LEVELS turns on the main
		// menu's support camera.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && gameHUDObj.activeSelf == false) {
			Time.timeScale = 1.0f;
			gameHUDObj.SetActive (true);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);
			AdsManager.Instance.HideBanner ();
		}
		else if ( GameManager.Instance.mainstate == GameManager.MainStates.MENU && mainMenuObj.activeSelf == false) {
			
			gamecam1.SetActive(false);
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (true);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);
			AdsManager.Instance.ShowBannerAtTopLeft ();
		}
	
			else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELS && levelsObj.activeSelf == false) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (true);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);
				mainmenu.instance.supportCam.SetActive(true);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE && pauseObj.activeSelf == false) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (true);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER && gameOverObj.activeSelf == false) {
			
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (true);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);
		} 
		else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELCOMPLETE && levelCompleteObj.activeSelf == false) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (true);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY && howToPlayObj.activeSelf == false) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (true);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT && quitObj.activeSelf == false) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			levelsObj.SetActive (false);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			levelCompleteObj.SetActive (false);
			howToPlayObj.SetActive (false);
			quitObj.SetActive (true);
		}
				
	}

	/// <summary>
	/// Requests a rewarded ad without setting isadmrevideo, unlike Rewardedvideopp.
	/// </summary>
	public void REwardedvideo(){
		Debug.Log ("kjk");
		AdsManager.Instance.ShowRewardedUnityAppLovin ();
	}
	
	/// <summary>
	/// Shows the next garage car, at 0-based index JeepButtonCounter, then moves the counter up by
	/// one. Update hides the car that was shown before, using isNext. For example, at car 2 this
	/// shows index 2 and the counter becomes 3.
	/// </summary>
	public void Next () {
		if (JeepButtonCounter < 5) {
			switch (JeepButtonCounter) {
			case 1:
				grageCarsArray [JeepButtonCounter].SetActive (true);
					isNext = true;
				JeepButtonCounter++;
				
				break;
			case 2:
				grageCarsArray [JeepButtonCounter].SetActive (true);
				isNext = true;
					isNotDisableFunction = false;
				JeepButtonCounter++;
				
				break;
			case 3:
				grageCarsArray [JeepButtonCounter].SetActive (true);
					isNext = true;
					isNotDisableFunction = false;
				JeepButtonCounter += 1;
				
				break;
			case 4:
				grageCarsArray [JeepButtonCounter].SetActive (true);
				isNext = true;
					isNotDisableFunction = false;
				JeepButtonCounter++;
				
				break;
			case 5:
				grageCarsArray [JeepButtonCounter].SetActive (true);
				isNext = true;
					isNotDisableFunction = false;
				JeepButtonCounter++;

				break;
			}
		}
	}
	
	
	/// <summary>
	/// Shows the previous garage car, at 0-based index JeepButtonCounter - 2, then moves the
	/// counter down by one. Update hides the car that was shown before, because isNext is now
	/// false.
	/// </summary>
	public void Previous () {
		if (JeepButtonCounter > 1) {
			switch (JeepButtonCounter) {
			case 1:
				grageCarsArray [JeepButtonCounter - 2].SetActive (true);

				isNext = false;
				JeepButtonCounter--;
				 
				
				break;
			case 2:
				grageCarsArray [JeepButtonCounter - 2].SetActive (true);

				isNext = false;
					isNotDisableFunction = false;
				JeepButtonCounter--;
				
				break;
			case 3:
				grageCarsArray [JeepButtonCounter - 2].SetActive (true);

				isNext = false;
					isNotDisableFunction = false;
				JeepButtonCounter -= 1;
				
				break;
			case 4:
				grageCarsArray [JeepButtonCounter - 2].SetActive (true);

				isNext = false;
					isNotDisableFunction = false;
				JeepButtonCounter--;
				
				break;
			case 5:
				grageCarsArray [JeepButtonCounter - 2].SetActive (true);

				isNext = false;
					isNotDisableFunction = false;
				JeepButtonCounter--;
				
				break;
			}
		}
	}
}
