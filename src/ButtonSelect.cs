/*
 * Shows a level button's state: -1 disables it and hides the check mark, 0 enables it without the
 * mark, 1 enables it with the mark.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonSelect : MonoBehaviour {
	public Image checkImage;
	
	public void setStage(int stage) {//chua mo:-1 mo khoa: 0 da hoan thanh:1
		// Any other value matches no case and leaves the button and mark as they were.
		switch (stage) {
		case -1: 
			GetComponent<Button>().interactable = false;
			checkImage.gameObject.SetActive(false);
			break;
		case 0:
			GetComponent<Button>().interactable = true;
			checkImage.gameObject.SetActive(false);
			break;
		case 1:
			GetComponent<Button>().interactable = true;
			checkImage.gameObject.SetActive(true);
			break;
		}
	}
}
