/*
 * Exercises race mode's menu and races through Game, reading GameManager's state, GUIManager's
 * fields and the first sound source. The tests check that saved preferences restore locks and the
 * chosen dog, and that unlocks charge their prices. They also follow the countdown, time-up,
 * completion, pause, escape, restart and leaving paths through the state machine, with the objects
 * and ads each should show. The race helper starts the menu, picks a level or round, presses go
 * and waits 5.1 s, which the choosing test shows is just past loading into GAME.
 */
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;
using static GameManager.MainStates;

public class RaceTests : Game
{
	static GUIManager gui { get { return find ("GUIManager").GetComponent<GUIManager> (); } }

	static GameManager.MainStates state { get { return GameManager.Instance.mainstate; } }

	/// <summary>
	/// Name of the last clip played by the first source of SoundManager's s1; it throws if that
	/// source has played nothing.
	/// </summary>
	static string sound { get { return SoundManager.Instance.s1 [0].played [^1].name; } }

	// The race, just after its countdown begins.
	string race (string choice = "level1", params string[] prefs)
	{
		start (prefs);
		return run ("click GUIManager." + choice, "click GUIManager.GoRAce", "wait 5.1");
	}

	[Fact]
	public void race_menu_opens_from_the_saved_prefs ()
	{
		// roundlock1=2 opens round 2 but not round 3, and LockLevelt=2 lifts the tournament lock.
		// SelectedPlayerCar=5 shows the garage dog at index 4.
		start ("supportchest=1", "roundlock1=2", "LockLevelt=2", "LockLevel1=1", "SelectedPlayerCar=5", "totalscore=700");
		Assert.Equal (MENU, state);
		Assert.True (shown ("chesttexture[29]") && !shown ("muzzle[9]") && !shown ("goggle[0]"));
		Assert.True (!shown ("round2lock") && shown ("round3lock") && !shown ("tornmentlock") && shown ("horselock"));
		Assert.True (!shown ("lock2") && shown ("playlock[0]") && shown ("lock3") && !shown ("playlock[1]"));
		Assert.True (shown ("grageCarsArray[4]") && !shown ("grageCarsArray[3]"));
		Assert.Equal ("700 $", text ("totalslevel"));
	}

	[Fact]
	public void next_and_previous_browse_dogs_one_to_five ()
	{
		start ();
		// The garage index is one below the saved choice: Next from index 0 shows index 1 and
		// saves 2.
		run ("click GUIManager.Next");
		Assert.True (shown ("grageCarsArray[1]") && !shown ("grageCarsArray[0]") && shown ("selection[1]") && !shown ("selection[0]"));
		Assert.Equal (2, pref ("SelectedPlayerCar"));
		// Four more presses reach 5, the last dog, where the next button is hidden. Previous then
		// goes back to index 3 and saves 4.
		run ("click GUIManager.Next", "click GUIManager.Next", "click GUIManager.Next", "click GUIManager.Next");
		Assert.Equal (5, pref ("SelectedPlayerCar"));
		Assert.False (shown ("nextButton"));
		run ("click GUIManager.Previous");
		Assert.True (shown ("grageCarsArray[3]") && !shown ("grageCarsArray[4]") && shown ("selection[3]"));
		Assert.Equal (4, pref ("SelectedPlayerCar"));
	}

	[Fact]
	public void dogs_unlock_for_their_price ()
	{
		start ("totalscore=17100");
		// The four dog unlocks cost 17000 together, so 17100 leaves 100, and their four flags sum
		// to 4.
		run ("click GUIManager.jeep2lock", "click GUIManager.jeep3lock", "click GUIManager.jeep4lock", "click GUIManager.jeep5lock");
		Assert.Equal (100, pref ("totalscore"));
		Assert.Equal (4, pref ("LockLevel1") + pref ("LockLevel2") + pref ("LockLevel3") + pref ("LockLevel4"));
		Assert.True (!shown ("lock2") && !shown ("lock5") && shown ("playlock[3]"));
	}

	[Fact]
	public void modes_unlock_for_their_price ()
	{
		start ("totalscore=8000");
		// The three modes cost 8000 together, leaving 0, and their flags sum to 9.
		run ("click GUIManager.tornmrntlock", "click GUIManager.horsevsdoog", "click GUIManager.triggervsdoog");
		Assert.Equal (0, pref ("totalscore"));
		Assert.Equal (9, pref ("LockLevelt") + pref ("LockLevelh") + pref ("LockLeveltr"));
		Assert.False (shown ("tornmentlock") || shown ("horselock") || shown ("tigerlock"));
		find ("notenoughpoints").SetActive (true);
		run ("click GUIManager.ok");
		Assert.False (shown ("notenoughpoints"));
	}

