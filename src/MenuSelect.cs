/*
 * Runs the level-select and hero-upgrade screen. Start loads progress and switches ads and music.
 * Update then redraws every frame from the PlayerInfos statics: the arc and stage label, the
 * highlighted stage image, the hero-level image, the coin count, the upgrade price and whether the
 * upgrade button works. Escape closes an open sub-panel first, then returns to scene 0. Buttons
 * open the level or free-gem panels, buy a hero level, or start scene 2 through HTW.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuSelect : MonoBehaviour {
	public GameObject selectLevelPanel;
	public GameObject freegemPanel;
	public Text		arcText;
	public Image[] levelImgs;
	
	public Text totalCoinText;
	public Image[] heroLevels;
	public GameObject heroUpEffect;
	public Text heroUpTextPrice;
	public Button heroUpBtn;
	
	public Text heroTextName;
	// Use this for initialization
	void Start () {
		PlayerInfos.Init ();
		HTAdMob.HideBanner ();
		HTAdMob.LoadAndShowInterAd ();
		
		HTMusic.Instance.Play (0);
		HTMusic.Instance.Pause (1);
		
		if (PlayerInfos.HERO_LEVEL > 0) {
			heroTextName.gameObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Levels go seven to an arc. For example, currentLevel 9 shows "Arc: 1 - 3", since 9 / 7 =
		// 1 and 9 % 7 + 1 = 3.
		arcText.text = "Arc: " + PlayerInfos.currentLevel / 7 + " - " + (PlayerInfos.currentLevel % 7+1);
		for (int i=0; i<levelImgs.Length; i++) {
			if(i == (PlayerInfos.currentLevel % 7)) {
				levelImgs[i].gameObject.SetActive(true);
			} else {
				levelImgs[i].gameObject.SetActive(false);
			}
		}
		
		if (Input.GetKeyUp (KeyCode.Escape)) {
			if(selectLevelPanel.activeSelf) {
				selectLevelPanel.SetActive(false);
			} else if(freegemPanel.activeSelf) {
				freegemPanel.SetActive(false);
			} else{
				Application.LoadLevel(0);
			}
		}
		
		for (int i=0; i<heroLevels.Length; i++) {
			if(i == PlayerInfos.HERO_LEVEL) {
				heroLevels[i].gameObject.SetActive(true);
			} else {
				heroLevels[i].gameObject.SetActive(false);
			}
		}
		
		totalCoinText.text = "" + PlayerInfos.TOTAL_COIN;
		heroUpTextPrice.text = "" + HTHeroUpgradeData.getHTHeroUpgradeByID (PlayerInfos.HERO_LEVEL).price;
		// The last heroLevels index is the top level. With five images, any level above 3 hides
		// the price and disables the button.
		if (PlayerInfos.HERO_LEVEL > heroLevels.Length - 2) {
			heroUpTextPrice.gameObject.SetActive(false);
		}
		
		if (PlayerInfos.HERO_LEVEL > heroLevels.Length - 2 || PlayerInfos.TOTAL_COIN < HTHeroUpgradeData.getHTHeroUpgradeByID (PlayerInfos.HERO_LEVEL).price) {
			heroUpBtn.interactable = false;
		} else {
			heroUpBtn.interactable = true;
		}
		
		if (Input.GetKeyDown (KeyCode.F3)) {
			PlayerInfos.TOTAL_COIN += 5000;
			PlayerInfos.saveTotalCoin();
		}
		
		heroTextName.text = "SS Level " + PlayerInfos.HERO_LEVEL;
	}
	
	public void btnSelectLevel() {
		HTSoundEffect.Instance().PlayEffect("btn",1f);
		selectLevelPanel.SetActive (true);
	}

	public void btnTrain() {
		Debug.Log ("upgrade player!");
		
		// Checks only the top level, not the coin balance. Update must already have disabled the
		// button when coins are short.
		if (PlayerInfos.HERO_LEVEL < heroLevels.Length - 1) {
			HTSoundEffect.Instance ().PlayEffect ("btn", 1f);
			PlayerInfos.TOTAL_COIN -= HTHeroUpgradeData.getHTHeroUpgradeByID (PlayerInfos.HERO_LEVEL).price;
			PlayerInfos.saveTotalCoin ();
			PlayerInfos.HERO_LEVEL++;
			PlayerInfos.saveHeroLevel ();
			// Turning the effect off and then on restarts it, so it plays again on each upgrade.
			heroUpEffect.SetActive (false);
			heroUpEffect.SetActive (true);
		}
	}
	
	public void btnFreeGem() {
		HTSoundEffect.Instance ().PlayEffect ("btn", 1f);
		freegemPanel.SetActive (true);
	}
	
	public void btnGO () {
		HTAdMob.HideBanner();
		HTSoundEffect.Instance().PlayEffect("btn",1f);
		// Switches to music track 1 for gameplay before loading scene 2.
		HTMusic.Instance.Play (1);
		HTMusic.Instance.Pause (0);
		HTW.Instance().loadLevel(2);
	}
}
