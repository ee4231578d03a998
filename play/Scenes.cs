// The two scenes as the Unity scenes would hold them, built in code: the objects that scripts find
// by tag or use the components of are made as named here; every other field that a scene would set
// gets a blank placeholder of its type, named after its field, inside the script's object.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using SWS;

public static class Scenes
{
	static readonly Dictionary<string, int> sizes = new Dictionary<string, int> { { "chesttexture", 30 }, { "muzzle", 10 }, { "dogcamera", 4 }, { "grageCarsArray", 5 } };

	public static void Start ()
	{
		Engine.scenes = new[] { "", "GamePlay", "Challenge" };
		Engine.build = index => {
			if (index == 1)
				gameplay ();
			else
				challenge ();
		};
		Engine.Load (1);
		Engine.Frame ();
	}

	static void gameplay ()
	{
		fill (add<Changecam> ("Changecam", null));
		add<AdsManager> ("AdsManager", null);
		add<GameManager> ("GameManager", null);
		fill (add<ScoreManager> ("ScoreManager", null));
		fill (add<SoundManager> ("SoundManager", null));
		Playermove player = add<Playermove> ("Player", null, "Player");
		player.enabled = false;
		player.speed = 10;
		add<Rabimove> ("rabbit", null);
		add<SmoothFollow> ("MainCamera", null, "MainCamera");
		GUIManager gui = add<GUIManager> ("GUIManager", null);
		gui.Player = player.gameObject;
		gui.horsevsd = runner ("horsevsd", "Horse");
		gui.tigersvsd = runner ("tigersvsd", "Tiger");
		fill (gui, "gameHUDObj", "levelsObj", "pauseObj", "gameOverObj", "levelCompleteObj", "howToPlayObj", "quitObj", "levelpannel",
			"roundpannel", "suppotpannel", "notenoygjcoin", "notenoughpoints", "isloading", "purchaseitgoogle", "purchaseitchest",
			"purchaseitmuzzle", "RABIT", "Doggameplay", "opponentcars", "grageCarsArray", "playlock", "levelsArrayo", "gamecam1",
			"gamecam2", "rabitcam", "suportcam", "selectioncam");

		mainmenu menu = add<mainmenu> ("mainmenu", null);
		menu.soundBtn = add<Image> ("soundBtn", menu.transform).gameObject;
		menu.soundONOff = new[] { new Sprite { name = "soundOn" }, new Sprite { name = "soundOff" } };
		menu.lvls = new GameObject ("lvls");
		for (int level = 1; level <= 3; level++)
			add<Button> ("level" + level, menu.lvls.transform).interactable = false;
		menu.dogs = new GameObject ("dogs");
		menu.dogs.SetActive (false);
		for (int dog = 0; dog < 4; dog++)
			make ("dog" + dog, menu.dogs.transform).SetActive (dog == 0);
		menu.DogPrices = new List<int> { 0, 2000, 4000, 6000 };
		fill (menu, "DogSelectionPanel", "LevelSelectionPanel", "quitPanel", "notEnoughCoinsPanel", "LoadingScreenPanel", "gogglepanels",
			"muzlepanel", "supportpanel", "selectionCam", "supportCam", "finalTornamentCam", "notwrokingpanel", "rewardBtnAdmob");
	}

