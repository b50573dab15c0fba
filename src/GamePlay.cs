/*
 * Runs one game session. Start zeroes the static per-run counters and spawns the hero prefab for
 * PlayerInfos.HERO_LEVEL with stats from its upgrade data. It then configures the Spawner for
 * endless mode (currentLevel -1) or from level data, and schedules the first boss through addBoss.
 * Update refreshes the HUD and handles boss death: the next boss in endless mode, or a win screen
 * and reward in level mode. It also handles player death, saving best score and coins, and toggles
 * pause.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class GamePlay : MonoBehaviour {

	public Spawner mSpawner;
	public Goku mPlayer;
	public Enemy mBoss;

	public Image imgHPBar;
	public Text hpText;

	public Image imgHPBarBoss;
	public Text hpBossText;
	
	public Text scoreText;
	private float timeScore;
	public Text coinText;

	/// <summary>
	/// Static and shared with other scripts such as Enemy, which increments KILLED_ENEMY; both are
	/// zeroed in Start.
	/// </summary>
	public static int COLLECTED_COIN, KILLED_ENEMY;
	private int LEVEL_REWARD = 0;

	public EndGamePanel mEndgamePanel;
	public EndLevel mEndLevel;
	public GameObject pausePanel;

	/// <summary>
	/// Set once a session ends, so the death branch and the pause toggle stop running.
	/// </summary>
	public bool isGameEnded;

	/// <summary>
	/// Last boss ID in endless mode; it starts at 0 and is separate from addBoss's parameter of the
	/// same name.
	/// </summary>
	int bossID;

	// Use this for initialization
	void Start () {

		//Interad And banner ad on game scene
		HTAdMob.ShowBanner();
		HTAdMob.LoadInterAd();

		COLLECTED_COIN = 0;
		KILLED_ENEMY = 0;

		HTMusic.Instance.Stop(0);
		HTMusic.Instance.Play(1);

		timeScore = 0;

		GameObject playerGO = 
			(GameObject)Instantiate(Resources.Load("Heroes/Goku" + PlayerInfos.HERO_LEVEL), new Vector3(-1.7f, 0, 0), Quaternion.identity);
		mPlayer = playerGO.GetComponent<Goku>();

		HTHeroUpgrade upgrade = HTHeroUpgradeData.getHTHeroUpgradeByID(PlayerInfos.HERO_LEVEL);
		mPlayer.mHP = upgrade.hp;
		mPlayer.mHPCurrent = mPlayer.mHP;
		mPlayer.mDmg = upgrade.dmg;
		mPlayer.mDmgUlti = upgrade.dmgskill;
		mPlayer.mBulletSpeed = upgrade.bulletSpeed;
		mPlayer.mUltiTime = upgrade.ulitTime;

		mSpawner.mPlayerTransform = mPlayer.transform;

		//Normal game, infinite
		if (PlayerInfos.currentLevel == -1) {
			//spawn enemies
			mSpawner.spawnMinTime = 4;
			mSpawner.spawnMaxTime = 6;
			mSpawner.factor = 1;
			mSpawner.minEnemyID = 0;
			mSpawner.maxEnemyID = 1;
			mSpawner.Spawn();
			//Spawn Boss
			StartCoroutine(addBoss(0, 1, 4));
		} else {
			//Level mode with specific level
			HTLevel level = HTLevelData.getHTLevelByID(PlayerInfos.currentLevel);

			LEVEL_REWARD = level.reward;

			mSpawner.spawnMinTime = level.SpawnTimeMin;
			mSpawner.spawnMaxTime = level.SpawnTimeMax;
			mSpawner.factor = level.factor;
			mSpawner.maxEnemyID = level.MaxEnemyIDs;
			mSpawner.minEnemyID = level.MinEnemyIDs;

			//spawn enemies
			mSpawner.Spawn();
			//Spawn Boss
			StartCoroutine(addBoss(level.BossID, level.factor, level.BossTime));
		}
	}

	// Update is called once per frame
	void Update () {

		//Update HP bar stat
		imgHPBar.fillAmount = mPlayer.mHPCurrent * 1.0f / mPlayer.mHP;

		if (mBoss != null) {
			imgHPBarBoss.fillAmount = mBoss.mHPCurrent * 1.0f / mBoss.mHP;
			hpBossText.text = "" + mBoss.mHPCurrent + "/" + mBoss.mHP;

			// Boss death is detected here rather than in Enemy.reduceHP, which leaves bosses
			// alive.
			if (mBoss.mHPCurrent <= 0) {
				HTMusic.Instance.Pause(1);
				HTSoundEffect.Instance().PlayEffect("win");
				KILLED_ENEMY++;

				HTSoundEffect.Instance().PlayEffect("explose2");
				Instantiate(Resources.Load("Effects/KamehaBlastYellow"), mBoss.transform.position, transform.rotation);

				Destroy(mBoss.gameObject);
				Camera.main.GetComponent<PerlinShake>().PlayShake();

				//For normal game, infinite
				if (PlayerInfos.currentLevel == -1) {
					imgHPBarBoss.transform.parent.gameObject.SetActive(false);
						// After each kill bossID is incremented, so IDs run 1 to 16. Once bossID
						// exceeds 15 it resets to 5, so the next boss is 6 and later bosses loop
						// from 6 to 16.
						if (bossID > 15) {
						bossID = 5;
					}
					StartCoroutine(addBoss(++bossID, 1, 4));
				} else {
					Debug.Log("End Game!");
					isGameEnded = true;
					// A timeScale of 0 freezes play; EndLevel.btnContinue restores it to 1.
					Time.timeScale = 0;

					mEndLevel.resultText.text = "You Win!";
					mEndLevel.killedText.text = "" + KILLED_ENEMY;
					mEndLevel.collectedText.text = "" + COLLECTED_COIN;
					mEndLevel.levelRewardText.text = "" + LEVEL_REWARD;
					
					PlayerInfos.TOTAL_COIN += COLLECTED_COIN + LEVEL_REWARD;
					PlayerInfos.saveTotalCoin();
					
					mEndLevel.gameObject.SetActive(true);
					// Advances to the next level, capped at 50, and saves it as MAX_LEVEL if it is
					// higher.
					PlayerInfos.currentLevel += 1;
					if (PlayerInfos.currentLevel > 50) {
						PlayerInfos.currentLevel = 50;
					}
					
					if (PlayerInfos.MAX_LEVEL < PlayerInfos.currentLevel) {
						PlayerInfos.MAX_LEVEL = PlayerInfos.currentLevel;
						PlayerInfos.saveMaxLevel();
					}
				}
			}
		}

		if (mPlayer != null) {
			if (mPlayer.mHPCurrent <= 0 && !isGameEnded) {
				isGameEnded = true;
				Time.timeScale = 0;
				HTMusic.Instance.Pause(1);
				HTSoundEffect.Instance().PlayEffect("lost");

				//Save Score And Best Score
				if (PlayerInfos.getBestScore() < timeScore) {
					// timeScore counts seconds and the displays divide by 2, so 30 s shows as 15m.
					PlayerInfos.SCORE_BEST = timeScore;
					PlayerInfos.setBestScore();
				}

				//For normal game, infinite
				if (PlayerInfos.currentLevel == -1) {
					mEndgamePanel.textBest.text = "" + (int)(PlayerInfos.SCORE_BEST / 2) + "m";
					mEndgamePanel.textScore.text = "" + (int)(timeScore / 2) + "m";
					mEndgamePanel.textCollected.text = "" + COLLECTED_COIN;

					PlayerInfos.TOTAL_COIN += COLLECTED_COIN;
					PlayerInfos.saveTotalCoin();
					mEndgamePanel.transform.gameObject.SetActive(true);
				} else {
					mEndLevel.resultText.text = "You Lose!";
					mEndLevel.killedText.text = "" + KILLED_ENEMY;
					mEndLevel.collectedText.text = "" + COLLECTED_COIN;
					mEndLevel.levelRewardText.text = "0";
					PlayerInfos.TOTAL_COIN += COLLECTED_COIN;
					PlayerInfos.saveTotalCoin();
					mEndLevel.gameObject.SetActive(true);
				}
				HTMusic.Instance.Stop(1);
			}
		}

		hpText.text = "" + mPlayer.mHPCurrent + "/" + mPlayer.mHP;
		// Scaled deltaTime is zero while paused or ended, so the score stops growing then.
		timeScore += Time.deltaTime;

		if (PlayerInfos.currentLevel == -1) {
			scoreText.text = "" + (int)(timeScore / 2);
		} else {
			scoreText.text = "Lv " + PlayerInfos.currentLevel;
		}

		coinText.text = "" + COLLECTED_COIN; 

		// The Escape key, which is also the phone's back button, toggles pause until the game ends.
		if (Input.GetKeyUp (KeyCode.Escape) && !isGameEnded){
			if (pausePanel.activeSelf){
				pausePanel.SetActive(false);
				Time.timeScale = 1;
			} else {
				pausePanel.SetActive(true);
				Time.timeScale = 0;
			}
		}
	}

	/// <summary>
	/// Waits, then spawns the boss at the Spawner's x with a random height, scales it up 1.5×, and
	/// overrides its stats from the enemy table.
	/// </summary>
	IEnumerator addBoss (int bossID, float factor, float waitTime){
		yield return new WaitForSeconds(waitTime);
		// WaitForSeconds uses scaled time, so pausing delays the boss's arrival.
		imgHPBarBoss.transform.parent.gameObject.SetActive(true);
		Vector3 pos = mSpawner.transform.position;
		pos.y = Random.Range(-0.75f, 1);
		HTEnemy enemy = HTEnemyData.getHTEnemyByID(bossID);
		GameObject boss =
			(GameObject)Instantiate(Resources.Load("Enemies/" + enemy.prefab_name),
            pos, transform.rotation);
		boss.transform.localScale = boss.transform.localScale * 1.5f;
		mBoss = boss.GetComponent<Enemy>();
		mBoss.moveSpeed = -1;
		mBoss.mDistance = 0.9f;
		mBoss.mDmg = enemy.DMG;
		mBoss.playerTransform = mPlayer.transform;
		mBoss.isBoss = true;
		// Boss HP is 25 times the enemy's HP times factor; for example, HP 10 at factor 1 gives
		// 250.
		mBoss.mHP = (int)(enemy.HP * 25 * factor);
		mBoss.mHPCurrent = mBoss.mHP;
		mBoss.skillTime = 5;
		mBoss.bulletSpeed = (int)(enemy.bulletSpeed * 1.5f);

		// Each boss speeds up spawning. In endless mode factor goes from 1 to 1.1, so a 4 to 6 s
		// gap becomes about 3.6 to 5.5 s, and the divisions compound with each boss. Enemies up to
		// this boss's ID can now spawn.
		mSpawner.factor += 0.1f;
		mSpawner.spawnMaxTime /= mSpawner.factor;
		mSpawner.spawnMinTime /= mSpawner.factor;
		mSpawner.minEnemyID = 0;
		mSpawner.maxEnemyID = bossID;
	}

	public void btnJump(){
		mPlayer.doJump();
	}

	public void btnSkill(bool up){
		mPlayer.doSkill(up);
	}
}
