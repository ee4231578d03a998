/*
 * Drives the main menu through Game: sound, panel navigation, browsing and buying dogs, goggles
 * and muzzle, rewarded video, and loading into a challenge level. Each test starts the menu with
 * chosen saved preferences. It then checks shown objects, button states, printed ad lines and the
 * stored coins and unlocks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Game
{
	void level (string dog, int number)
	{
		// 3.1 s is long enough for the loading screen to finish and the picked level to load.
		run ("click mainmenu.leftRight " + dog, "click mainmenu.Dogselection", "click mainmenu.levelselection " + number, "wait 3.1");
	}

	[Fact]
	public void opening_restores_sound_progress_coins_and_bought_items ()
	{
		// sound=1 means muted, so the button shows soundOff and the audio listener is paused.
		// levels=1 opens level 2 but not level 3. buyG and buyM show the items and hide their buy
		// buttons.
		Assert.Contains ("ad: banner shown at TopLeft", start ("sound=1", "levels=1", "totalscore=500", "buyG=1", "buyM=1"));
		Assert.Equal ("soundOff", find ("soundBtn").GetComponent<Image> ().sprite.name);
		Assert.True (AudioListener.pause);
		Assert.True (find ("level2").GetComponent<Button> ().interactable);
		Assert.False (find ("level3").GetComponent<Button> ().interactable);
		Assert.Equal ("500", text ("TotalCoins"));
		Assert.True (shown ("gogglesinrace[0]") && shown ("muzzleinSelection[0]"));
		Assert.False (shown ("buygoggles") || shown ("buymuzzle"));
	}

	[Fact]
	public void sound_button_flips_saves_and_pauses ()
	{
		start ();
		// Each press flips the saved sound value between 0 and 1, and the listener's pause flips
		// with it.
		run ("click mainmenu.Buttons sound");
		Assert.Equal (1, pref ("sound"));
		Assert.Equal ("soundOff", find ("soundBtn").GetComponent<Image> ().sprite.name);
		Assert.True (AudioListener.pause);
		run ("click mainmenu.Buttons sound");
		Assert.Equal (0, pref ("sound"));
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void panels_open_and_go_back ()
	{
		start ();
		run ("click mainmenu.Buttons play");
		Assert.True (shown ("DogSelectionPanel") && shown ("dogs") && !shown ("mainPanel"));
		run ("click mainmenu.Buttons back");
		Assert.True (shown ("mainPanel") && !shown ("DogSelectionPanel"));
		run ("click mainmenu.Buttons play", "click mainmenu.Buttons DogPanelPlay");
		Assert.True (shown ("LevelSelectionPanel") && !shown ("DogSelectionPanel"));
		run ("click mainmenu.Buttons back");
		Assert.True (shown ("DogSelectionPanel") && !shown ("LevelSelectionPanel"));
		// The second back is pressed on the main panel itself and hides it.
		run ("click mainmenu.Buttons back", "click mainmenu.Buttons back");
		Assert.False (shown ("mainPanel"));
		run ("click mainmenu.Buttons Buy", "click mainmenu.Buttons Ok");
		Assert.False (shown ("notEnoughCoinsPanel"));
	}

	[Fact]
	public void browsing_shows_the_dog_its_lock_and_buy ()
	{
		start ();
		run ("click mainmenu.Buttons play", "click mainmenu.leftRight right");
		Assert.True (shown ("dog1") && !shown ("dog0"));
		Assert.True (shown ("lockButton1") && shown ("BuyButton") && !shown ("playButtonDog"));
	}

	[Fact]
	public void browsing_wraps_both_ways_with_each_lock ()
	{
		start ("dog2=1");
		// There are four dogs. Left from dog0 wraps to dog3, and right from dog3 wraps back to
		// dog0. dog2=1 shows dog2 without its lock and with the play button.
		run ("click mainmenu.Buttons play", "click mainmenu.leftRight left");
		Assert.True (shown ("dog3") && shown ("lockButton3") && !shown ("lockButton1"));
		run ("click mainmenu.leftRight right");
		Assert.True (shown ("dog0") && shown ("playButtonDog") && !shown ("lockButton3"));
		run ("click mainmenu.leftRight left", "click mainmenu.leftRight left");
		Assert.True (shown ("dog2") && shown ("playButtonDog") && !shown ("lockButton2"));
	}

	[Fact]
	public void buying_a_dog_spends_its_price_and_unlocks_it ()
	{
		start ("totalscore=3000");
		// Dog 1 costs 2000: 3000 coins drop to 1000, and its dog1 flag is saved as 1.
		run ("click mainmenu.leftRight right", "click mainmenu.Buttons Buy");
		Assert.Equal (1000, pref ("totalscore"));
		Assert.Equal (1, pref ("dog1"));
		Assert.True (shown ("playButtonDog") && !shown ("lockButton1"));
	}

	[Fact]
	public void too_few_coins_buy_nothing ()
	{
		// 1999 is one short of dog 1's price, and it buys neither the goggles nor the muzzle.
		// Nothing is saved, and the goggles buy button stays.
		start ("totalscore=1999");
		run ("click mainmenu.leftRight right", "click mainmenu.Buttons Buy", "click mainmenu.BuyGoggles", "click mainmenu.BuyMuzzle");
		Assert.Equal (1999, pref ("totalscore"));
		Assert.Equal (0, pref ("dog1") + pref ("buyG") + pref ("buyM"));
		Assert.True (shown ("notEnoughCoinsPanel") && shown ("buygoggles") && !shown ("gogglesinrace[0]"));
	}

	[Fact]
	public void picked_dog_and_level_load_after_the_loading_screen ()
	{
		start ();
		run ("click mainmenu.leftRight right", "click mainmenu.Dogselection", "click mainmenu.levelselection 2");
		// The loading screen shows over level selection until the 3.1 s wait loads scene 2 with
		// the picked dog1.
		Assert.True (shown ("LoadingScreenPanel") && shown ("LevelSelectionPanel"));
		run ("wait 3.1");
		Assert.Equal (2, Application.loadedLevel);
		Assert.True (shown ("dog1") && shown ("level2") && !shown ("dog0") && !shown ("level1"));
	}

	[Fact]
	public void goggles_and_muzzle_are_bought_and_shown ()
	{
		start ("totalscore=20000");
		run ("click mainmenu.ShowGogglesPanel");
		Assert.True (shown ("gogglepanels"));
		run ("click mainmenu.BuyGoggles", "click mainmenu.ShowMuzzlePannel", "click mainmenu.BuyMuzzle");
		// 20000 coins drop to 1800, so the goggles and muzzle cost 18200 together.
		Assert.Equal (1800, pref ("totalscore"));
		Assert.Equal (2, pref ("buyG") + pref ("buyM"));
		Assert.True (shown ("gogglesinrace[0]") && shown ("muzzleinSelection[0]") && shown ("supportpanel"));
		Assert.False (shown ("gogglepanels") || shown ("muzlepanel") || shown ("buygoggles") || shown ("buymuzzle"));
	}

	[Fact]
	public void rewarded_video_adds_its_reward_once ()
	{
		start ("totalscore=100");
		// The rewarded video adds 300, so 100 becomes 400. The GUIManager reward click then adds
		// nothing, and the shared score stays 0.
		Assert.Contains ("ad: rewarded video shown", run ("click mainmenu.Watchvideos"));
		Assert.Equal (400, pref ("totalscore"));
		run ("click GUIManager.REwardedvideo");
		Assert.Equal (400, pref ("totalscore"));
		Assert.Equal (0f, AssemblyCSharp.StaticClass.score);
		// rewarded1 and rewarded2 swap which reward button is shown.
		run ("click mainmenu.rewarded1");
		Assert.True (shown ("rewardBtnAdmob") && !shown ("rewardBtn1"));
		run ("click mainmenu.rewarded2");
		Assert.True (shown ("rewardBtn1") && !shown ("rewardBtnAdmob"));
		find ("notwrokingpanel").SetActive (true);
		run ("click mainmenu.closePanl");
		Assert.False (shown ("notwrokingpanel"));
	}

	[Fact]
	public void next_opens_level_selection_and_home_the_menu_after_two_seconds ()
	{
		start ();
		level ("right", 1);
		run ("click Challengecontrol.OnNext", "wait 0.1");
		Assert.True (shown ("LevelSelectionPanel") && !shown ("mainPanel"));
		level ("left", 1);
		// Home shows the loading screen and an interstitial; the loading screen is gone 2 s later.
		string said = run ("click Challengecontrol.OnHome", "wait 0.1");
		Assert.True (shown ("LoadingScreenPanel"));
		Assert.Contains ("ad: interstitial shown", said);
		run ("wait 2");
		Assert.False (shown ("LoadingScreenPanel"));
	}

	[Fact]
	public void crossloading_waits_while_time_is_stopped ()
	{
		start ();
		level ("right", 1);
		run ("click Challengecontrol.OnHome", "wait 0.1");
		// With time stopped the loading screen stays up for 3 s, and it clears only after time
		// runs again.
		Time.timeScale = 0;
		run ("wait 3");
		Assert.True (shown ("LoadingScreenPanel"));
		Time.timeScale = 1;
		run ("wait 2");
		Assert.False (shown ("LoadingScreenPanel"));
	}
}
