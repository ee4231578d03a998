/*
 * Moves the dog forward every frame while the static runningbool is true, clamping x to the range
 * -7 to 2, and rotates through dogcamera views. Start schedules startrunning at 3 s, which begins
 * the run and swaps readygo for controls, and starts changeCam at 5 s, which then repeats every 4
 * s.
 */
using UnityEngine;

public class dogrunScript : MonoBehaviour {
	public bool sendUpMessage = true;
	public float minMovement = 20f;
	private Vector2 StartPos;
	private int SwipeID = -1;
	public float speed;
	public float step;
	float distance;
	float accelrate;
	public GameObject[]dogcamera;
	int cameraNo;
	public static bool runningbool;
	Vector3 pos;
	void Start () {
		runningbool = false;
		Invoke ("startrunning", 3);
		Invoke ("changeCam", 5);
	}
	
	void Update () {
		if (runningbool) {
			step = speed*Time.deltaTime;
			transform.position+=(transform.forward*Time.deltaTime* speed);
			if (transform.position.x <= -7) {
				transform.position = new Vector3 (-7, transform.position.y, transform.position.z);	
			} else if (transform.position.x >= 2) {
				transform.position = new Vector3 (2, transform.position.y, transform.position.z);	
			}
		}
	}

	void changeCam(){
		foreach (GameObject item in dogcamera) {
			item.SetActive (false);	
		}
		dogcamera[cameraNo].SetActive(true);
		// The first call shows camera 0; later calls show a random index from 0 to 3, so dogcamera
		// needs at least four entries.
		cameraNo = Random.Range (0,4);
		Invoke ("changeCam", 4);
		print (cameraNo+"onn");
	}

	void startrunning(){
		Challengecontrol.inst.getrunning ();
		runningbool = true;
		Challengecontrol.inst.readygo.SetActive (false);
		Challengecontrol.inst.controls.SetActive (true);
	}
}
