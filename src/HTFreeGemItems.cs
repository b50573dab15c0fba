/*
 * Marks a free-gem entry as claimed and opens the link for the running platform; the claim is kept
 * in secured prefs under id, so the marker stays after a restart.
 */
using UnityEngine;
using UnityEngine.UI;

public class HTFreeGemItems : MonoBehaviour {
    public Text textDes;
    public Text textValue;
    public Image geted;
    public string id;
    public int value=0;
    public string linkAndroid;
    public string linkIOS;
    public string linkWP;
    // Use this for initialization
    public void Start () {
        int status = HTSecuredPlayerPrefs.getInt(id,0);
        if(status != 0)
        {
            geted.gameObject.SetActive(true);
        }
    }

    public void btnClicked()
    {

        int status = HTSecuredPlayerPrefs.getInt(id,0);
        // Only the first click stores 99 and shows the marker; later clicks still open the link.
        // Platforms other than iPhone, Android and WP8 open nothing.
        if(status == 0)
        {
            geted.gameObject.SetActive(true);
            HTSecuredPlayerPrefs.setInt(id,99);

        }

        switch (Application.platform) {
        case RuntimePlatform.IPhonePlayer:
            Application.OpenURL(linkIOS);
            break;
        case RuntimePlatform.Android:
            Application.OpenURL(linkAndroid);
            break;
        case RuntimePlatform.WP8Player:
            Application.OpenURL(linkWP);
            break;
        }
    }

}
