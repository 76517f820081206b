// Stand-in for the EVP vehicle physics package: the fields that src/ sets, no physics.
using UnityEngine;

namespace EVP {
	public class VehicleStandardInput : MonoBehaviour { }

	public class VehicleCameraController : MonoBehaviour {
		public Transform target;
		public SmoothFollowSettings smoothFollowSettings = new SmoothFollowSettings ();

		public class SmoothFollowSettings {
			public float distance;
			public float height;
		}
	}
}
