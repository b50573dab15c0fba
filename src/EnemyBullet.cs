/*
 * Enemy shot pushed once along its rotated left direction at Start. On hitting the Player it
 * shakes the camera, deals dmg (doubled for boss shots) and destroys itself.
 */
using UnityEngine;

public class EnemyBullet : MonoBehaviour {

	public int dmg;
	public bool isBoss;
	public float speed;

	// Use this for initialization
	void Start () {
		rigidbody2D.AddForce(-transform.right.normalized * speed);
	}
	
	void OnTriggerEnter2D (Collider2D c) {
		if (c.tag.Equals ("Player")) {
			HTSoundEffect.Instance().PlayEffect("hit");
			Camera.main.GetComponent<PerlinShake>().PlayShake();
			Goku goku = c.gameObject.GetComponent<Goku>();
			if (isBoss)
				goku.reduceHP (dmg * 2);
			else
				goku.reduceHP (dmg);

			Instantiate(Resources.Load("Effects/SkillBlastYellow"), transform.position, transform.rotation);
			Destroy(gameObject);
		}

	}
}
