/*
 * Runs the main menu scene: it restores sound, unlocked level buttons, dog locks and accessory
 * visibility from PlayerPrefs, then switches between the main, dog-selection and level-selection
 * panels as UI buttons fire. Buying a dog, goggles or muzzle takes coins from the "totalscore" key
 * and sets an ownership key to 1. The purchase also updates the same objects that Start restores,
 * so the item shows now and after a reload. Static flags keep their values across scene loads; if
 * they are set before this scene starts, Start opens level selection or a loading screen. Picking
 * a level waits three seconds, then loads build index 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

public class mainmenu : MonoBehaviour
{
    public GameObject MainmainObj, supportCam;

    /// <summary>
    /// Static, so the chosen level is still readable after the scene changes; levelselection
    /// overwrites it.
    /// </summary>
    public static int currentlevel = 1;
    /// <summary>
    /// Copied from index by Dogselection, so it ranges 0 to 3.
    /// </summary>
    public static int currentdog;
    /// <summary>
    /// Set by Watchvideos just before the rewarded ad is requested and cleared by Start.
    /// </summary>
    public static bool vidx;
	public GameObject playButtonDog, BuyButton;
    public Text ScoreText;
    /// <summary>
    /// True means audio plays; the "sound" key stores the inverse (0 on, 1 off), so a missing key
    /// defaults to sound on.
    /// </summary>
    public static bool isSound;
    /// <summary>
    /// Element 0 is shown while sound is on, element 1 while it is off.
    /// </summary>
    public Sprite[] soundONOff;

    public GameObject quitemainPanelOld;
		public GameObject mainPanel, selectionCam, finalTornamentCam;
		public GameObject DogSelectionPanel, LevelSelectionPanel, quitPanel, notEnoughCoinsPanel, LoadingScreenPanel, buymuzzle,buygoggles,gogglepanels,muzlepanel,supportpanel;
		public GameObject soundBtn, rewardBtnAdmob, rewardBtn1;
	    public Text TotalCoins;
    /// <summary>
    /// Read as DogPrices[index] by the Buy button, so it needs an entry for every index leftRight
    /// can reach (0 to 3).
    /// </summary>
    public List<int> DogPrices;
    /// <summary>
    /// Dog currently shown in selection; leftRight keeps it between 0 and 3 by wrapping.
    /// </summary>
    public int index;
    public GameObject lvls;
    public GameObject lockButton1, lockButton2, lockButton3, dogs, notwrokingpanel;
    /// <summary>
    /// levleselect and mainbool are one-shot requests read and cleared by Start: the first opens
    /// level selection, the second shows the loading screen and an interstitial.
    /// </summary>
    public static bool levleselect, quitbool, mainbool;
    public GameObject[] gogglesinrace, gogglesinSelection, muzzleinRace, muzzleinSelection;
  
    /// <summary>
    /// Assigned in Start, not Awake.
    /// </summary>
    public static mainmenu instance;
    void Awake()
    {
        isSound = PlayerPrefs.GetInt("sound", 0) == 0 ? true : false;
        if (isSound)
        {
			soundBtn.GetComponent<Image>().sprite = soundONOff[0];

        }
        else
        {
			soundBtn.GetComponent<Image>().sprite = soundONOff[1];
            print("sound off");
        }
        // Pausing the AudioListener silences all audio in the scene, not only this menu.
        AudioListener.pause = !isSound;
    
        quitbool = true;
    }
    /// <summary>
    /// Swaps which of the two reward buttons is visible; rewarded2 does the reverse.
    /// </summary>
    public void rewarded1()
    {
        rewardBtn1.SetActive(false);
        rewardBtnAdmob.SetActive(true);
    }

    public void rewarded2()
    {
        rewardBtn1.SetActive(true);
        rewardBtnAdmob.SetActive(false);
    }

    void Start()
    {
        // WaitForSeconds in crossLoading and loadLevel runs on scaled time, so a timeScale of 0
        // left from a paused scene would stall them.
        Time.timeScale = 1;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        instance = this;
        // The first dog is always owned, so it never needs a lock or a price.
        PlayerPrefs.SetInt("dog0", 1);
        // Enables buttons 0 through the stored "levels" value inclusive, capped at the child
        // count; for example, levels = 2 enables the first three buttons, and a missing key
        // enables only the first.
        for (int i = 0; i <= PlayerPrefs.GetInt("levels") && i < lvls.transform.childCount; i++)
        {
            print("i == " + i + "pp is = " + PlayerPrefs.GetInt("levels"));
            lvls.transform.GetChild(i).GetComponent<Button>().interactable = true;
        }

        if(levleselect)
        {
            mainPanel.SetActive(false);
            supportCam.SetActive(true);
            DogSelectionPanel.SetActive(false);
            LevelSelectionPanel.SetActive(true);
            print("levelesupoort");
        }
		index = 0;
		// Only dogs 1 to 3 have lock overlays; each is hidden once its "dogN" key is 1.
		if (PlayerPrefs.GetInt ("dog1") == 1) {
			lockButton1.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dog2") == 1) {
			lockButton2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("dog3") == 1) {
			lockButton3.SetActive (false);
		}
        // Both labels show the same coin total.
        ScoreText.text = PlayerPrefs.GetInt("totalscore").ToString();
		TotalCoins.text = PlayerPrefs.GetInt("totalscore",0).ToString();

        // Owned goggles appear on both the race and selection models and the buy button hides; if
        // they are not owned, all of them are hidden and the buy button shows.
        if (PlayerPrefs.GetInt("buyG") == 1)
        {
            buygoggles.SetActive(false);
            foreach(GameObject goggle in gogglesinrace)
            {
                goggle.SetActive(true);
            }
            foreach (GameObject goggle in gogglesinSelection)
            {
                goggle.SetActive(true);
            }
        }
        else
        {
            buygoggles.SetActive(true);
            foreach (GameObject goggle in gogglesinrace)
            {
                goggle.SetActive(false);
            }
            foreach (GameObject goggle in gogglesinSelection)
            {
                goggle.SetActive(false);
            }
        }

        if (PlayerPrefs.GetInt("buyM") == 1)
        {
            buymuzzle.SetActive(false);
            foreach (GameObject muzzle in muzzleinRace)
            {
                muzzle.SetActive(true);
            }
            foreach (GameObject muzzle in muzzleinSelection)
            {
                muzzle.SetActive(true);
            }
        }
        else
        {
            buymuzzle.SetActive(true);
            foreach (GameObject muzzle in muzzleinRace)
            {
                muzzle.SetActive(false);
            }
            foreach (GameObject muzzle in muzzleinSelection)
            {
                muzzle.SetActive(false);
            }
        }


        // Clearing the flags here makes each request apply to one scene start only.
        levleselect = false;
        vidx = false;
        AdsManager.Instance.ShowBannerAtTopLeft();
        // Hides every panel behind the loading screen, then crossLoading brings back MainmainObj
        // and removes the loading screen two seconds later.
        if (mainbool)
        {
            mainPanel.SetActive(false);
            supportCam.SetActive(false);
            DogSelectionPanel.SetActive(false);
            LevelSelectionPanel.SetActive(false);
            LoadingScreenPanel.SetActive(true);
            print("levelenexxxxxt");
            AdsManager.Instance.ShowInterstitial();
            StartCoroutine("crossLoading");
            mainbool = false;
        }
    }

    void Update()
    {
        // Refreshed every frame so coin changes made outside this class's own methods still show.
        ScoreText.text = PlayerPrefs.GetInt("totalscore").ToString();
    }

    /// <summary>
    /// Unlike the matching part of Start, this only turns owned accessories on and never hides
    /// unowned ones.
    /// </summary>
    void checkUpdate()
    {
        if (PlayerPrefs.GetInt("buyG") == 1)
        {
            buygoggles.SetActive(false);
            foreach (GameObject goggle in gogglesinrace)
            {
                goggle.SetActive(true);
            }
            foreach (GameObject goggle in gogglesinSelection)
            {
                goggle.SetActive(true);
            }
        }
 
        if (PlayerPrefs.GetInt("buyM") == 1)
        {
            buymuzzle.SetActive(false);
            foreach (GameObject muzzle in muzzleinRace)
            {
                muzzle.SetActive(true);
            }
            foreach (GameObject muzzle in muzzleinSelection)
            {
                muzzle.SetActive(true);
            }
        }
     
    }

    public IEnumerator crossLoading()
    {
        MainmainObj.SetActive(true);
        yield return new WaitForSeconds(2f);
        LoadingScreenPanel.SetActive(false);
    }

    /// <summary>
    /// Dispatches on the button's string name; "play" is tested separately, and every other name
    /// goes through one if/else chain.
    /// </summary>
    public void Buttons(string btn_name)
    {
        if (btn_name == "play")
        {
	        quitemainPanelOld.SetActive(false);
            DogSelectionPanel.SetActive(true);
            dogs.SetActive(true);
            selectionCam.SetActive(true);
		    mainPanel.SetActive(false);
            print("herer");
        }
        if (btn_name == "back")
        {
            // Checks the panels in order main, dog selection, level selection, closes the first
            // active one and reopens the screen before it; on the main panel it just hides it.
            if (mainPanel.activeSelf)
            {
                mainPanel.SetActive(false);
            }
            else if (DogSelectionPanel.activeSelf)
            {
                DogSelectionPanel.SetActive(false);
                dogs.SetActive(false);
                mainPanel.SetActive(true);
                selectionCam.SetActive(false);
                MainmainObj.SetActive(true);
            }
            else if (LevelSelectionPanel.activeSelf)
            {
                MainmainObj.SetActive(false);
                LevelSelectionPanel.SetActive(false);
                DogSelectionPanel.SetActive(true);
                selectionCam.SetActive(true);
                dogs.SetActive(true);
            }
        }
        else if(btn_name=="Ok")
        {
            notEnoughCoinsPanel.SetActive(false);
            print("not enough coins closed");
        }
        else if(btn_name=="Buy")
        {
            print("Buy Button should be active");
            // For example, with 5000 coins and a price of 3000, 2000 is saved back, "dog{index}"
            // becomes 1 and the play button replaces the buy button; if coins fall short, only the
            // warning panel opens.
            if (PlayerPrefs.GetInt("totalscore") >= DogPrices[index])
            {
                PlayerPrefs.SetInt("totalscore", PlayerPrefs.GetInt("totalscore") - DogPrices[index]);
                PlayerPrefs.SetInt("dog" + index, 1);
                ScoreText.text = PlayerPrefs.GetInt("totalscore").ToString();
                // All three locks are checked again rather than only the bought dog's.
                if (PlayerPrefs.GetInt("dog1") == 1)
                {
                    lockButton1.SetActive(false);
                }
                if (PlayerPrefs.GetInt("dog2") == 1)
                {
                    lockButton2.SetActive(false);
                }
                if (PlayerPrefs.GetInt("dog3") == 1)
                {
                    lockButton3.SetActive(false);
                }
                playButtonDog.SetActive(true);
                BuyButton.SetActive(false);
            }
            else
            {
                notEnoughCoinsPanel.SetActive(true);
                print("not enough coins pannel");
            }
        }
        else if(btn_name=="DogPanelPlay")
        {
            DogSelectionPanel.SetActive(false);
            LevelSelectionPanel.SetActive(true);
        }
        else if(btn_name=="sound")
        {
            // The new state is saved at once, so Awake restores it on the next scene load.
            isSound = !isSound;
            if (isSound)
            {
                PlayerPrefs.SetInt("sound", 0);
				soundBtn.GetComponent<Image>().sprite = soundONOff[0];
            }
            else
            {
                PlayerPrefs.SetInt("sound", 1);
				soundBtn.GetComponent<Image>().sprite = soundONOff[1];
                print("sound off");
            }
            AudioListener.pause = !isSound;
        }
    }

    /// <summary>
    /// Shows the loading screen first; loadingNew runs three seconds later and starts the load.
    /// </summary>
    public void levelselection(int level)
    {
        currentlevel = level;
		LoadingScreenPanel.SetActive (true);
		Invoke ("loadingNew",3f);
        print(currentlevel);

    }

	void loadingNew(){
		StartCoroutine ("loadLevel");
	}
	public IEnumerator loadLevel()
    {
        // Loads the scene at build index 2; the panel line after the wait runs only if this object
        // still exists.
        Application.LoadLevel (2);
		yield return new WaitForSeconds (3f);
		LoadingScreenPanel.SetActive (false);
    }

    /// <summary>
    /// Records the shown dog as the chosen one and moves on to level selection.
    /// </summary>
    public void Dogselection()
    {
        currentdog = index;
        LevelSelectionPanel.SetActive(true);
        DogSelectionPanel.SetActive(false);
        print(currentdog);
    }

    /// <summary>
    /// "right" and "left" step the index, and any other string keeps it; it wraps 3 to 0 and -1 to
    /// 3, so pressing left on dog 0 shows dog 3.
    /// </summary>
    public void leftRight(string indx)
    {
		if (indx == "right") {
			index ++;
		} else if (indx == "left") {
			index --;
		}

		if(index > 3)
		{
			index = 0;
		}
		else if(index < 0)
		{
			index = 3;
		}
		// At most one lock shows: the one for the current dog, and only if its key is still 0.
		if (index == 0) {
			lockButton1.SetActive (false);
			lockButton2.SetActive (false);
			lockButton3.SetActive (false);
		}
		if (index == 1) {
			if (PlayerPrefs.GetInt ("dog1") == 0) {
				lockButton1.SetActive (true);
				lockButton2.SetActive (false);
				lockButton3.SetActive (false);
			} else {
				lockButton1.SetActive (false);
				lockButton2.SetActive (false);
				lockButton3.SetActive (false);
			}
		} 
		else if (index == 2) {			
			if (PlayerPrefs.GetInt ("dog2") == 0) {
				lockButton1.SetActive (false);
				lockButton2.SetActive (true);
				lockButton3.SetActive (false);
			} else {
				lockButton1.SetActive (false);
				lockButton2.SetActive (false);
				lockButton3.SetActive (false);
			}
		}
		else if (index == 3) {			
			if (PlayerPrefs.GetInt ("dog3") == 0) {
				lockButton1.SetActive (false);
				lockButton2.SetActive (false);
				lockButton3.SetActive (true);
			} else {
				lockButton1.SetActive (false);
				lockButton2.SetActive (false);
				lockButton3.SetActive (false);
			}
		}
        // Hides every dog model, then shows child number index, so the children of dogs must
        // follow the same order as index.
        foreach (Transform e in dogs.transform)
        {
            e.gameObject.SetActive(false);
        }
        dogs.transform.GetChild(index).gameObject.SetActive(true);
        // Owned dogs get the play button and unowned ones the buy button, never both.
        if(PlayerPrefs.GetInt("dog"+index)==1)
        {
            playButtonDog.SetActive(true);
            BuyButton.SetActive(false);
        }
        else
        {
            BuyButton.SetActive(true);
            playButtonDog.SetActive(false);
        }

    }

    /// <summary>
    /// Costs 8500; for example, 9000 coins leaves 500, and "buyG" is set so Start shows the goggles
    /// again later.
    /// </summary>
    public void BuyGoggles()
    {
        if (PlayerPrefs.GetInt("totalscore") >= 8500)
        {
            PlayerPrefs.SetInt("totalscore", PlayerPrefs.GetInt("totalscore") - 8500);
            ScoreText.text = PlayerPrefs.GetInt("totalscore").ToString();
            buygoggles.SetActive(false);
            gogglepanels.SetActive(false);
            supportpanel.SetActive(true);
            PlayerPrefs.SetInt("buyG",1);
            foreach (GameObject goggle in gogglesinrace)
            {
                goggle.SetActive(true);
            }
            foreach (GameObject goggle in gogglesinSelection)
            {
                goggle.SetActive(true);
            }
        }
        else
        {
            notEnoughCoinsPanel.SetActive(true);
        }
    }

    public void ShowGogglesPanel()
    {
        gogglepanels.SetActive(true);
        print("in goggles");
    }

    public void ShowMuzzlePannel()
    {
        muzlepanel.SetActive(true);
    }

    /// <summary>
    /// Costs 9700 and sets "buyM"; otherwise it works like BuyGoggles.
    /// </summary>
    public void BuyMuzzle()
    {
        if (PlayerPrefs.GetInt("totalscore") >= 9700)
        {
            PlayerPrefs.SetInt("totalscore", PlayerPrefs.GetInt("totalscore") - 9700);
            ScoreText.text = PlayerPrefs.GetInt("totalscore").ToString();
            buymuzzle.SetActive(false);
            muzlepanel.SetActive(false);
            supportpanel.SetActive(true);
            PlayerPrefs.SetInt("buyM", 1);
            foreach (GameObject muzzle in muzzleinRace)
            {
                muzzle.SetActive(true);
            }
            foreach (GameObject muzzle in muzzleinSelection)
            {
                muzzle.SetActive(true);
            }
        }
        else
        {
            notEnoughCoinsPanel.SetActive(true);
        }
    }

    /// <summary>
    /// The flag is set before the ad request, and Start clears it on the next scene start.
    /// </summary>
    public void Watchvideos()
    {
      
            vidx = true;
            AdsManager.Instance.ShowRewardedUnityAppLovin();
    }

    /// <summary>
    /// Only hides notwrokingpanel; nothing else changes.
    /// </summary>
    public void closePanl()
    {
        notwrokingpanel.SetActive(false);
    }
}
