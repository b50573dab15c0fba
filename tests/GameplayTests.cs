using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The gameplay scene.</summary>
public class GameplayTests {

	static readonly string[] ToEndless = { "wait 0.2", "click Endless", "wait 0.2" };

	/// <summary>A still enemy shot of the enemy's, at x on the hero's line of fire.</summary>
	static EnemyBullet Shot(Enemy enemy, float x, bool boss) {
		GameObject copy = (GameObject)Object.Instantiate(enemy.bullet, new Vector3(x, 0.1f), Quaternion.identity);
		copy.SetActive(true);
		EnemyBullet shot = copy.GetComponent<EnemyBullet>();
		shot.isBoss = boss;
		return shot;
	}

	[Fact]
	public void LevelStartSetsUpHeroSpawnerAndHud() {
		Game.New();
		Game.Save("HERO_LEVEL", 2);
		Game.Save("MAX_LEVEL", 9);
		string screen = Game.Restart(Game.ToLevel);
		Assert.Contains("HP: 200/200", screen);
		Assert.Contains("Score: Lv 9", screen);
		Assert.True(screen.LastIndexOf("Ad: banner shown") > screen.LastIndexOf("Ad: banner hidden"));
		Goku hero = Game.Find<Goku>();
		Assert.Equal((30, 40, 6f, 0.44f), (hero.mDmg, hero.mDmgUlti, hero.mBulletSpeed, hero.mUltiTime));
		Spawner spawner = Game.Find<Spawner>();
		Assert.Equal((4f, 6f, 1f, 2, 9), (spawner.spawnMinTime, spawner.spawnMaxTime, spawner.factor, spawner.minEnemyID, spawner.maxEnemyID));
		Assert.True(HTMusic.Instance.audios[1].isPlaying);
	}

	[Fact]
	public void EnemiesWalkInStopAndFireAtTheHero() {
		Game.New(Game.ToLevel);
		Game.Do("wait 3");
		Enemy enemy = Game.Find<Enemy>();
		Assert.Equal((40, 5, 7f), (enemy.mHP, enemy.mDmg, enemy.skillTime));
		Assert.Equal(0, enemy.rigidbody2D.velocity.x);
		Assert.True(enemy.transform.position.x < 3 - enemy.mDistance);
		Game.Do("wait 4.6");
		Assert.True(Game.All<Enemy>().Length >= 2);
		EnemyBullet shot = Game.Find<EnemyBullet>();
		Assert.Equal(5, shot.dmg);
		Assert.True(shot.rigidbody2D.velocity.x < 0);
	}

	[Fact]
	public void HeroJumpsOnceInTheAirAndShootsOrChargesTheBeam() {
		Game.New(Game.ToLevel);
		string jumps = Game.Do("down Space", "wait 0.1", "click Jump", "wait 0.1", "click Jump", "wait 2");
		Assert.Equal(2, Game.Count(jumps, "Play effect jump"));
		Game.Do("down K", "up K");
		Assert.Single(Game.All<Bullet>());
		Game.Do("down Skill", "wait 0.8");
		Goku hero = Game.Find<Goku>();
		Assert.Equal(new[] { false, true, false, false }, hero.ultiAnim.Select(a => a.activeSelf));
		Assert.True(hero.GetComponent<AudioSource>().isPlaying);
		Game.Do("up Skill", "wait 0.05");
		UltiBullet beam = Game.Find<UltiBullet>();
		Assert.Equal((1, 40), (beam.level, beam.dmg));
		Assert.All(hero.ultiAnim, a => Assert.False(a.activeSelf));
	}

	[Fact]
	public void ATapUnderTwoTenthsShootsAndTheChargeStopsAtLevelThree() {
		Game.New(Game.ToLevel);
		Game.Do("down K", "wait 0.15", "up K");
		Assert.Single(Game.All<Bullet>());
		Assert.Empty(Game.All<UltiBullet>());
		Game.Do("down K", "wait 3", "up K", "wait 0.05");
		UltiBullet beam = Game.Find<UltiBullet>();
		Assert.Equal((3, 80), (beam.level, beam.dmg));
		Assert.Equal(0.4f, beam.GetComponent<CircleCollider2D>().radius, 3);
	}

