/*
 * Turns the Animator on whenever the object is enabled, and off when animationFinished runs.
 */
using UnityEngine;

public class HBBossAnim : MonoBehaviour {

	void OnEnable(){
		GetComponent<Animator> ().enabled = true;
	}
	
	void animationFinished(){
		GetComponent<Animator> ().enabled = false;
	}
}