	[Fact]
	public void too_few_coins_unlock_nothing_and_the_panels_close ()
	{
		start ("totalscore=999");
		// With 999 coins, each dog unlock opens a panel that closes by itself within 3 s. Each
		// mode unlock opens a different panel that only ok1 closes.
		foreach (string unlock in new[] { "jeep2lock", "jeep3lock", "jeep4lock", "jeep5lock" }) {
			run ("click GUIManager." + unlock);
			Assert.True (shown ("notEnoughCoinsPanel"));
			run ("wait 3");
			Assert.False (shown ("notEnoughCoinsPanel"));
		}
		foreach (string unlock in new[] { "tornmrntlock", "horsevsdoog", "triggervsdoog" }) {
			run ("click GUIManager." + unlock);
			Assert.True (shown ("notenoygjcoin"));
			run ("click GUIManager.ok1");
			Assert.False (shown ("notenoygjcoin"));
		}
		Assert.Equal (999, pref ("totalscore"));
		// Failed unlocks save nothing: the coins stay at 999 and no lock key is created.
		Assert.True (shown ("lock2") && shown ("tornmentlock") && !PlayerPrefs.HasKey ("LockLevel1") && !PlayerPrefs.HasKey ("LockLevelt"));
	}

	[Fact]
	public void choosing_a_race_and_its_support_then_go ()
	{
		start ();
		run ("click GUIManager.rounds");
		Assert.True (shown ("roundpannel"));
		run ("click GUIManager.semifinal");
		// semifinal sets round 4 and level 2 and moves on to the support panel.
		Assert.True (gui.round == 4 && gui.levels == 2 && shown ("suppotpannel") && !shown ("roundpannel"));
		run ("click GUIManager.chestpannel");
		Assert.True (shown ("purchaseitchest") && !shown ("suppotpannel"));
		run ("click GUIManager.googlepannel", "click GUIManager.muzzlepannel", "click GUIManager.oksuport");
		Assert.True (shown ("suppotpannel") && !shown ("purchaseitchest") && !shown ("purchaseitgoogle") && !shown ("purchaseitmuzzle"));
		run ("click GUIManager.backtolevelselect");
		Assert.True (shown ("levelpannel") && !shown ("roundpannel"));
		run ("click GUIManager.level2");
		// level2 sets time to 50, yet the race later starts with 300.
		Assert.True (gui.levels == 2 && gui.time == 50 && shown ("levelsArrayo[1]"));
		Assert.Contains ("ad: interstitial shown", run ("click GUIManager.GoRAce"));
		Assert.True (shown ("isloading") && !shown ("suppotpannel"));
		// The state turns from MENU to GAME between 4.9 and 5.1 s after go, when loading ends.
		run ("wait 4.9");
		Assert.Equal (MENU, state);
		run ("wait 0.2");
		Assert.Equal (GAME, state);
		Assert.False (shown ("isloading"));
		Assert.Equal (300f, gui.time, 0);
	}

	[Fact]
	public void countdown_starts_the_rabbit_and_then_the_dog ()
	{
		race ("level1", "SelectedPlayerCar=4");
		run ("wait 0.1");
		// 0.1 s into the countdown only the rabbit runs, with its camera and the start clip; the
		// player's mover is still off.
		Assert.True (shown ("RABIT") && shown ("rabitcam"));
		Assert.Equal ("startclip", sound);
		Assert.False (find ("Player").GetComponent<SWS.Playermove> ().enabled);
		// By 2.3 s GO shows, the player moves under the game camera, and the rabbit runs at 20.
		// The clock has counted down from 300 to 04:57, and the start clip has played only once.
		run ("wait 2.2");
		Assert.Equal ("GO", text ("starttime"));
		Assert.True (find ("Player").transform.position.z > 0 && shown ("gamecam2") && !shown ("rabitcam"));
		Assert.Equal (20f, SWS.Rabimove.Instance.speed);
		Assert.Equal ("04:57", text ("timer"));
		Assert.Single (SoundManager.Instance.s1 [0].played);
		run ("wait 10");
		Assert.True (text ("starttime") == "" && !shown ("rabitcam"));
	}

	[Fact]
	public void levels_three_and_four_race_the_horse_and_the_tiger ()
	{
		start ();
		// Clicking level 3 alone reaches the race within 7.3 s, with the horse moving on its
		// spline. Level 4 does the same with the tiger and also shows an interstitial.
		run ("click GUIManager.level3", "wait 7.3");
		Assert.True (shown ("horsevsd") && find ("horsevsd").GetComponent<SWS.splineMove> ().enabled);
		start ();
		Assert.Contains ("ad: interstitial shown", run ("click GUIManager.level4", "wait 7.3"));
		Assert.True (shown ("tigersvsd") && find ("tigersvsd").GetComponent<SWS.splineMove> ().enabled);
	}

