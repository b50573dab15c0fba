/*
 * Restores time to normal before closing the panel or leaving. Endless runs (currentLevel -1) go
 * to scene 0, story runs to scene 1.
 */
using UnityEngine;

public class PausePanel : MonoBehaviour {
	public void btnContinue() {
		Time.timeScale = 1;
		gameObject.SetActive (false);
	}

	public void btnMenu() {
		Time.timeScale = 1;
		if(PlayerInfos.currentLevel == -1) {
			Application.LoadLevel(0);
		} else {
			Application.LoadLevel(1);
		}
	}
}
