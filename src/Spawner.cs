/*
 * Spawns enemies from HTEnemyData at this object's x and a random height, scaled by factor. Spawn
 * reschedules itself with Invoke after a random delay, so one outside call starts a chain that
 * keeps going.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {
	
	public float spawnMinTime;
	public float spawnMaxTime;
	public GameObject enemy;
	public Transform mPlayerTransform;
	public float factor;
	public int minEnemyID;
	public int maxEnemyID;
	
	// Use this for initialization
	void Start () {
	
	}

	public void Spawn() {
		//create a random position
		Vector3 randomPos = transform.position;
		randomPos.y = Random.Range (-0.75f, 1.0f);
		//get a random enemy parameter
		HTEnemy ht = HTEnemyData.getHTEnemyByID (Random.Range(minEnemyID, maxEnemyID));
		//create a enemy
		GameObject clone = Instantiate (Resources.Load("Enemies/" + ht.prefab_name), randomPos, transform.rotation) as GameObject;
		clone.SetActive (true);
		//set enemy parameter
		Enemy enemyItem = clone.GetComponent<Enemy>();
		enemyItem.moveSpeed = -1f;
		enemyItem.mDistance = Random.Range(1f, 1.6f);
		
		// factor multiplies HP and damage and divides skill time. Factor 2 doubles HP and halves
		// the time between skills.
		enemyItem.mHP = (int)(ht.HP * factor);
		enemyItem.mDmg = (int)(ht.DMG * factor);
		enemyItem.coinValue = Random.Range(ht.coin_min, ht.coin_max);
		enemyItem.skillTime = ht.Stime / factor;
		enemyItem.bulletSpeed = ht.bulletSpeed;
		enemyItem.playerTransform = mPlayerTransform;
		
		Invoke ("Spawn", Random.Range (spawnMinTime, spawnMaxTime));
	}
}
