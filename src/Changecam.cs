using UnityEngine;

public class Changecam : MonoBehaviour {
	public static Changecam Instance;
	public int camIndex;
	public GameObject[] cameras;

	void Awake () {
		Instance = this;
	}

	void Update () {
		for (int i = 0; i < cameras.Length; i++) {
			cameras [i].SetActive (i == camIndex);
		}
	}
}
