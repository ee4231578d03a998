using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {
	public static ScoreManager Instance;
	public int score;
	public Text totalslevel, Bestscore1, Bestscore;

	// The coins are the saved "totalscore", which mainmenu spends and shows straight from PlayerPrefs.
	public int totalscore {
		get { return PlayerPrefs.GetInt ("totalscore"); }
		set { PlayerPrefs.SetInt ("totalscore", value); }
	}

	void Awake () {
		Instance = this;
	}

	public string GetTimeString (int seconds) {
		return string.Format ("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}
}
