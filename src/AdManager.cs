/*
 * Starts the Heyzap and Flurry ad services for the first AdManager to start, unless ads were
 * removed or the network is unreachable. Four seconds later it shows an interstitial, but only on
 * non-first runs, then fetches a rewarded video.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Net.NetworkInformation;

public class AdManager : MonoBehaviour {

	/// <summary>
	/// Counts Start calls across all AdManager objects. Only the first caller sees 1 and passes the
	/// check below.
	/// </summary>
	public static int Instance;

	void Awake()
	{
	}

	private static string HeyzapID = "YOUR_HEYZAP_PUBLISHER_ID";

	void Start()
	{
		Instance++;
		if (PlayerPrefs.GetInt ("RemoveAds") != 1 && Application.internetReachability != NetworkReachability.NotReachable && Instance<2) {
			print("starting heyzap");
			HeyzapAds.start(HeyzapID, HeyzapAds.FLAG_NO_OPTIONS);
			StartCoroutine ("waitForHeyzapStart");

			// Flurry
			print ("Flurry init");
			FlurryAgent.Instance.onStartSession (FlurryID);
			print ("Ads init end");
		}
		
	}

	IEnumerator waitForHeyzapStart()
	{
		yield return new WaitForSeconds (4);
		// The interstitial is skipped while the FirstTimeRun key is absent.
		if (PlayerPrefs.HasKey ("FirstTimeRun")) {
			print ("Showing starting Ads");
			HZInterstitialAd.show("default");
		} 
		else {
			print ("Not Showing starting Ads. First Time");
		}
		
		print ("Fetch Video Ads");
		HZIncentivizedAd.fetch("default");
		StopCoroutine("waitForHeyzapStart");
	}
	// Flurry Part of the Code

	// Private members with default values.
	private static string FlurryID = "YOUR_FLURRY_API_KEY";
}
