/*
 * Level-mode result panel filled by GamePlay; Continue restores normal time and reloads scene 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndLevel : MonoBehaviour {

	public Text resultText;
	public Text killedText;
	public Text collectedText;
	public Text levelRewardText;

	public void btnContinue () {
		Time.timeScale = 1.0f;
		Application.LoadLevel (1);
	}
}
