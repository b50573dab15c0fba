/*
 * Shows Google mobile banner and interstitial ads through the GoogleMobileAd API, but every static
 * method first reads the secured NOADS value and does nothing when it is nonzero. Awake copies the
 * inspector size and anchor into static fields, and Start then runs the static LoadBanner
 * coroutine, which reads them. The banner lives in a static field and is created at most once, so
 * later scenes reuse it; interstitial calls initialise the SDK on demand.
 */
using UnityEngine;
using System.Collections;

public class HTAdMob : MonoBehaviour {
    public bool keepIt = false;
    private static GoogleMobileAdBanner banner;
    public GADBannerSize size = GADBannerSize.BANNER;
    public static GADBannerSize size_s= GADBannerSize.BANNER;
    public TextAnchor anchor = TextAnchor.LowerCenter;
    public static TextAnchor anchor_s = TextAnchor.LowerCenter;
    private static bool isBannerCreated;
    void Awake() {
        // The static methods can only read these static copies, and only the first banner created
        // uses them, because isBannerCreated blocks re-creation.
        anchor_s = anchor;
        size_s = size;
		if(keepIt){
			DontDestroyOnLoad(transform.gameObject);
		}
    }
    void Start() {
        StartCoroutine(LoadBanner());
    }

    public static IEnumerator LoadBanner() {
        int noAds = HTSecuredPlayerPrefs.getInt("NOADS", 0);
        if(noAds == 0) {
            yield return new WaitForSeconds(0.05F);
            if(!GoogleMobileAd.IsInited) {
                GoogleMobileAd.Init();
            }
            yield return new WaitForSeconds(0.05F);
            if (!isBannerCreated) {
                banner = GoogleMobileAd.CreateAdBanner(anchor_s, size_s);
                isBannerCreated = true;
            }
            // A banner that has not finished loading is not shown here; a later ShowBanner call
            // shows it once IsLoaded is true.
            if (banner.IsLoaded && !banner.IsOnScreen)
                banner.Show();
        }
    }

    public static void ShowBanner() {
        int noAds = HTSecuredPlayerPrefs.getInt("NOADS", 0);
        if(noAds == 0 && banner != null && banner.IsLoaded && !banner.IsOnScreen)
            banner.Show();
    }

    public static void HideBanner() {
        int noAds = HTSecuredPlayerPrefs.getInt("NOADS", 0);
        if(noAds != 0)
            return;
        if(banner != null && banner.IsOnScreen)
            banner.Hide();
    }

    public static void LoadInterAd() {
        int noAds = HTSecuredPlayerPrefs.getInt("NOADS", 0);
        if(noAds!=0)
            return;
        if(!GoogleMobileAd.IsInited) {
            GoogleMobileAd.Init();
        }
        GoogleMobileAd.LoadInterstitialAd();
    }

    public static void ShowInterAd() {
        int noAds = HTSecuredPlayerPrefs.getInt("NOADS", 0);
        if(noAds!=0)
            return;
        GoogleMobileAd.ShowInterstitialAd();
    }

    public static void LoadAndShowInterAd() {
        int noAds = HTSecuredPlayerPrefs.getInt("NOADS", 0);
        if(noAds!=0)
            return;
        if(!GoogleMobileAd.IsInited) {
            GoogleMobileAd.Init();
        }
        GoogleMobileAd.StartInterstitialAd();
    }
    /// <summary>
    /// Starts at -45 so that, with the default 60-second gap, the first interstitial can show once
    /// Time.time passes 15.
    /// </summary>
    public static float last_time_ads = -45;
    public static void TryToShow_AdmobInter(float time = 60)
    {
        int noAds = HTSecuredPlayerPrefs.getInt("NOADS", 0);
        if(noAds!=0)
            return;
        if (!GoogleMobileAd.IsInited)
        {
            GoogleMobileAd.Init();
        }
        // Example with time 60: a call at 20 shows (20 - -45 = 65 > 60) and stores 20; a call at
        // 70 is skipped (50); a call at 81 shows (61).
        if (Time.time - last_time_ads > time) 
        {
            last_time_ads = Time.time;
            GoogleMobileAd.StartInterstitialAd ();
        }
    }
    
}
