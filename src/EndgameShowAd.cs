using UnityEngine;

public class EndgameShowAd : MonoBehaviour {
	public EndgameShowAd(){}
	private void showInterAd()
	{
		HTAdMob.ShowInterAd();
	}
	
	/// <summary>
	/// Shows the interstitial when animDone is called.
	/// </summary>
	public void animDone(){
		HTAdMob.ShowInterAd();
	}
}
