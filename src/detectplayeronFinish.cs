using UnityEngine;

public class detectplayeronFinish: MonoBehaviour {
	public GameObject cambox,maincam;
	GameObject particle;
	GameObject dog;
	GameObject effect;
	bool finished;
	void Start () {
		cambox = GameObject.FindGameObjectWithTag ("cambox");
		// Needs Challengecontrol.Start to have run first, since inst is only set there.
		particle = Challengecontrol.inst.coinfx;
		dog = GameObject.FindGameObjectWithTag ("Dogi");
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "dog" && !finished) {
			finished = true;
			print ("finish");
			effect = Instantiate(particle, dog.transform.position, Quaternion.identity) as GameObject;
			effect.SetActive (true);
			Challengecontrol.inst.finalcam.SetActive (true);
			Challengecontrol.inst.getClapingSound ();
			Challengecontrol.inst.controls.SetActive (false);
			cambox.SetActive (false);
			maincam.SetActive (true);
			// After 1 s the camera stops following and holds still; OnComp follows at 2.5 s. Only
			// the first trigger entry by "dog" does all of this.
			Invoke ("cameramove",1);
			Invoke ("complete", 2.5f);// call oncomp
		}
	}
	
	void cameramove(){
		maincam.GetComponent<SmoothFollowCS> ().target = null;
	}
	void complete(){
		Challengecontrol.inst.OnComp ();
	}
}
