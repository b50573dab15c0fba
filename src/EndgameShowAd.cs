/*
 * Shows the interstitial ad whenever animDone is called.
 */
using UnityEngine;

public class EndgameShowAd : MonoBehaviour {
	private void showInterAd()
	{
		HTAdMob.ShowInterAd();
	}
	
	public void animDone(){
		HTAdMob.ShowInterAd();
	}
}
