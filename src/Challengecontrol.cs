/*
 * Runs one challenge level scene. Start turns on the level and dog chosen in mainmenu, plus
 * goggles or muzzle if bought, and stores itself in the static inst so that detectplayer,
 * detectplayeronFinish and dogrunScript can call back into it. Button handlers set left or right
 * flags, and Update turns them into sideways drift. The other scripts trigger the jump, hurt,
 * death and finish animations and sounds. OnComp and OnFail end the run, while the pause, next,
 * restart and home handlers set the time scale and load scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Challengecontrol : MonoBehaviour {
	public GameObject dog,readygo,controls,coinfx,finalcam,CompPanel,failPanel,PausePanel;
	public static Challengecontrol inst;
	bool rightbool, leftbool,failadbool;
	public float movementSpeed = 5;
	public float clockwise=1000;
	public float counterClockwise=-5;
	bool once ;
	public AudioClip barke, Aww, clap;
	public GameObject[] levels;
	public GameObject[] dogs;
	public Text ChancesLeft;
	public GameObject[]muzzle;
	public GameObject[]goggles;
	
	void Start () {
		once = true;
		inst = this;
		// currentlevel is 1-based, so level 1 turns on levels[0]; currentdog indexes dogs, goggles
		// and muzzle directly.
		levels [mainmenu.currentlevel - 1].SetActive (true);
		dogs [mainmenu.currentdog].SetActive (true);

		if (PlayerPrefs.GetInt ("buyG")==1) {
			goggles [mainmenu.currentdog].SetActive (true);	
		}
		if (PlayerPrefs.GetInt ("buyM")==1) {
			muzzle [mainmenu.currentdog].SetActive (true);	
		}
		// Runs after the dog is activated, because FindGameObjectWithTag only finds active
		// objects.
		dog = GameObject.FindGameObjectWithTag ("Dogi");
		Time.timeScale = 1;
		rightbool = false;
		leftbool = false;
		Invoke ("showcontrol", 5);
		ChancesLeft.text = "ChancesLeft: "+detectplayer.hurdleInt;	
		AdsManager.Instance.HideBanner ();
		failadbool = false;
	}

	void Update () {
		// Right wins when both flags are set; either way the dog drifts one unit per second.
		if (rightbool) {
			dog.transform.position += Vector3.right*Time.deltaTime;
			leftbool = false;
		} else if (leftbool) {
			dog.transform.position += Vector3.left*Time.deltaTime;
			rightbool = false;
		}
		// Update still runs at timeScale 0, so the fail ads requested by OnFail show here, and
		// once limits them to one time per scene load.
		if (failadbool && once) {
			once = false;
			failadbool = false;
			AdsManager.Instance.ShowBannerAtTopLeft ();
			AdsManager.Instance.FailAd_Heyzapp_Admob_Unity_Applovin_Startapp ();
		}
	}

	void showcontrol(){
		readygo.SetActive (false);
		controls.SetActive(true);
	}

	public void jump(){
		dog.GetComponent<Animation> ().Play ("Jump");
		GetComponent<AudioSource> ().PlayOneShot (barke, 1f);
		// After 0.8 s the run animation resumes unless detectplayer has marked the dog hurt.
		Invoke ("getrunning", 0.8f);
	}

	public void getAwwSound(){
		GetComponent<AudioSource> ().PlayOneShot (Aww, 1f);
	}

	public void getClapingSound(){
		GetComponent<AudioSource> ().PlayOneShot (clap, 1f);
	}

	public void getrunning(){
		if (!detectplayer.hurt) {
			dog.GetComponent<Animation> ().Play ("Run");
		}
	}
	
	public void getDie(){
		dog.GetComponent<Animation> ().Play ("Death01");
		controls.SetActive (false);
	}
	public void getIdle(){
		// Clearing runningbool stops dogrunScript's forward motion before the idle pose, and the
		// bow follows 1 s later.
		dogrunScript.runningbool = false;
		dog.GetComponent<Animation> ().Play ("Idle");
		Invoke ("getBow", 1f);
	}
	public void getBow(){
		dog.GetComponent<Animation> ().Play ("End");
	}
	public void onRight(){
		rightbool = true;
		leftbool = false;
	}
	public void offright(){
		rightbool = false;
	}
	public void onLeft(){
		leftbool = true;
		rightbool = false;
	}
	public void offLeft(){
		leftbool = false;
	}

	public void OnComp(){
		CompPanel.SetActive (true);
		PlayerPrefs.SetInt ("totalscore", PlayerPrefs.GetInt ("totalscore") + 250);
		print ("level in oncomp out"+PlayerPrefs.GetInt("levels"));
		// The "levels" key keeps the highest level completed: if it stores 3, finishing level 4
		// writes 4, while replaying level 2 leaves 3.
		if (mainmenu.currentlevel >= PlayerPrefs.GetInt ("levels")) {
			PlayerPrefs.SetInt ("levels", mainmenu.currentlevel);
			print ("level in oncomp if"+mainmenu.currentlevel+"to "+PlayerPrefs.GetInt("levels"));
		}
		// Invoke counts scaled time, so this must run before compAds freezes the game with
		// timeScale 0.
		Invoke ("compAds", 1);
	}
	void compAds(){
		AdsManager.Instance.ShowBannerAtTopLeft ();
		AdsManager.Instance.CompleteAd_Unity_Admob_Applovin_StartAppIntertitial ();
		Time.timeScale = 0;
	}

	public void OnFail(){
		failPanel.SetActive (true);
		failadbool = true;
		Time.timeScale = 0;
	}

	public void OnPause(){
		PausePanel.SetActive (true);
		AdsManager.Instance.ShowBannerAtTopLeft ();
		AdsManager.Instance.PauseAd_Unity_Heyzapp_admob_applovin_Startapp ();
		Time.timeScale = 0;
	}

	public void OnResume(){
		Time.timeScale = 1;
		PausePanel.SetActive (false);
		AdsManager.Instance.HideBanner ();
	}

	public void OnNext(){
		Time.timeScale = 1;
		mainmenu.levleselect = true;
		Application.LoadLevel (1);
		CancelInvoke ();
	}

	public void OnRestart(){
		// timeScale is not reset here, because Start sets it back to 1 after the reload.
		Application.LoadLevel (Application.loadedLevel);
	}

	public void OnHome(){
		Time.timeScale = 1;
		mainmenu.mainbool = true;
		Application.LoadLevel (1);
	}

	public void GIF1(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parkinggame");
	}
}
