/*
 * Pages through level arcs of seven stages and lets the player pick one. Start reads the current
 * and furthest arcs from PlayerInfos. Update redraws the label, stage buttons and paging buttons
 * every frame. btnClick stores the chosen level in PlayerInfos.currentLevel and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectLevelPanel : MonoBehaviour {
	public Button btnNext;
	public Button btnPre;
	public Text textArc;
	
	public ButtonSelect[] levels;
	
	private int maxArc;
	private int currentArc;
	// Use this for initialization
	void Start () {
		PlayerInfos.Init();
		currentArc = PlayerInfos.currentLevel/7;
		maxArc = PlayerInfos.MAX_LEVEL/7;
	}
	
	// Update is called once per frame
	void Update () {
	
		textArc.text = "ARC: " + currentArc;
		
		// Every arc before the furthest one is fully completed.
		if(currentArc < maxArc)
		{
			for(int i=0; i<levels.Length; i++) {
				levels[i].setStage(1);
			}
		}
		if(currentArc == maxArc)
		{
			// Example: MAX_LEVEL 9 is arc 1, stage 2. Stages 0 and 1 show as done, 2 as open and
			// the rest as locked.
			int stage = PlayerInfos.MAX_LEVEL%7;
			for (int i=0; i<levels.Length; i++) {
				if(i<stage) {
					levels[i].setStage(1);
				}

				if(i==stage) {
					levels[i].setStage(0);
				}
				
				if(i>stage) {
					levels[i].setStage(-1);
				}
			}
		}
		
		
		if(currentArc < maxArc) {
			btnNext.interactable = true;
		} else {
			btnNext.interactable = false;
		}

		if(currentArc > 0) {
			btnPre.interactable = true;
		} else {
			btnPre.interactable = false;
		}
	}
	
	
	public void btnNextClick() {
		HTSoundEffect.Instance().PlayEffect("btn",1f);
		// The paging limits keep currentArc between 0 and maxArc, so Update never sees an arc past
		// the furthest.
		if(currentArc < maxArc) {
			currentArc ++;
		}
	}

	public void btnPreClick() {
		HTSoundEffect.Instance().PlayEffect("btn",1f);
		if(currentArc > 0) {
			currentArc--;
		}
	}

	public void btnClick(int id) {
		HTSoundEffect.Instance().PlayEffect("btn",1f);
		// id is the stage within the arc, so arc 1 with id 3 gives level 10.
		PlayerInfos.currentLevel = currentArc * 7 + id;
		gameObject.SetActive (false);
	}
}
