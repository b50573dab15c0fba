/*
 * Drives three popup panels in the scene: a yes/no prompt, a text prompt and a loading screen.
 * Each show method activates its panel and rewires its buttons, clearing old listeners first so
 * repeated calls don't stack handlers. The text prompt keeps the caller's callback in a field
 * until OK is clicked, when inputYes hands it the typed text.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class HTW : MonoBehaviour {

	public GameObject wYesNo;
	public GameObject wLoading;
	public GameObject wInput;

	private UnityAction<string> getName;
	
	private static HTW popupWindow_s;
	
	public static HTW Instance()
	{
		// Unity treats a destroyed object as false, so the scene search runs again once the cached
		// instance is gone.
		if (!popupWindow_s) 
		{
			popupWindow_s=FindObjectOfType(typeof (HTW)) as HTW;
		}
		return popupWindow_s;
	}
	
	public void addWarning(string content, UnityAction yesEvent,UnityAction closeEvent)
	{
		wYesNo.SetActive (true);
		HTWYesNo hTWYesNo = wYesNo.GetComponent<HTWYesNo> ();
		hTWYesNo.okButton.onClick.RemoveAllListeners ();
		hTWYesNo.okButton.onClick.AddListener (yesEvent);
		hTWYesNo.okButton.onClick.AddListener (ClosePopUp);
		hTWYesNo.closeButton.onClick.RemoveAllListeners ();
		hTWYesNo.closeButton.onClick.AddListener (closeEvent);
		hTWYesNo.closeButton.onClick.AddListener (ClosePopUp);
		hTWYesNo.infoText.text = content;
	}

	public void loadLevel(int level)
	{
		wLoading.SetActive (true);
		HTWLoading hTWLoading=wLoading.GetComponent<HTWLoading>();
		hTWLoading.loadLevel (level);
	}

	public void addInput(string content, UnityAction<string> yesEvent,UnityAction closeEvent)
	{
		wInput.SetActive (true);
		HTWInput hTWInput = wInput.GetComponent<HTWInput> ();
		hTWInput.okButton.onClick.RemoveAllListeners ();
		// OK routes through inputYes so the typed text reaches the callback; unlike the close
		// button, OK leaves this panel open.
		hTWInput.okButton.onClick.AddListener (inputYes);
		getName = yesEvent;

		hTWInput.closeButton.onClick.RemoveAllListeners ();
		hTWInput.closeButton.onClick.AddListener (closeEvent);
		hTWInput.closeButton.onClick.AddListener (CloseInput);
		hTWInput.infoText.text = content;
	}
	public void inputYes()
	{

		HTWInput hTWInput=wInput.GetComponent<HTWInput>();
		getName.Invoke(hTWInput.inputName.text);
	}
	
	/// <summary>
	/// Hides the yes/no box.
	/// </summary>
	void ClosePopUp() {
		wYesNo.SetActive (false);
	}

	void CloseInput() {
		wInput.SetActive (false);
	}

	public void hideAll() {
		wYesNo.SetActive (false);
		wInput.SetActive (false);
		wLoading.SetActive (false);
	}
}
