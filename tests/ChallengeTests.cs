/*
 * Plays challenge mode end to end through Game's typed commands. Each test loads a level from the
 * menu, advances time with waits, and checks the dog, the chances text, panels, printed ad lines
 * and saved preferences. The dog, playing and played properties read dog0, which Game's
 * constructor makes the default pick, and the Challengecontrol audio source.
 */
using UnityEngine;
using Xunit;

public class ChallengeTests : Game
{
	// The challenge level, 0.1 s after it loads; the dog runs from about 2.9 s on.
	void level (int number, params string[] prefs)
	{
		start (prefs);
		run ("click mainmenu.levelselection " + number, "wait 3.1");
	}

	static Vector3 dog { get { return find ("dog0").transform.position; } }

	static string playing { get { return find ("dog0").GetComponent<Animation> ().playing; } }

	/// <summary>
	/// Name of the last clip the Challengecontrol source played; indexing with ^1 throws if none
	/// has played yet.
	/// </summary>
	static string played { get { return find ("Challengecontrol").GetComponent<AudioSource> ().played [^1].name; } }

	[Fact]
	public void level_start_shows_the_pick_and_runs_from_three_seconds ()
	{
		start ("buyG=1", "buyM=1");
		// Dog 1 is browsed to and picked, so the level should show dog1 wearing the goggles and
		// muzzle that buyG and buyM paid for, and not dog0's goggles.
		string said = run ("click mainmenu.leftRight right", "click mainmenu.Dogselection", "click mainmenu.levelselection 3", "wait 3.1");
		Assert.Contains ("ad: banner hidden", said);
		Assert.True (shown ("level3") && shown ("dog1") && shown ("goggles1") && shown ("muzzle1") && !shown ("goggles0"));
		Assert.Equal ("ChancesLeft: 2", text ("ChancesLeft"));
		// At 2.8 s after load (0.1 + 2.7) the dog is still at z 0; by 3.1 s it has moved and the
		// controls appear.
		run ("wait 2.7");
		Assert.Equal (0f, find ("dog1").transform.position.z);
		Assert.False (shown ("controls"));
		run ("wait 0.3");
		Assert.True (find ("dog1").transform.position.z > 0 && shown ("controls") && !shown ("readygo"));
		Assert.False (shown ("dogcamera[0]"));
		run ("wait 2");
		Assert.True (shown ("dogcamera[0]"));
	}

	[Fact]
	public void steering_moves_the_dog_past_a_hurdle_and_is_held_in_the_lane ()
	{
		level (1);
		run ("wait 2.9", "click Challengecontrol.onLeft", "wait 1.5", "click Challengecontrol.offLeft");
		// Holding left for 1.5 s moves the dog to about x -4.04, checked to one decimal. It stays
		// there after release, and passing the hurdle this way keeps both chances.
		Assert.Equal (-4.04f, dog.x, 1);
		run ("wait 0.6");
		Assert.Equal (-4.04f, dog.x, 1);
		Assert.Equal ("ChancesLeft: 2", text ("ChancesLeft"));
		// Six seconds of right steering would go well past the lane, so x stopping at exactly 2
		// shows the clamp.
		run ("click Challengecontrol.onRight", "wait 6.3");
		Assert.Equal (2f, dog.x);
	}

	[Fact]
	public void jump_plays_and_barks_then_runs_again ()
	{
		level (1);
		run ("wait 3", "click Challengecontrol.jump");
		Assert.Equal ("Jump", playing);
		Assert.Equal ("barke", played);
		run ("wait 0.8");
		Assert.Equal ("Run", playing);
	}

	[Fact]
	public void hurdles_cost_chances_until_the_dog_dies_and_fails_once ()
	{
		level (2);
		// With no steering, level 2's first hurdle is hit within 5 s, which costs one chance and
		// plays Aww. The second hit 1.6 s later kills the dog.
		run ("wait 5");
		Assert.Equal ("ChancesLeft: 1", text ("ChancesLeft"));
		Assert.Equal ("Aww", played);
		run ("wait 1.6");
		Assert.Equal ("ChancesLeft: 0", text ("ChancesLeft"));
		Assert.Equal ("Death01", playing);
		Assert.False (shown ("controls"));
		// z is saved so the check below can show the dead dog no longer moves forward.
		float z = dog.z;
		string said = run ("wait 2.5");
		Assert.Equal (z, dog.z);
		Assert.False (shown ("failPanel"));
		said += run ("wait 1");
		Assert.True (shown ("failPanel"));
		Assert.Equal (0f, Time.timeScale);
		said += run ("wait 2");
		Assert.Contains ("ad: banner shown at TopLeft", said);
		// Counting the interstitial lines, rather than only finding one, checks that the fail ad
		// is shown a single time.
		Assert.Equal (1, count (said, "ad: interstitial shown"));
	}

