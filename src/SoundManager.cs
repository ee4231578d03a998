using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static SoundManager Instance;
	public int soundState = 1;
	public AudioSource[] s1;
	public AudioClip startclip, completeclip;
	bool started;

	void Awake () {
		Instance = this;
	}

	// Called on every frame of the countdown's last seconds; the start sound plays once.
	public void startsound () {
		if (!started) {
			started = true;
			s1 [0].PlayOneShot (startclip, 1f);
		}
	}

	public void complete () {
		s1 [0].PlayOneShot (completeclip, 1f);
	}
}
