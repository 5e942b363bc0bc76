// Stand-in for the ZenFulcrum track asset, which can't be had: a track piece, and a cart whose
// CurrentTrack the host sets as the cart moves onto a piece.
using UnityEngine;

namespace ZenFulcrum.Track
{
	public class Track : MonoBehaviour { }

	public class TrackCart : MonoBehaviour
	{
		public Track CurrentTrack { get; set; }
	}
}
