/*
 * Holds the input panel's text, field and buttons for HTW to wire up.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class HTWInput : MonoBehaviour {

	public Text infoText;
	public InputField inputName;
	public Button closeButton;
	public Button okButton;
}
