using UnityEngine;

public class detectplayer: MonoBehaviour {
	public static int hurdleInt =2;
	public static bool hurt;
	void Start () {
		// Static fields keep their values across scene reloads, so each load starts over with 2
		// chances.
		hurdleInt = 2;
		Challengecontrol.inst.ChancesLeft.text = "ChancesLeft: "+hurdleInt;	
		hurt = false;
	}
	void Update () {
	
	}

	void OnTriggerEnter(Collider col){
		if (col.tag == "dog" && !hurt) {
			print ("dog");
			Challengecontrol.inst.getAwwSound ();
			hurdleInt--;
			Challengecontrol.inst.ChancesLeft.text = "ChancesLeft: "+hurdleInt;	
			// Once hurt, the dog is dead: later hits are not counted, so OnFail is scheduled once.
			if (hurdleInt <= 0) {
				dogrunScript.runningbool = false;
				hurt = true;
				Challengecontrol.inst.getDie ();
 				Invoke ("failit", 3f);
			}
		}
	}

	void failit(){
		Challengecontrol.inst.OnFail ();
	}
}
