using UnityEngine;

namespace SWS
{
	public class Rabimove : splineMove {
		public static Rabimove Instance;

		void Awake () {
			Instance = this;
		}
	}
}
