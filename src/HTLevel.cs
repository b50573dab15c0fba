/// <summary>
/// Plain data record of level settings; it holds fields only, no behavior.
/// </summary>
public class HTLevel
{
	public int id;

	public int MinEnemyIDs;

	public int MaxEnemyIDs;

	public float SpawnTimeMin;

	public float SpawnTimeMax;

	public int BossID;

	public float BossTime;

	public float factor;

	public int reward;
}