	[Fact]
	public void finish_completes_the_level_once ()
	{
		// Starting from 100 coins the finish leaves 350, so level 1 pays 250.
		level (1, "totalscore=100");
		string said = run ("wait 8.6");
		Assert.Contains ("finish", said);
		Assert.True (shown ("coinfx") && shown ("finalcam") && shown ("maincam") && !shown ("controls") && !shown ("cambox"));
		Assert.Equal ("clap", played);
		Assert.NotNull (find ("maincam").GetComponent<SmoothFollowCS> ().target);
		run ("wait 1");
		Assert.Null (find ("maincam").GetComponent<SmoothFollowCS> ().target);
		Assert.False (shown ("CompPanel"));
		run ("wait 1.5");
		Assert.True (shown ("CompPanel"));
		Assert.Equal (350, pref ("totalscore"));
		Assert.Equal (1, pref ("levels"));
		said = run ("wait 3");
		Assert.Contains ("ad: banner shown at TopLeft\nad: interstitial shown", said);
		Assert.Equal (0f, Time.timeScale);
		// The total is read again after the ads to show the reward is added only once.
		Assert.Equal (350, pref ("totalscore"));
	}

	[Fact]
	public void progress_only_rises_and_the_menu_opens_after_the_last_level ()
	{
		// levels=3 is above level 1, so finishing level 1 must leave it at 3. The menu then has
		// level 3 open and shows 250 coins, which is the level 1 reward added to zero.
		level (1, "levels=3");
		run ("wait 12.5");
		Assert.Equal (3, pref ("levels"));
		run ("click Challengecontrol.OnNext", "wait 0.1");
		Assert.True (find ("level3").GetComponent<UnityEngine.UI.Button> ().interactable);
		Assert.Equal ("250", text ("TotalCoins"));
	}

	[Fact]
	public void pause_stops_time_and_waits_the_run_until_resume ()
	{
		level (1);
		string said = run ("click Challengecontrol.OnPause", "wait 5");
		Assert.True (shown ("PausePanel"));
		Assert.Contains ("ad: banner shown at TopLeft\nad: interstitial shown", said);
		// Pausing at once keeps the dog at z 0 for 5 s, well past its usual 2.9 s start.
		Assert.Equal (0f, dog.z);
		Assert.Contains ("ad: banner hidden", run ("click Challengecontrol.OnResume"));
		Assert.False (shown ("PausePanel"));
		run ("wait 3");
		Assert.True (dog.z > 0);
		run ("click Challengecontrol.jump", "click Challengecontrol.OnPause", "click Challengecontrol.OnResume", "wait 0.8");
		Assert.Equal ("Run", playing);
	}

	[Fact]
	public void after_a_fail_restart_replays_the_level_and_next_or_home_go_to_the_menu ()
	{
		level (2);
		// 10.5 s covers both hurdle hits and the fail panel, as timed in the test above.
		run ("wait 10.5", "click Challengecontrol.OnRestart", "wait 3.1");
		Assert.True (shown ("level2") && shown ("controls"));
		Assert.Equal ("ChancesLeft: 2", text ("ChancesLeft"));
		Assert.Equal (1f, Time.timeScale);
		run ("click Challengecontrol.OnNext", "wait 0.1");
		// Scene 1 is the menu; the menu tests show level 2 loading as scene 2.
		Assert.Equal (1, Application.loadedLevel);
		run ("click mainmenu.levelselection 1", "wait 3.1", "click Challengecontrol.OnHome", "wait 0.1");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void the_store_link_opens ()
	{
		level (1);
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.parkinggame", run ("click Challengecontrol.GIF1"));
	}
}
