/// <summary>
/// One enemy type: the table row that HTEnemyData fills and the spawner and boss read.
/// </summary>
public class HTEnemy
{
	public int id;

	public int prefab_name;

	public int HP;

	public int DMG;

	public int bulletSpeed;

	public float Stime;

	public int coin_min;

	public int coin_max;
}
