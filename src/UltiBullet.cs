/*
 * A charged beam. Start moves it sideways at vSpeed, passes its level to the Animator and sets the
 * collider radius to (level + 1) * 0.1, so level 3 gives 0.4. It damages each Monster it touches
 * without being destroyed, and destroys non-boss enemy bullets.
 */
using UnityEngine;

public class UltiBullet : MonoBehaviour {
	public float vSpeed;
	public int level;
	public int dmg;
	Animator mAnimator;

	// Use this for initialization
	void Start () {
		// Goku.doSkill sets level and dmg right after Instantiate, before Start runs, so both are
		// in place here.
		rigidbody2D.velocity = new Vector2 (vSpeed, 0);
		mAnimator = GetComponent<Animator> ();
		mAnimator.SetInteger ("Level", level);
		
		CircleCollider2D collider = GetComponent<CircleCollider2D>();
		collider.radius = (level + 1) * 0.1f;
	}
	
	// Update is called once per frame
	void Update () {

	}
	
	void OnTriggerEnter2D(Collider2D c) {
		if (c.tag.Equals ("Monster")) {
			Enemy e = c.GetComponent<Enemy>();
			e.reduceHP(dmg);
			
			HTSoundEffect.Instance().PlayEffect("explose2", 1);
			Instantiate(Resources.Load("Effects/KamehaBlastBlue"), c.transform.position, transform.rotation);
		}
		if (c.tag.Equals ("MonsterBullet")) {
			EnemyBullet eb = c.gameObject.GetComponent<EnemyBullet>();
			// Boss bullets pass through the beam unharmed.
			if(!eb.isBoss) {
				HTSoundEffect.Instance().PlayEffect("hit", 1);
				Instantiate(Resources.Load("Effects/SkillPlastBlue"), c.transform.position, transform.rotation);
				Destroy(c.gameObject);
			}
		}
	}

}
