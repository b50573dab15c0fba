/*
 * Holds the yes/no panel's text and buttons for HTW to wire up.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class HTWYesNo : MonoBehaviour {

	public Text infoText;
	public Button closeButton;
	public Button okButton;
}
