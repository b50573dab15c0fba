/*
 * Drives the hero: ground detection, single and double jumps, a tap-or-hold skill button, pickups
 * and HP. Keyboard input in Update and the public methods both lead into doJump and doSkill.
 * Pressing the skill starts a hold timer that FixedUpdate turns into a charge level from 0 to 3,
 * shown by activating one ultiAnim entry. Releasing fires a normal bullet or a charged beam and
 * resets the level to -1.
 */
using UnityEngine;

public class Goku : MonoBehaviour {
	public int mHP;
	public int mHPCurrent;
	public int mDmg;
	public int mDmgUlti;
	public float mBulletSpeed;
	public float mUltiTime;
	public float jumpHeigh;
	public Transform groundCheck;
	public float groundCheckRadius;
	public LayerMask whatIsGround;
	bool grounded;
	bool canDoubleJump;
	Animator mAnimator;
	bool isFalling;
	
	public Transform bulletPos;
	public GameObject bullet;
	public GameObject ultiBullet;
	public GameObject[] ultiAnim;
	public GameObject particle;
	bool isHolding;
	float holdTime;
	int ultiLevel;
	AudioSource holidingBtnSkillaudio;

	// Use this for initialization
	void Start () {
		mAnimator = GetComponent<Animator> ();
		// -1 means no charge, so FixedUpdate activates none of ultiAnim.
		ultiLevel = -1;
		holidingBtnSkillaudio = GetComponent<AudioSource> ();
	}
	
	void FixedUpdate () {
		grounded = Physics2D.OverlapCircle (groundCheck.position, groundCheckRadius, whatIsGround);
		mAnimator.SetBool ("Grounded", grounded);
		// Jump and Falling are cleared every physics step, so values set by doJump last only until
		// the next FixedUpdate.
		mAnimator.SetBool ("Jump", false);
		mAnimator.SetBool ("Falling", false);

		// True while the hero moves down; doJump reads it to play the falling animation.
		if (rigidbody2D.velocity.y < 0) {
			isFalling = true;
		} else {
			isFalling = false;
		}

		if (isHolding) {
			holdTime += Time.deltaTime;
			if(holdTime > 0.2f) {
				particle.SetActive(true);
				// Example: with mUltiTime 0.5, a 1.3 s hold gives (1.3 - 0.2) / 0.5 = 2.2,
				// truncated to level 2. The clamp caps it at 3, so ultiAnim needs at least four
				// entries for doSkill's ultiAnim[ultiLevel].
				ultiLevel = (int)((holdTime - 0.2f) / mUltiTime);
				if(ultiLevel>3) {
					ultiLevel = 3;
				}

				if(!holidingBtnSkillaudio.isPlaying)
					holidingBtnSkillaudio.Play();
			}
			
			
		}
		
		for(int i=0; i<ultiAnim.Length; i++) {
			if(i == ultiLevel){
				ultiAnim[i].SetActive(true);
			} else {
				ultiAnim[i].SetActive(false);
			}
		}

		// Pushes the hero right at 0.5 while it is left of x = -1.7, keeping its vertical speed.
		if (transform.position.x < -1.7f) {
			rigidbody2D.velocity = new Vector2(0.5f, rigidbody2D.velocity.y);
		}
	}

	void Update() {
		if (Input.GetKeyDown (KeyCode.Space)) {
			doJump ();
		}
		
		if (Input.GetKeyDown (KeyCode.K)) {
			doSkill (false);
		}
		
		if (Input.GetKeyUp (KeyCode.K)) {
			doSkill (true);
		}
	}

	public void doJump() {
		if(isFalling) {
			mAnimator.SetBool ("Falling", true);
		}
		
		// A ground jump arms one air jump. The air jump disarms it until the hero is grounded
		// again.
		if(grounded) {
			mAnimator.SetBool ("Jump", true);
			rigidbody2D.velocity = new Vector2(0, jumpHeigh);
			canDoubleJump = true;
			
			HTSoundEffect.Instance().PlayEffect("jump", 1);
		} else if(canDoubleJump) {
			HTSoundEffect.Instance().PlayEffect("jump", 1);
			mAnimator.SetBool ("Jump", false);
			mAnimator.SetTrigger ("Jump2");
			canDoubleJump = false;
			rigidbody2D.velocity = new Vector2(0, jumpHeigh);
		}
	}
	
	public void doShoot() {
		
		GameObject bl = Instantiate (bullet, bulletPos.position, bulletPos.rotation) as GameObject;
		bl.SetActive (true);
		Bullet b = bl.GetComponent<Bullet> ();
		
		b.dmg = mDmg;
		b.vSpeed = mBulletSpeed;
		
	}
	
	public void doSkill(bool up) {
		if (up == false) {
			isHolding = true;
			holdTime = 0;
			
		} else {
			isHolding = false;
			particle.SetActive(false);
			
			// A release within 0.2 s counts as a tap. This matches the threshold where FixedUpdate
			// starts the charge visuals.
			if(holdTime<0.2f) {
				doShoot();
				HTSoundEffect.Instance().PlayEffect("skill", 1);
			} else {
				
				HTSoundEffect.Instance().PlayEffect("beam", 1);
				holidingBtnSkillaudio.Stop();
				GameObject bl = Instantiate (ultiBullet, ultiAnim [ultiLevel].transform.position, ultiAnim [ultiLevel].transform.rotation) as GameObject;
				bl.GetComponent<UltiBullet>().level = ultiLevel;
				// Damage grows by 20 per level, so level 2 gives mDmgUlti + 40.
				bl.GetComponent<UltiBullet>().dmg = mDmgUlti + 20*ultiLevel;
				bl.SetActive(true);
			}
			
		}
		// Runs on both press and release, so each press clears any earlier charge.
		ultiLevel = -1;
	}
	
	public void reduceHP(int hp) {
		mHPCurrent -= hp;
		if(mHPCurrent <= 0) {
		}
	}
	
	void OnCollisionEnter2D(Collision2D c) {
		if(c.gameObject.tag.Equals("Coin")) {
			// Coins are picked up by collision and added to GamePlay.COLLECTED_COIN, not to
			// PlayerInfos.TOTAL_COIN.
			GamePlay.COLLECTED_COIN += c.gameObject.GetComponent<Coin>().mCoin;
			
			Destroy(c.gameObject);
			HTSoundEffect.Instance().PlayEffect("dropstuff",1f);
		}
	}
	
	void OnTriggerEnter2D(Collider2D c) {
		if (c.tag.Equals ("Health")) {
			HTSoundEffect.Instance().PlayEffect("health",1f);
			// Each health pickup restores 30 HP, capped at mHP.
			mHPCurrent += 30;
			if(mHPCurrent > mHP) {
				mHPCurrent = mHP;
			}
			Destroy(c.gameObject);
		}
	}
}
