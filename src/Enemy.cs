/*
 * Drives enemies and bosses. An enemy walks in at moveSpeed along x and halts at a distance set by
 * mDistance. It fires the Skill animator trigger every skillTime seconds, and a boss also picks a
 * new random height every five seconds. addBullet aims a copy of the bullet template at the
 * player. reduceHP applies damage, drops loot on death and destroys ordinary enemies, but a dead
 * boss is left in place for GamePlay to remove.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {

	public int mHP, mHPCurrent;
	public int mDmg;
	public float mDistance;
	public float moveSpeed;
	public bool isBoss;
	public int coinValue;
	public int bulletSpeed;
	/// <summary>
	/// Only y is used, as the height that move() steers toward.
	/// </summary>
	public Vector3 target;

	public GameObject bossDownGO;
	public GameObject bullet;
	Animator mAnimator; 

	public float skillTime;

	public Transform playerTransform;

	/// <summary>
	/// 1 while climbing, -1 while descending and 0 when idle; Update uses it to stop at target.y.
	/// </summary>
	int mMove ;


	// Use this for initialization
	void Start () {

		mHPCurrent = mHP;
		rigidbody2D.velocity = new Vector2 (moveSpeed, 0);
		mAnimator = GetComponent<Animator> (); 

		if (isBoss){
			bossDownGO.SetActive(true);
		}else{
			bossDownGO.SetActive(false);
		}

		target = transform.position;
		Invoke("skill", skillTime);

		//Boss 
		if(isBoss){
			Invoke("move", 5f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Stops horizontal motion once x drops below 3 - mDistance; for a boss with mDistance 0.9
		// that happens when x < 2.1.
		if (mDistance < 3 - transform.position.x) {
			rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
		}

		if(transform.position.y > target.y && mMove == 1) {
			rigidbody2D.velocity = new Vector2 (rigidbody2D.velocity.x, 0);
			mMove = 0;
		}

		if (transform.position.y < target.y && mMove == -1) {
			rigidbody2D.velocity = new Vector2 (rigidbody2D.velocity.x, 0);
			mMove = 0;
		}

	}

	void FixedUpdate (){
		
	}

	public void move (){
		target.y = Random.Range (-0.75f, 1);
		if (transform.position.y < target.y) {
			Debug.Log("Move! up " + target.y);
			// GamePlay gives bosses a moveSpeed of -1, so -moveSpeed is +1 and the boss climbs.
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, -moveSpeed);			
			mMove = 1;
		} else {
			Debug.Log ("Move! down " + target.y);
			mMove = -1;
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, moveSpeed);
		}
		Invoke ("move", 5f);
	}

	public void skill(){
		mAnimator.SetTrigger ("Skill");
		Invoke ("skill", skillTime);
	}

	public void addBullet (){
		GameObject b = (GameObject) Instantiate (bullet, bullet.transform.position, bullet.transform.rotation);
		b.SetActive(true);
		b.transform.localScale = transform.localScale;
		Vector3 pos = playerTransform.position;
		pos.y += 0.2f;
		Vector2 dir = pos - bullet.transform.position;
		// Vector2.Angle is unsigned (0 to 180), so the sign is chosen below by whether the enemy
		// is above the player.
		float angle = Vector2.Angle (Vector3.left, dir);
		Debug.Log("angle " + angle);
		if (transform.position.y > playerTransform.position.y){
			b.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
		}else{
			b.transform.rotation = Quaternion.AngleAxis(-angle, Vector3.forward);
		}
		EnemyBullet eB = b.GetComponent<EnemyBullet>();
		eB.dmg = mDmg;
		eB.isBoss = isBoss;
		eB.speed = bulletSpeed;
	}

	public void reduceHP(int hp){
		mAnimator.SetTrigger ("Hit");
		mHPCurrent -= hp;
		if (mHPCurrent <= 0) {
			// Range(0, 100) returns 0 to 99, which gives a 10-in-100 chance of a health pickup
			// instead of five coins.
			if(Random.Range(0, 100) < 10){
				HTSoundEffect.Instance().PlayEffect("drop_health");
				Instantiate(Resources.Load("Health"), new Vector3(transform.position.x, transform.position.y, -1), transform.rotation);
			} else {
				for (int i = 0; i < 5; i++){
					GameObject coin = (GameObject) Instantiate(Resources.Load("Coin"), new Vector3(transform.position.x, 0, -1), transform.rotation);
					coin.rigidbody2D.AddForce(new Vector2(Random.Range(-50, 40), 50));
					coin.GetComponent<Coin>().mCoin = coinValue;
				}
			}
			
			if (!isBoss){
				GamePlay.KILLED_ENEMY++;
				HTSoundEffect.Instance().PlayEffect("explose2");
				Instantiate(Resources.Load("Effects/KamehaBlastYellow"), transform.position, transform.rotation);
				Destroy(gameObject);
			} 
		}
	}
}