	[Fact]
	public void time_up_shows_game_over_with_one_fail_ad_and_continue_races_on ()
	{
		race ();
		// Setting the clock to 0.5 s makes it run out during the next 0.6 s wait.
		gui.time = 0.5f;
		run ("wait 0.6");
		Assert.Equal (GAMEOVER, state);
		Assert.True (shown ("gameOverObj"));
		string said = run ("wait 1.5");
		Assert.Equal (1, count (said, "ad: banner shown at Top\nad: interstitial shown"));
		Assert.Equal (0f, Time.timeScale);
		// Continue reloads the race: the opponent stays hidden through loading and returns 5.1 s
		// later.
		run ("click GUIManager.contin");
		Assert.True (shown ("isloading") && !shown ("opponentcars[0]"));
		run ("wait 5.1");
		Assert.True (!shown ("isloading") && shown ("opponentcars[0]"));
	}

	[Fact]
	public void race_complete_adds_the_race_score_to_the_coins ()
	{
		race ("round1", "totalscore=50");
		// This click finishes the race. Gameplay objects and the follow camera turn off, the
		// player slows to 15, and the complete clip plays.
		run ("click GUIManager.levelcomplwtwspeeb");
		Assert.True (!shown ("GamePlayObjects") && shown ("cameras[5]") && !shown ("cameras[0]"));
		Assert.False (find ("MainCamera").GetComponent<SmoothFollow> ().enabled);
		Assert.Equal (15f, SWS.Playermove.Instance.speed);
		Assert.Equal ("completeclip", sound);
		run ("wait 1.1");
		Assert.Equal (LEVELCOMPLETE, state);
		Assert.True (shown ("levelCompleteObj"));
		// Completion pays 300, so 50 becomes 350, and 300 is saved and shown as the best score.
		Assert.Equal (350, pref ("totalscore"));
		Assert.Equal (300, pref ("scorepref"));
		Assert.Equal ("300", text ("Bestscore"));
		Assert.Contains ("ad: banner shown at Top\nad: interstitial shown", run ("wait 2"));
		Assert.Equal (0f, Time.timeScale);
		// A best of 900 saved beforehand stays 900 after another completion, so the best only
		// rises.
		race ("round1", "scorepref=900");
		run ("click GUIManager.levelcomplwtwspeeb", "wait 1.1");
		Assert.True (pref ("scorepref") == 900 && text ("Bestscore") == "900");
	}

	[Fact]
	public void each_round_unlocks_the_next ()
	{
		string[] rounds = { "round1", "round2", "quarterfinal", "semifinal", "final" };
		for (int i = 0; i < 5; i++) {
			start ();
			run ("click GUIManager." + rounds [i], "click GUIManager.levelcomplwtwspeeb", "wait 1.1");
			// Finishing a round saves its lock as the next round's number, e.g. round1 gives
			// roundlock1=2 and semifinal gives roundlock4=5. The final has no round after it, so
			// roundlock5 reads 0.
			Assert.Equal (i < 4 ? i + 2 : 0, pref ("roundlock" + (i + 1)));
		}
		start ();
		Assert.False (shown ("round2lock") || shown ("round3lock") || shown ("round4lock") || shown ("round5lock"));
	}

