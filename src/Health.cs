using UnityEngine;

public class Health : MonoBehaviour {
	public float speed;

	// Use this for initialization
	void Start () {
		// A single push along local right at spawn. After that only physics moves it.
		rigidbody2D.AddForce( transform.right.normalized * speed );
	}
}
