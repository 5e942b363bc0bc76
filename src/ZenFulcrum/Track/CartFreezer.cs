/*
 * Holds carts in place by making their rigidbodies kinematic, then releases all of them once
 * unlockCar reaches unlockPoint. It then disables itself so the check stops.
 */
using UnityEngine;

namespace ZenFulcrum.Track
{
	public class CartFreezer : MonoBehaviour {

		public TrackCart[] cartsToFreeze;

		public TrackCart unlockCar;
		public Track unlockPoint;

		void Start() {
			foreach (var cart in cartsToFreeze) {
				cart.GetComponent<Rigidbody>().isKinematic = true;
			}
		}

		void Update() {
			if (unlockCar.CurrentTrack == unlockPoint) {
				foreach (var cart in cartsToFreeze) {
					cart.GetComponent<Rigidbody>().isKinematic = false;
				}
				enabled = false;
			}
		}

	}
}
