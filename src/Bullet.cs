/*
 * Player shot that flies along x at vSpeed. It damages any Monster it enters, or cancels a
 * non-boss MonsterBullet, and destroys itself with a blast and a sound in either case.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {

	public float vSpeed;
	public int dmg;

	// Use this for initialization
	void Start () {
		rigidbody2D.velocity = new Vector2(vSpeed, 0);
	}

	void OnTriggerEnter2D (Collider2D c) {
		if (c.tag.Equals ("Monster")) {
			Instantiate (Resources.Load ("Effects/SkillPlastBlue"), transform.position, transform.rotation);
			Enemy e = c.GetComponent<Enemy>();
			e.reduceHP(dmg);	
			HTSoundEffect.Instance().PlayEffect("hit");
			Destroy(gameObject);
		}
		if (c.tag.Equals ("MonsterBullet")) {
			EnemyBullet eb = c.gameObject.GetComponent<EnemyBullet>();
			// Boss shots are not cancelled, and this bullet survives to keep flying.
			if(!eb.isBoss){
				HTSoundEffect.Instance().PlayEffect("hit");
				Instantiate (Resources.Load ("Effects/SkillPlastBlue"), transform.position, transform.rotation);
				Destroy(c.gameObject);
				Destroy(gameObject);
			}
		}
	}
}
