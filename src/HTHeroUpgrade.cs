/// <summary>
/// Plain record of one hero upgrade level, its price and stat values.
/// </summary>
public class HTHeroUpgrade
{
	public int id;

	public int price;

	public int hp;

	public int dmg;

	public int dmgskill;

	public float bulletSpeed;

	public float ulitTime;
}
