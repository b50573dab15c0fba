/*
 * Dropped coin that falls freely until it touches Ground, then rolls along its own right axis at
 * speed.
 */
using UnityEngine;

public class Coin : MonoBehaviour {

	private bool grounded;
	public float speed;

	public int mCoin;
	
	// Update is called once per frame
	void Update () {
		if (grounded) {
			rigidbody2D.velocity = transform.right.normalized * speed;
		}
	}

	void OnCollisionEnter2D (Collision2D c){
		if (c.gameObject.tag.Equals ("Ground")) {
			grounded = true;
		}
	}
}
