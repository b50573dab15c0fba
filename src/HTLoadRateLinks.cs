/*
 * Replaces the default rate and store links with lines fetched from two remote text files when the
 * object starts. The second download begins only after the first finishes, and a failed request
 * leaves that group's defaults unchanged.
 */
using UnityEngine;
using System.Collections;

public class HTLoadRateLinks : MonoBehaviour {
    public static HTLoadRateLinks instance;
    string rate_url = "https://links.example/rate-links.xml";
    string store_url = "https://links.example/store-links.xml";
    public string R_AndroidLink = "https://social.example/page";
    public string R_IOSLink = "https://social.example/page";
    public string R_WPLink = "https://social.example/page";

    public string S_AndroidLink = "https://social.example/page";
    public string S_IOSLink = "https://social.example/page";
    public string S_WPLink= "https://social.example/page";

    public string FBLink= "https://social.example/page";
    // Use this for initialization
    IEnumerator Start () {
        instance = this;
        WWW r_www = new WWW(rate_url);
        yield return r_www;
        if(r_www.error == null){
            string data = r_www.text;
            // Splits on the newline character; the response needs at least three lines, read in
            // order as the Android, iOS and WP links, and extra lines are ignored.
            string[] nodes = data.Split(("\n")[0]);
            R_AndroidLink = nodes[0];
            R_IOSLink = nodes[1];
            R_WPLink = nodes[2];
        }

        WWW s_www = new WWW(store_url);
        yield return s_www;
        if(s_www.error == null){
            string data = s_www.text;
            string[] nodes = data.Split(("\n")[0]);
            S_AndroidLink = nodes[0];
            S_IOSLink = nodes[1];
            S_WPLink = nodes[2];
        }
	}

}