	[Fact]
	public void EnemyShotsHurtTheHeroBossShotsDoubleAndShakeTheCamera() {
		Game.New(Game.ToLevel);
		Enemy enemy = Game.Find<Enemy>();
		Vector3 home = Camera.main.transform.position;
		enemy.addBullet();
		bool shaken = false;
		for (int i = 0; i < 60 && Game.Find<Goku>().mHPCurrent == 100; i++) Game.Do("wait 0.05");
		for (int i = 0; i < 5; i++) shaken |= Game.Do("wait 0.05") != null && Camera.main.transform.position.x != home.x;
		Assert.True(shaken);
		Assert.Equal(95, Game.Find<Goku>().mHPCurrent);
		enemy.isBoss = true;
		enemy.addBullet();
		Game.Do("wait 3");
		Assert.Equal(85, Game.Find<Goku>().mHPCurrent);
		Assert.Equal(home, Camera.main.transform.position);
	}

	[Fact]
	public void ARestartedShakeLeavesTheCameraAtHome() {
		Game.New(Game.ToLevel);
		PerlinShake shake = Game.Find<PerlinShake>();
		Vector3 home = Camera.main.transform.position;
		for (int i = 0; i < 4; i++) {
			shake.PlayShake();
			Game.Do("wait 0.1");
		}
		Assert.NotEqual(home, Camera.main.transform.position);
		Game.Do("wait 1");
		Assert.Equal(home, Camera.main.transform.position);
	}

	[Fact]
	public void ShotsHurtMonstersAndCancelOnlyNonBossShotsTheBeamPassesThrough() {
		Game.New(Game.ToLevel);
		Game.Do("wait 2.5");
		Enemy enemy = Game.All<Enemy>().OrderBy(e => e.transform.position.x).First();
		Game.Do("down K", "up K", "wait 1");
		Assert.Equal(30, enemy.mHPCurrent);
		EnemyBullet boss = Shot(enemy, -0.6f, true), small = Shot(enemy, 0, false);
		Game.Do("down K", "up K", "wait 1");
		Assert.True(small == null && boss != null);
		Assert.Empty(Game.All<Bullet>());
		small = Shot(enemy, 0, false);
		Game.Do("down K", "wait 0.4", "up K", "wait 1");
		Assert.True(small == null && boss != null);
		Assert.Equal(10, enemy.mHPCurrent);
		Assert.Single(Game.All<UltiBullet>());
	}

	[Fact]
	public void AKilledEnemyDropsCoinsThatAreCollected() {
		Game.New(Game.ToLevel);
		Game.Do("wait 2.5");
		Enemy enemy = Game.Find<Enemy>();
		Random.seed = 0;
		enemy.reduceHP(100);
		Game.Do("wait 0.05");
		Assert.True(enemy == null);
		Assert.Equal(1, GamePlay.KILLED_ENEMY);
		Assert.Equal(5, Game.All<Coin>().Length);
		string screen = Game.Do("wait 4");
		Assert.Empty(Game.All<Coin>());
		Assert.Contains("Coins: " + 5 * enemy.coinValue, screen);
	}

	[Fact]
	public void OneKillInTenDropsHealthThatHealsThirtyCapped() {
		Game.New(Game.ToLevel);
		Game.Do("wait 2.5");
		Goku hero = Game.Find<Goku>();
		Random.seed = 14;
		Game.Find<Enemy>().reduceHP(100);
		Assert.Empty(Game.All<Coin>());
		Assert.Single(Game.All<Health>());
		Object.Destroy(Game.Find<Health>().gameObject);
		hero.mHPCurrent = 50;
		Game.Spawn("Health", -0.5f, 0);
		Game.Do("wait 2");
		Assert.Equal(80, hero.mHPCurrent);
		Game.Spawn("Health", -0.5f, 0);
		Game.Do("wait 2");
		Assert.Equal(100, hero.mHPCurrent);
	}

