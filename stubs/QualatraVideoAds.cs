// Stand-in for the Qualatra video-ad service: no ad network can be reached here, so no video
// plays and the caller is told so at once.
using UnityEngine;

public class QualatraVideoAds : MonoBehaviour {

	void QualatraShowVideoAd (GameObject caller) {
		caller.SendMessage("QualatraVideoAdFinished", false);
	}

	void QualatraShowVideoAdTimed (GameObject caller) {
		caller.SendMessage("QualatraVideoAdFinished", false);
	}
}