	[Fact]
	public void pause_and_resume ()
	{
		race ();
		// Pause shows the pause panel, then a banner and an interstitial within 1.1 s, and stops
		// time. Resume hides the banner and restores GAME and a time scale of 1.
		string said = run ("click GUIManager.OnPause", "wait 1.1");
		Assert.Equal (PAUSE, state);
		Assert.True (shown ("pauseObj"));
		Assert.Contains ("ad: banner shown at Top\nad: interstitial shown", said);
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("ad: banner hidden", run ("click GUIManager.OnResume"));
		Assert.Equal (GAME, state);
		Assert.True (shown ("gameHUDObj") && !shown ("pauseObj"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void escape_in_each_state ()
	{
		start ();
		// Escape from MENU asks to quit. In QUIT it closes an open support panel and stays in
		// QUIT, and in LEVELS and HOWTOPLAY it leaves the state unchanged.
		run ("key Escape");
		Assert.Equal (QUIT, state);
		find ("suppotpannel").SetActive (true);
		run ("key Escape");
		Assert.Equal (QUIT, state);
		Assert.False (shown ("suppotpannel"));
		run ("click GUIManager.No", "click GUIManager.OnPlay", "key Escape");
		Assert.Equal (LEVELS, state);
		run ("click GUIManager.OnHowToPlay", "key Escape");
		Assert.Equal (HOWTOPLAY, state);
		race ();
		// Two escapes in a race still give PAUSE and one interstitial, so the second press neither
		// resumes nor shows a second ad.
		string said = run ("key Escape", "key Escape", "wait 1.1");
		Assert.Equal (PAUSE, state);
		Assert.Equal (1, count (said, "ad: interstitial shown"));
	}

	[Fact]
	public void restart_goes_straight_into_the_same_race ()
	{
		start ("SelectedPlayerCar=5");
		// Restart from level 3 with dog 5 returns to GAME within 0.6 s, keeping the level, the
		// dog, its course and the horse, and leaves onrestart1 at 0.
		run ("click GUIManager.level3", "wait 5.1", "click GUIManager.OnRestart", "wait 0.6");
		Assert.Equal (GAME, state);
		Assert.True (gui.levels == 3 && gui.JeepButtonCounter == 5 && shown ("levelsArrayo[2]") && shown ("horsevsdog"));
		Assert.Equal (0, pref ("onrestart1"));
	}

	[Fact]
	public void leaving_the_race_reloads_the_menu_or_the_levels ()
	{
		race ();
		// Leaving shows loading and an interstitial at once; the scene 1 reload is printed within
		// 4.1 s.
		string said = run ("click GUIManager.OnMenu");
		Assert.True (shown ("isloading") && state == MENU);
		Assert.Contains ("ad: interstitial shown", said);
		said = run ("wait 4.1");
		Assert.Contains ("scene 1 GamePlay loaded", said);
		Assert.True (state == MENU && shown ("mainMenuObj") && !shown ("isloading"));
		// After a completion, NextLevelplay opens level selection, and nextround reloads scene 1
		// but stays in LEVELS.
		run ("click GUIManager.level1", "click GUIManager.levelcomplwtwspeeb", "wait 1.1", "click GUIManager.NextLevelplay", "wait 0.1");
		Assert.True (state == LEVELS && shown ("levelpannel"));
		Assert.Contains ("scene 1 GamePlay loaded", run ("click GUIManager.nextround", "wait 0.1"));
		Assert.Equal (LEVELS, state);
	}

	[Fact]
	public void quit_asks_with_ads_and_yes_ends_the_program ()
	{
		start ();
		string said = run ("click GUIManager.OnQuit");
		Assert.Equal (QUIT, state);
		Assert.True (shown ("quitObj") && !shown ("mainMenuObj"));
		// Quit prints the interstitial before the banner, the reverse of the pause order. No
		// returns to the menu, and Yes sets the engine's quit flag.
		Assert.Contains ("ad: interstitial shown\nad: banner shown at TopLeft", said);
		run ("click GUIManager.No");
		Assert.True (state == MENU && shown ("mainMenuObj") && !shown ("quitObj"));
		run ("click GUIManager.Yes");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void links_and_help ()
	{
		start ();
		string said = run ("click GUIManager.Rate", "click GUIManager.GIF1", "click GUIManager.cararace", "click GUIManager.OnHowToPlay");
		// Rate, GIF1 and cararace each print the same open line; How to play then replaces the
		// main menu.
		Assert.Equal (3, count (said, "open https://play.google.com/store/apps/details?id=com.example.app"));
		Assert.True (shown ("howToPlayObj") && !shown ("mainMenuObj"));
	}

	[Fact]
	public void rewarded_video_adds_to_the_race_score ()
	{
		race ();
		Assert.Contains ("ad: rewarded video shown", run ("click GUIManager.Rewardedvideopp"));
		run ("click GUIManager.levelcomplwtwspeeb", "wait 1.1");
		// 600 is the 300 completion reward seen above plus 300 from the video.
		Assert.Equal (600, pref ("totalscore"));
	}

	[Fact]
	public void menu_navigation ()
	{
		start ();
		run ("click GUIManager.OnPlay");
		// Play switches to LEVELS, with the selection camera in place of the main one.
		Assert.True (state == LEVELS && shown ("jeepmenu") && shown ("selectioncam") && !shown ("maincanm"));
		run ("click GUIManager.levelpannels");
		Assert.True (shown ("levelpannel") && !shown ("jeepmenu"));
		run ("click GUIManager.levebackToselection");
		Assert.True (shown ("jeepmenu") && !shown ("levelpannel"));
		// Picking level 1 opens the support panel, and its back button returns to levels under the
		// selection camera.
		run ("click GUIManager.level1", "click GUIManager.supportbacktolevel");
		Assert.True (shown ("levelpannel") && shown ("selectioncam") && !shown ("suppotpannel") && !shown ("suportcam"));
		Assert.Contains ("ad: interstitial shown", run ("click GUIManager.selectionbacktomenue"));
		Assert.True (state == MENU && shown ("maincanm") && !shown ("jeepmenu") && !shown ("selectioncam"));
		// The down flag is cleared first so that upanim setting it again can be seen.
		find ("down").GetComponent<Animator> ().SetBool ("down", false);
		run ("click GUIManager.In", "click GUIManager.upanim");
		Assert.True (find ("anim8").GetComponent<Animator> ().GetBool ("a") && find ("down").GetComponent<Animator> ().GetBool ("down"));
	}
}