	[Fact]
	public void TheBossOfAStoryLevelWinsTheLevel() {
		Game.New(Game.ToLevel);
		string screen = Game.Do("wait 4.2");
		Assert.Contains("BossHP: 1000/1000", screen);
		Spawner spawner = Game.Find<Spawner>();
		Assert.Equal((1.1f, 6 / 1.1f), (spawner.factor, spawner.spawnMaxTime));
		GamePlay.COLLECTED_COIN = 7;
		Game.Find<GamePlay>().mBoss.reduceHP(1000);
		screen = Game.Do("wait 0.1");
		Assert.Contains("Result: You Win!\nKilled: 1\nCollected: 7\nReward: 100", screen.Replace("\r", ""));
		Assert.Equal((107, 1, 1), (HTSecuredPlayerPrefs.getInt("TOTAL_COIN"), HTSecuredPlayerPrefs.getInt("MAX_LEVEL"), PlayerInfos.currentLevel));
		Game.Do("down Escape", "up Escape", "down Escape", "up Escape");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void InEndlessTheNextBossComes() {
		Game.New(ToEndless);
		Game.Do("wait 4.2");
		GamePlay play = Game.Find<GamePlay>();
		Enemy first = play.mBoss;
		first.reduceHP(1000);
		Assert.DoesNotContain("BossHP", Game.Last(Game.Do("wait 0.1")));
		Assert.Contains("BossHP: 1250/1250", Game.Do("wait 4.2"));
		Assert.True(first == null && play.mBoss != null);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ALostStoryLevelKeepsOnlyTheCollectedCoins() {
		Game.New(Game.ToLevel);
		GamePlay.COLLECTED_COIN = 7;
		Game.Find<Goku>().mHPCurrent = 0;
		string screen = Game.Do("wait 0.1");
		Assert.Contains("Result: You Lose!\nKilled: 0\nCollected: 7\nReward: 0", screen.Replace("\r", ""));
		Assert.Equal(7, HTSecuredPlayerPrefs.getInt("TOTAL_COIN"));
		Game.Do("down Escape", "up Escape", "down Escape", "up Escape");
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void EndlessDeathShowsDistanceAndBestThenAnInterstitial() {
		Game.New(ToEndless);
		Game.Do("wait 10");
		GamePlay.COLLECTED_COIN = 4;
		Game.Find<Goku>().mHPCurrent = 0;
		string screen = Game.Do("wait 0.1");
		Assert.Contains("Distance: 5m\nBest: 5m\nCollected: 4", screen.Replace("\r", ""));
		Assert.Equal(4, HTSecuredPlayerPrefs.getInt("TOTAL_COIN"));
		Assert.True(HTSecuredPlayerPrefs.getFloat("BEST_SCORE") > 10);
		Assert.Contains("Ad: interstitial shown", Game.Do("wait 1"));
	}

	[Fact]
	public void EscapePausesAndContinueOrMenuLeaves() {
		Game.New(Game.ToLevel);
		Assert.Contains("[Continue]", Game.Do("down Escape", "up Escape"));
		float time = Time.time;
		Game.Do("wait 1");
		Assert.Equal(time, Time.time);
		Game.Do("down Escape", "up Escape");
		Assert.Equal(1, Time.timeScale);
		Game.Do("down Escape", "up Escape", "click Continue");
		Assert.False(Game.Find<GamePlay>().pausePanel.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.StartsWith("scene 1", Game.Last(Game.Do("down Escape", "up Escape", "click Menu")));
		Assert.StartsWith("scene 0", Game.Last(Game.New(ToEndless.Concat(new[] { "down Escape", "up Escape", "click Menu" }).ToArray())));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void EndPanelsLeaveWithTimeRunning() {
		Game.New(Game.ToLevel);
		Game.Find<Goku>().mHPCurrent = 0;
		Assert.StartsWith("scene 1", Game.Last(Game.Do("wait 0.1", "click Continue")));
		Assert.Equal(1, Time.timeScale);
		Game.New(ToEndless);
		Game.Find<Goku>().mHPCurrent = 0;
		Assert.StartsWith("scene 1", Game.Last(Game.Do("wait 0.1", "click Retry")));
		Game.New(ToEndless);
		Game.Find<Goku>().mHPCurrent = 0;
		Assert.StartsWith("scene 0", Game.Last(Game.Do("wait 0.1", "click Menu")));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void SceneHelpersEndEffectsStopTheMarkerScrollAndDestroy() {
		Game.New(Game.ToLevel);
		GameObject effect = Game.Spawn("Effects/KamehaBlastBlue", 0, 0);
		GameObject coin = Game.Spawn("Coin", -5, 2);
		Game.Do("wait 0.4");
		Assert.True(effect != null);
		Game.Do("wait 0.2");
		Assert.True(effect == null && coin == null);
		Game.Do("wait 3.5");
		Animator marker = Game.Find<GamePlay>().mBoss.bossDownGO.GetComponent<Animator>();
		Assert.True(marker.gameObject.activeSelf && marker.enabled);
		Game.Do("wait 1");
		Assert.False(marker.enabled);
		Assert.Equal(Time.time * 0.5f, Game.Find<Renderer>().material.mainTextureOffset.x, 1);
	}
}
