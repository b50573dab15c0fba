/*
 * Effect object that destroys itself once animFinished is called.
 */
using UnityEngine;

public class Effects : MonoBehaviour {

	public void animFinished(){
		Destroy(gameObject);
	}
}
