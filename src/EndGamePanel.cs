/*
 * Game-over panel for endless mode whose texts GamePlay fills; its buttons restore normal time and
 * load scene 1 or scene 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class EndGamePanel : MonoBehaviour {

	public Text textScore;
	public Text textBest;
	public Text textCollected;

	// Use this for initialization
	void Start () {
	
	}
	
	public void btnRetry () {
		Time.timeScale = 1.0f;
		Application.LoadLevel (1);
		
	}

	public void btnMenu () {
		Time.timeScale = 1.0f;
		Application.LoadLevel (0);
		
	}
}
