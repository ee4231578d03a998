// Stand-ins for bought assets that are not rebuilt here: the waypoint asset's mover (SWS), the
// camera followers, and the in-app purchase script (billing: nothing is ever bought through it).
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public float speed;

		void Update ()
		{
			transform.position += transform.forward * speed * Time.deltaTime;
		}
	}
}

namespace UnityStandardAssets.Utility
{
	public class SmoothFollow : MonoBehaviour { }
}

public class SmoothFollowCS : MonoBehaviour
{
	public Transform target;
	public Vector3 offset = new Vector3 (0, 3, -6);

	void Update ()
	{
		if (target != null)
			transform.position = target.position + offset;
	}
}

public class InappPurchases : MonoBehaviour { }
