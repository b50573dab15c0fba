/*
 * Grants a one-time reward per link: Start shows each check mark if its saved flag is nonzero, and
 * the first click on an entry adds 500 coins and stores a flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreeGemPanel : MonoBehaviour {
	public Image[] checkedImg;
	public string[] links;

	// Use this for initialization
	void Start () {
		for (int i=0; i<checkedImg.Length; i++) {
			if(HTSecuredPlayerPrefs.getInt("FreeGem"+i, 0)==0) {
				checkedImg[i].gameObject.SetActive(false);
			} else {
				checkedImg[i].gameObject.SetActive(true);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void btnClose() {
		gameObject.SetActive (false);
	}
	
	public void btnClick(int id) {
		if (HTSecuredPlayerPrefs.getInt ("FreeGem" + id, 0) == 0) {
			checkedImg [id].gameObject.SetActive (true);
			// With int arguments Random.Range returns 1 to 98, so the flag is never 0 and the
			// reward cannot be claimed twice.
			HTSecuredPlayerPrefs.setInt ("FreeGem" + id, Random.Range (1, 99));
			PlayerInfos.TOTAL_COIN += 500;
			PlayerInfos.saveTotalCoin ();
		}
		// The link opens on every click, claimed or not.
		Application.OpenURL (links [id]);
	}
}
