using System.Collections.Generic;

public class HTEnemyData
{
	/// <summary>
	/// Shared instance behind I; stays null until the first read of I.
	/// </summary>
	private static HTEnemyData _instance;

	/// <summary>
	/// Enemy records keyed by id; load uses the same number for the key and the record's id field,
	/// so VALUE[k].id == k for every entry it adds. The field is public and mutable, so any caller
	/// can add, replace or remove entries after loading.
	/// </summary>
	public Dictionary<int, HTEnemy> VALUE;

	public HTEnemyData()
	{
		VALUE = new Dictionary<int, HTEnemy>();
	}

	/// <summary>
	/// Builds the shared table lazily on first access: construct, load, then cache in _instance.
	/// Later reads return the same object without reloading, so edits made to VALUE persist for all
	/// callers.
	/// </summary>
	public static HTEnemyData I
	{
		get
		{
			if (_instance == null)
			{
				_instance = new HTEnemyData();
				_instance.load();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Indexes directly with no check, so an id missing from VALUE (anything outside 0 to 31 after
	/// load) throws KeyNotFoundException; getHTEnemyByID returns null instead.
	/// </summary>
	public HTEnemy Get(int id)
	{
		return VALUE[id];
	}

	public void load()
	{
		// One local is reused: each record is built on a fresh HTEnemy and added before the
		// variable moves to the next new one, so no two keys share an object.
		HTEnemy hTEnemy = new HTEnemy();
		hTEnemy.id = 0;
		hTEnemy.prefab_name = 10;
		hTEnemy.HP = 40;
		hTEnemy.DMG = 5;
		hTEnemy.bulletSpeed = 50;
		hTEnemy.Stime = 7f;
		hTEnemy.coin_min = 3;
		hTEnemy.coin_max = 6;
		VALUE.Add(0, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 1;
		hTEnemy.prefab_name = 11;
		hTEnemy.HP = 50;
		hTEnemy.DMG = 5;
		hTEnemy.bulletSpeed = 52;
		// Stime for id 1 is 7 - 4/31 ≈ 6.871; each later id subtracts the same 4/31 step, rounded
		// to four decimals, ending at exactly 3 for id 31.
		hTEnemy.Stime = 6.871f;
		hTEnemy.coin_min = 4;
		hTEnemy.coin_max = 7;
		VALUE.Add(1, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 2;
		hTEnemy.prefab_name = 12;
		hTEnemy.HP = 60;
		hTEnemy.DMG = 5;
		hTEnemy.bulletSpeed = 54;
		hTEnemy.Stime = 6.7419f;
		hTEnemy.coin_min = 5;
		hTEnemy.coin_max = 8;
		VALUE.Add(2, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 3;
		hTEnemy.prefab_name = 13;
		hTEnemy.HP = 70;
		hTEnemy.DMG = 6;
		hTEnemy.bulletSpeed = 56;
		hTEnemy.Stime = 6.6129f;
		hTEnemy.coin_min = 6;
		hTEnemy.coin_max = 9;
		VALUE.Add(3, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 4;
		hTEnemy.prefab_name = 14;
		hTEnemy.HP = 80;
		hTEnemy.DMG = 6;
		hTEnemy.bulletSpeed = 58;
		hTEnemy.Stime = 6.4839f;
		hTEnemy.coin_min = 7;
		hTEnemy.coin_max = 10;
		VALUE.Add(4, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 5;
		// prefab_name does not follow id: it jumps here from 14 to 21, and later from 23 to 31, 33
		// to 41 and so on, so neither can be computed from the other by a fixed offset.
		hTEnemy.prefab_name = 21;
		hTEnemy.HP = 90;
		hTEnemy.DMG = 7;
		hTEnemy.bulletSpeed = 60;
		hTEnemy.Stime = 6.3548f;
		hTEnemy.coin_min = 8;
		hTEnemy.coin_max = 11;
		VALUE.Add(5, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 6;
		hTEnemy.prefab_name = 22;
		hTEnemy.HP = 100;
		hTEnemy.DMG = 8;
		hTEnemy.bulletSpeed = 62;
		hTEnemy.Stime = 6.2258f;
		hTEnemy.coin_min = 9;
		hTEnemy.coin_max = 12;
		VALUE.Add(6, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 7;
		hTEnemy.prefab_name = 23;
		hTEnemy.HP = 110;
		hTEnemy.DMG = 9;
		hTEnemy.bulletSpeed = 64;
		hTEnemy.Stime = 6.0968f;
		hTEnemy.coin_min = 10;
		hTEnemy.coin_max = 13;
		VALUE.Add(7, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 8;
		hTEnemy.prefab_name = 31;
		hTEnemy.HP = 120;
		hTEnemy.DMG = 10;
		hTEnemy.bulletSpeed = 66;
		hTEnemy.Stime = 5.9677f;
		hTEnemy.coin_min = 11;
		hTEnemy.coin_max = 14;
		VALUE.Add(8, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 9;
		hTEnemy.prefab_name = 32;
		hTEnemy.HP = 130;
		hTEnemy.DMG = 10;
		hTEnemy.bulletSpeed = 68;
		hTEnemy.Stime = 5.8387f;
		hTEnemy.coin_min = 12;
		hTEnemy.coin_max = 15;
		VALUE.Add(9, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 10;
		hTEnemy.prefab_name = 33;
		hTEnemy.HP = 140;
		hTEnemy.DMG = 11;
		hTEnemy.bulletSpeed = 70;
		hTEnemy.Stime = 5.7097f;
		hTEnemy.coin_min = 13;
		hTEnemy.coin_max = 16;
		VALUE.Add(10, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 11;
		hTEnemy.prefab_name = 41;
		hTEnemy.HP = 150;
		hTEnemy.DMG = 12;
		hTEnemy.bulletSpeed = 72;
		hTEnemy.Stime = 5.5806f;
		hTEnemy.coin_min = 14;
		hTEnemy.coin_max = 17;
		VALUE.Add(11, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 12;
		hTEnemy.prefab_name = 42;
		hTEnemy.HP = 160;
		hTEnemy.DMG = 13;
		hTEnemy.bulletSpeed = 74;
		hTEnemy.Stime = 5.4516f;
		hTEnemy.coin_min = 15;
		hTEnemy.coin_max = 18;
		VALUE.Add(12, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 13;
		hTEnemy.prefab_name = 43;
		hTEnemy.HP = 170;
		hTEnemy.DMG = 14;
		hTEnemy.bulletSpeed = 76;
		hTEnemy.Stime = 5.3226f;
		hTEnemy.coin_min = 16;
		hTEnemy.coin_max = 19;
		VALUE.Add(13, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 14;
		hTEnemy.prefab_name = 44;
		hTEnemy.HP = 180;
		hTEnemy.DMG = 14;
		hTEnemy.bulletSpeed = 78;
		hTEnemy.Stime = 5.1935f;
		hTEnemy.coin_min = 17;
		hTEnemy.coin_max = 20;
		VALUE.Add(14, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 15;
		hTEnemy.prefab_name = 51;
		hTEnemy.HP = 190;
		hTEnemy.DMG = 15;
		hTEnemy.bulletSpeed = 80;
		hTEnemy.Stime = 5.0645f;
		hTEnemy.coin_min = 18;
		hTEnemy.coin_max = 21;
		VALUE.Add(15, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 16;
		hTEnemy.prefab_name = 52;
		hTEnemy.HP = 200;
		hTEnemy.DMG = 16;
		hTEnemy.bulletSpeed = 82;
		hTEnemy.Stime = 4.9355f;
		hTEnemy.coin_min = 19;
		hTEnemy.coin_max = 22;
		VALUE.Add(16, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 17;
		hTEnemy.prefab_name = 53;
		hTEnemy.HP = 210;
		hTEnemy.DMG = 17;
		hTEnemy.bulletSpeed = 84;
		hTEnemy.Stime = 4.8065f;
		hTEnemy.coin_min = 20;
		hTEnemy.coin_max = 23;
		VALUE.Add(17, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 18;
		hTEnemy.prefab_name = 54;
		hTEnemy.HP = 220;
		hTEnemy.DMG = 18;
		hTEnemy.bulletSpeed = 86;
		hTEnemy.Stime = 4.6774f;
		hTEnemy.coin_min = 21;
		hTEnemy.coin_max = 24;
		VALUE.Add(18, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 19;
		hTEnemy.prefab_name = 61;
		hTEnemy.HP = 230;
		hTEnemy.DMG = 18;
		hTEnemy.bulletSpeed = 88;
		hTEnemy.Stime = 4.5484f;
		hTEnemy.coin_min = 22;
		hTEnemy.coin_max = 25;
		VALUE.Add(19, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 20;
		hTEnemy.prefab_name = 62;
		hTEnemy.HP = 240;
		hTEnemy.DMG = 19;
		hTEnemy.bulletSpeed = 90;
		hTEnemy.Stime = 4.4194f;
		hTEnemy.coin_min = 23;
		hTEnemy.coin_max = 26;
		VALUE.Add(20, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 21;
		hTEnemy.prefab_name = 63;
		hTEnemy.HP = 250;
		hTEnemy.DMG = 20;
		hTEnemy.bulletSpeed = 92;
		hTEnemy.Stime = 4.2903f;
		hTEnemy.coin_min = 24;
		hTEnemy.coin_max = 27;
		VALUE.Add(21, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 22;
		hTEnemy.prefab_name = 71;
		hTEnemy.HP = 260;
		hTEnemy.DMG = 21;
		hTEnemy.bulletSpeed = 94;
		hTEnemy.Stime = 4.1613f;
		hTEnemy.coin_min = 25;
		hTEnemy.coin_max = 28;
		VALUE.Add(22, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 23;
		hTEnemy.prefab_name = 72;
		hTEnemy.HP = 270;
		hTEnemy.DMG = 22;
		hTEnemy.bulletSpeed = 96;
		hTEnemy.Stime = 4.0323f;
		hTEnemy.coin_min = 26;
		hTEnemy.coin_max = 29;
		VALUE.Add(23, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 24;
		hTEnemy.prefab_name = 73;
		hTEnemy.HP = 280;
		hTEnemy.DMG = 22;
		hTEnemy.bulletSpeed = 98;
		hTEnemy.Stime = 3.9032f;
		hTEnemy.coin_min = 27;
		hTEnemy.coin_max = 30;
		VALUE.Add(24, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 25;
		hTEnemy.prefab_name = 81;
		hTEnemy.HP = 290;
		hTEnemy.DMG = 23;
		hTEnemy.bulletSpeed = 100;
		hTEnemy.Stime = 3.7742f;
		hTEnemy.coin_min = 28;
		hTEnemy.coin_max = 31;
		VALUE.Add(25, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 26;
		hTEnemy.prefab_name = 82;
		hTEnemy.HP = 300;
		hTEnemy.DMG = 24;
		hTEnemy.bulletSpeed = 102;
		hTEnemy.Stime = 3.6452f;
		hTEnemy.coin_min = 29;
		hTEnemy.coin_max = 32;
		VALUE.Add(26, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 27;
		hTEnemy.prefab_name = 83;
		hTEnemy.HP = 310;
		hTEnemy.DMG = 25;
		hTEnemy.bulletSpeed = 104;
		hTEnemy.Stime = 3.5161f;
		hTEnemy.coin_min = 30;
		hTEnemy.coin_max = 33;
		VALUE.Add(27, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 28;
		hTEnemy.prefab_name = 84;
		hTEnemy.HP = 320;
		hTEnemy.DMG = 26;
		hTEnemy.bulletSpeed = 106;
		hTEnemy.Stime = 3.3871f;
		hTEnemy.coin_min = 31;
		hTEnemy.coin_max = 34;
		VALUE.Add(28, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 29;
		hTEnemy.prefab_name = 91;
		hTEnemy.HP = 330;
		hTEnemy.DMG = 26;
		hTEnemy.bulletSpeed = 108;
		hTEnemy.Stime = 3.2581f;
		hTEnemy.coin_min = 32;
		hTEnemy.coin_max = 35;
		VALUE.Add(29, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 30;
		hTEnemy.prefab_name = 92;
		hTEnemy.HP = 340;
		hTEnemy.DMG = 27;
		hTEnemy.bulletSpeed = 110;
		hTEnemy.Stime = 3.129f;
		hTEnemy.coin_min = 33;
		hTEnemy.coin_max = 36;
		VALUE.Add(30, hTEnemy);
		hTEnemy = new HTEnemy();
		hTEnemy.id = 31;
		hTEnemy.prefab_name = 101;
		hTEnemy.HP = 350;
		hTEnemy.DMG = 28;
		hTEnemy.bulletSpeed = 112;
		hTEnemy.Stime = 3f;
		hTEnemy.coin_min = 34;
		hTEnemy.coin_max = 37;
		// Last entry; the table ends at key 31, so ids 32 and above are absent.
		VALUE.Add(31, hTEnemy);
	}

	public static HTEnemy getHTEnemyByID(int id)
	{
		// Checks before indexing so a missing id yields null instead of the exception Get would
		// throw; callers must handle the null.
		if (!I.VALUE.ContainsKey(id))
		{
			return null;
		}
		return I.VALUE[id];
	}
}