	static void challenge ()
	{
		Challengecontrol control = add<Challengecontrol> ("Challengecontrol", null);
		control.gameObject.AddComponent<AudioSource> ();
		add<AdsManager> ("AdsManager", null);
		GameObject cambox = make ("cambox", null);
		cambox.tag = "cambox";
		control.dogs = new GameObject[4];
		control.goggles = new GameObject[4];
		control.muzzle = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			dogrunScript dog = add<dogrunScript> ("dog" + i, null, "Dogi");
			dog.gameObject.AddComponent<Animation> ();
			dog.transform.position = new Vector3 (-2.5f, 0, 0);
			dog.speed = 10;
			fill (dog, "dogcamera");
			add<BoxCollider> ("body", dog.transform, "dog");
			control.goggles [i] = make ("goggles" + i, dog.transform);
			control.muzzle [i] = make ("muzzle" + i, dog.transform);
			control.goggles [i].SetActive (false);
			control.muzzle [i].SetActive (false);
			control.dogs [i] = dog.gameObject;
			dog.gameObject.SetActive (false);
		}
		control.dog = control.dogs [mainmenu.currentdog];
		// Hurdles lie on the dog's straight path, then a finish line across the lane.
		float[][] hurdles = { new[] { 20f }, new[] { 20f, 35f }, new[] { 15f, 30f } };
		control.levels = new GameObject[3];
		for (int l = 0; l < 3; l++) {
			GameObject level = make ("level" + (l + 1), null);
			foreach (float z in hurdles [l]) {
				BoxCollider hurdle = add<BoxCollider> ("hurdle", level.transform);
				hurdle.isTrigger = true;
				hurdle.transform.position = new Vector3 (-2.5f, 0, z);
				hurdle.gameObject.AddComponent<detectplayer> ();
			}
			BoxCollider line = add<BoxCollider> ("finish", level.transform);
			line.isTrigger = true;
			line.size = new Vector3 (20, 1, 1);
			line.transform.position = new Vector3 (-2.5f, 0, 55);
			detectplayeronFinish finish = line.gameObject.AddComponent<detectplayeronFinish> ();
			finish.cambox = cambox;
			finish.maincam = add<SmoothFollowCS> ("maincam", level.transform).gameObject;
			finish.maincam.GetComponent<SmoothFollowCS> ().target = control.dog.transform;
			finish.maincam.SetActive (false);
			level.SetActive (false);
			control.levels [l] = level;
		}
		fill (control, "controls", "finalcam", "CompPanel", "failPanel", "PausePanel", "coinfx");
	}

	static GameObject make (string name, Transform parent)
	{
		GameObject o = new GameObject (name);
		o.transform.parent = parent;
		if (parent != null)
			o.transform.position = parent.position;
		return o;
	}

	static T add<T> (string name, Transform parent, string tag = "Untagged") where T : Component
	{
		GameObject o = make (name, parent);
		o.tag = tag;
		return o.AddComponent<T> ();
	}

	static GameObject runner (string name, string tag)
	{
		splineMove mover = add<splineMove> (name, null, tag);
		mover.enabled = false;
		mover.speed = 10;
		mover.gameObject.SetActive (false);
		return mover.gameObject;
	}

	// Each empty field the scene would set gets a placeholder; those named start hidden.
	static void fill (Component script, params string[] hidden)
	{
		foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
			if (!(field.IsPublic || field.IsDefined (typeof(SerializeField))) || field.GetValue (script) != null)
				continue;
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType () : field.FieldType;
			if (!typeof(UnityEngine.Object).IsAssignableFrom (type))
				continue;
			Array blanks = Array.CreateInstance (type, field.FieldType.IsArray ? (sizes.ContainsKey (field.Name) ? sizes [field.Name] : 6) : 1);
			for (int i = 0; i < blanks.Length; i++)
				blanks.SetValue (blank (type, field.FieldType.IsArray ? field.Name + "[" + i + "]" : field.Name, script.transform, hidden.Contains (field.Name)), i);
			field.SetValue (script, field.FieldType.IsArray ? blanks : blanks.GetValue (0));
		}
	}

	static UnityEngine.Object blank (Type type, string name, Transform parent, bool hidden)
	{
		if (!typeof(GameObject).IsAssignableFrom (type) && !typeof(Component).IsAssignableFrom (type)) {
			UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance (type);
			art.name = name;
			return art;
		}
		GameObject o = make (name, parent);
		o.SetActive (!hidden);
		if (type == typeof(GameObject))
			return o;
		return type == typeof(Transform) ? o.transform : o.AddComponent (type);
	}
}
