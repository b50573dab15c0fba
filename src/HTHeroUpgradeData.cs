using System.Collections.Generic;

public class HTHeroUpgradeData
{
	private static HTHeroUpgradeData _instance;

	public Dictionary<int, HTHeroUpgrade> VALUE;

	public HTHeroUpgradeData()
	{
		VALUE = new Dictionary<int, HTHeroUpgrade>();
	}

	/// <summary>
	/// First read builds and loads the table; later reads return the cached object, so changes to
	/// VALUE are seen by every caller.
	/// </summary>
	public static HTHeroUpgradeData I
	{
		get
		{
			if (_instance == null)
			{
				_instance = new HTHeroUpgradeData();
				_instance.load();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Throws KeyNotFoundException for any id outside 0 to 9 once loaded.
	/// </summary>
	public HTHeroUpgrade Get(int id)
	{
		return VALUE[id];
	}

	/// <summary>
	/// Each step up in id adds the same amounts: price = 5000 * (id + 1), hp = 100 + 50 * id, dmg =
	/// 10 * (id + 1), dmgskill = dmg + 10, bulletSpeed = 5 + 0.5 * id and ulitTime = 0.5 - 0.03 *
	/// id, so id 9 costs 50000 with ulitTime 0.23. Dictionary.Add rejects repeated keys, so a
	/// second load on the same instance throws on key 0.
	/// </summary>
	public void load()
	{
		HTHeroUpgrade hTHeroUpgrade = new HTHeroUpgrade();
		hTHeroUpgrade.id = 0;
		hTHeroUpgrade.price = 5000;
		hTHeroUpgrade.hp = 100;
		hTHeroUpgrade.dmg = 10;
		hTHeroUpgrade.dmgskill = 20;
		hTHeroUpgrade.bulletSpeed = 5f;
		hTHeroUpgrade.ulitTime = 0.5f;
		VALUE.Add(0, hTHeroUpgrade);
		hTHeroUpgrade = new HTHeroUpgrade();
		hTHeroUpgrade.id = 1;
		hTHeroUpgrade.price = 10000;
		hTHeroUpgrade.hp = 150;
		hTHeroUpgrade.dmg = 20;
		hTHeroUpgrade.dmgskill = 30;
		hTHeroUpgrade.bulletSpeed = 5.5f;
		hTHeroUpgrade.ulitTime = 0.47f;
		VALUE.Add(1, hTHeroUpgrade);
		hTHeroUpgrade = new HTHeroUpgrade();
		hTHeroUpgrade.id = 2;
		hTHeroUpgrade.price = 15000;
		hTHeroUpgrade.hp = 200;
		hTHeroUpgrade.dmg = 30;
		hTHeroUpgrade.dmgskill = 40;
		hTHeroUpgrade.bulletSpeed = 6f;
		hTHeroUpgrade.ulitTime = 0.44f;
		VALUE.Add(2, hTHeroUpgrade);
		hTHeroUpgrade = new HTHeroUpgrade();
		hTHeroUpgrade.id = 3;
		hTHeroUpgrade.price = 20000;
		hTHeroUpgrade.hp = 250;
		hTHeroUpgrade.dmg = 40;
		hTHeroUpgrade.dmgskill = 50;
		hTHeroUpgrade.bulletSpeed = 6.5f;
		hTHeroUpgrade.ulitTime = 0.41f;
		VALUE.Add(3, hTHeroUpgrade);
		hTHeroUpgrade = new HTHeroUpgrade();
		hTHeroUpgrade.id = 4;
		hTHeroUpgrade.price = 25000;
		hTHeroUpgrade.hp = 300;
		hTHeroUpgrade.dmg = 50;
		hTHeroUpgrade.dmgskill = 60;
		hTHeroUpgrade.bulletSpeed = 7f;
		hTHeroUpgrade.ulitTime = 0.38f;
		VALUE.Add(4, hTHeroUpgrade);
		hTHeroUpgrade = new HTHeroUpgrade();
		hTHeroUpgrade.id = 5;
		hTHeroUpgrade.price = 30000;
		hTHeroUpgrade.hp = 350;
		hTHeroUpgrade.dmg = 60;
		hTHeroUpgrade.dmgskill = 70;
		hTHeroUpgrade.bulletSpeed = 7.5f;
		hTHeroUpgrade.ulitTime = 0.35f;
		VALUE.Add(5, hTHeroUpgrade);
		hTHeroUpgrade = new HTHeroUpgrade();
		hTHeroUpgrade.id = 6;
		hTHeroUpgrade.price = 35000;
		hTHeroUpgrade.hp = 400;
		hTHeroUpgrade.dmg = 70;
		hTHeroUpgrade.dmgskill = 80;
		hTHeroUpgrade.bulletSpeed = 8f;
		hTHeroUpgrade.ulitTime = 0.32f;
		VALUE.Add(6, hTHeroUpgrade);
		hTHeroUpgrade = new HTHeroUpgrade();
		hTHeroUpgrade.id = 7;
		hTHeroUpgrade.price = 40000;
		hTHeroUpgrade.hp = 450;
		hTHeroUpgrade.dmg = 80;
		hTHeroUpgrade.dmgskill = 90;
		hTHeroUpgrade.bulletSpeed = 8.5f;
		hTHeroUpgrade.ulitTime = 0.29f;
		VALUE.Add(7, hTHeroUpgrade);
		hTHeroUpgrade = new HTHeroUpgrade();
		hTHeroUpgrade.id = 8;
		hTHeroUpgrade.price = 45000;
		hTHeroUpgrade.hp = 500;
		hTHeroUpgrade.dmg = 90;
		hTHeroUpgrade.dmgskill = 100;
		hTHeroUpgrade.bulletSpeed = 9f;
		hTHeroUpgrade.ulitTime = 0.26f;
		VALUE.Add(8, hTHeroUpgrade);
		hTHeroUpgrade = new HTHeroUpgrade();
		hTHeroUpgrade.id = 9;
		hTHeroUpgrade.price = 50000;
		hTHeroUpgrade.hp = 550;
		hTHeroUpgrade.dmg = 100;
		hTHeroUpgrade.dmgskill = 110;
		hTHeroUpgrade.bulletSpeed = 9.5f;
		hTHeroUpgrade.ulitTime = 0.23f;
		VALUE.Add(9, hTHeroUpgrade);
	}

	public static HTHeroUpgrade getHTHeroUpgradeByID(int id)
	{
		if (!I.VALUE.ContainsKey(id))
		{
			return null;
		}
		return I.VALUE[id];
	}
}
