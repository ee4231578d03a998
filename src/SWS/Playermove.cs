using UnityEngine;

namespace SWS
{
	public class Playermove : splineMove {
		public static Playermove Instance;

		void Awake () {
			Instance = this;
		}
	}
}
