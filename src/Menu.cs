/*
 * Sets up the main menu. It loads saved progress and coins, switches music to track 0, starts a
 * banner ad and shows the best score, then routes its buttons to story mode, endless mode or
 * leaderboards.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour {
    public Text bestText;
	// Use this for initialization
	void Start () {
		PlayerInfos.Init ();
		PlayerInfos.getTotalCoin ();
		HTMusic.Instance.Stop (1);
		HTMusic.Instance.Play (0);
		StartCoroutine (HTAdMob.LoadBanner ());
        // The best score is halved and truncated for display: a stored 250 shows as "125m".
        bestText.text = "Best score: " + (int)(PlayerInfos.SCORE_BEST / 2f) + "m";
	}
	
	// Update is called once per frame
	void Update () {
	
	}

		public void btnPlay() {
			HTAdMob.LoadInterAd();
			HTSoundEffect.Instance().PlayEffect("btn",1f);
			Application.LoadLevel (1);
		}
	
		public void btnEndless() {
			// currentLevel -1 marks endless mode. PausePanel.btnMenu reads it to return to scene
			// 0.
			PlayerInfos.currentLevel = -1;
			HTW.Instance().loadLevel(2);
		}
	
	   public	void btnLeader() {
			SA_Singleton<UM_GameServiceManager>.instance.Connect(); //Ket noi
			// Submits the saved max level and best score before showing the boards.
			SA_Singleton<UM_GameServiceManager>.instance.SubmitScore ("UM_Story", PlayerInfos.getMaxLevel());
			SA_Singleton<UM_GameServiceManager>.instance.SubmitScore ("UM_Endless", (long)PlayerInfos.getBestScore());
			SA_Singleton<UM_GameServiceManager>.instance.ShowLeaderBoardsUI();
		}

}
