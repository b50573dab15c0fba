using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
public class HTLevelData
{

    private static HTLevelData _instance;
    /// <summary>
    /// Keyed by each level's id; after load it holds ids 0 through 50 with no gaps.
    /// </summary>
    public Dictionary<int,HTLevel> VALUE;
    /// <summary>
    /// Leaves the dictionary empty; a caller that builds its own instance must call load itself,
    /// and only once, because Dictionary.Add throws on a duplicate id.
    /// </summary>
    public HTLevelData ()
    {
        VALUE = new Dictionary<int, HTLevel> ();
    }

    /// <summary>
    /// The first access builds and loads the table; later accesses return the same instance, so any
    /// change made to a level is seen by every caller.
    /// </summary>
    public static HTLevelData I {
        get {
            if(_instance == null)
            {
                _instance = new HTLevelData();
                // load runs right after construction and before the instance is returned, so no
                // caller sees an empty table.
                _instance.load();
            }
            return _instance;
        }

    }

    /// <summary>
    /// Indexes the dictionary directly, so an id outside 0 to 50 throws KeyNotFoundException;
    /// getHTLevelByID is the variant for ids that may be missing.
    /// </summary>
    public HTLevel Get(int id){
        return VALUE[id];
    }
    /// <summary>
    /// Adds 51 levels in id order. Shared rules, with id as the key: reward = 100 + 50 × id, so id
    /// 0 gives 100 and id 50 gives 2600; SpawnTimeMin/Max is 4/6 for ids 0 to 15, 3/5 for 16 to 33,
    /// 2/4 for 34 to 45 and 2/3 for 46 to 50.
    /// </summary>
    public void load() {
        // One variable is reused, but each block assigns a new HTLevel before filling it, so every
        // dictionary entry is a separate object.
        HTLevel level;

        // Level: 1
        level=new HTLevel();
        // Id 0 is the only level whose enemy range is a single value (0 to 0) and whose BossID is
        // 0.
        level.id = 0;
        level.MinEnemyIDs = 0;
        level.MaxEnemyIDs = 0;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID =0;
        // BossTime steps up in bands: 4 for ids 0 to 7, 8 for 8 to 15, 12 for 16 to 24, 15 for 25
        // to 37 and 20 for 38 to 50.
        level.BossTime = 4f;
        level.factor = 1f;
        level.reward = 100;
        // The trailing labels count from 1 while id counts from 0, so label L0-N stores id N-1.
        VALUE.Add(level.id, level); // L0-1

        // Level: 2
        level = new HTLevel();
        // For ids 0 to 7 MinEnemyIDs stays 0 and MaxEnemyIDs equals the id, so the range widens by
        // one per level; BossID also equals the id.
        level.id = 1;
        level.MinEnemyIDs = 0;
        level.MaxEnemyIDs = 1;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 1;
        level.BossTime = 4f;
        level.factor = 1f;
        level.reward = 150;
        VALUE.Add(level.id,level);// L0-2

        // Level: 3
        level = new HTLevel();
        level.id = 2;
        level.MinEnemyIDs = 0;
        level.MaxEnemyIDs = 2;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 2;
        level.BossTime = 4f;
        level.factor = 1f;
        level.reward = 200;
        VALUE.Add(level.id,level);// L0-3

        // Level: 4
        level = new HTLevel();
        level.id = 3;
        level.MinEnemyIDs = 0;
        level.MaxEnemyIDs = 3;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 3;
        level.BossTime = 4f;
        level.factor = 1f;
        level.reward = 250;
        VALUE.Add(level.id,level);// L0-4

        // Level: 5
        level = new HTLevel();
        level.id = 4;
        level.MinEnemyIDs = 0;
        level.MaxEnemyIDs = 4;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 4;
        level.BossTime = 4f;
        level.factor = 1f;
        level.reward = 300;
        VALUE.Add(level.id,level);// L0-5

        // Level: 6
        level = new HTLevel();
        level.id = 5;
        level.MinEnemyIDs = 0;
        level.MaxEnemyIDs = 5;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 5;
        level.BossTime = 4f;
        level.factor = 1f;
        level.reward = 350;
        VALUE.Add(level.id,level);// L0-6

        // Level: 7
        level = new HTLevel();
        level.id = 6;
        level.MinEnemyIDs = 0;
        level.MaxEnemyIDs = 6;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 6;
        level.BossTime = 4f;
        level.factor = 1f;
        level.reward = 400;
        VALUE.Add(level.id,level);// L0-7

        // Level: 8
        level = new HTLevel();
        level.id = 7;
        level.MinEnemyIDs = 0;
        level.MaxEnemyIDs = 7;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 7;
        level.BossTime = 4f;
        level.factor = 1f;
        level.reward = 450;
        VALUE.Add(level.id,level);// L0-8

        // Level: 9
        level = new HTLevel();
        level.id = 8;
        // From id 8 the lower bound starts rising too: MinEnemyIDs = id - 7 and MaxEnemyIDs = id,
        // a window of eight values (here 1 to 8) that slides up one per level through id 31.
        level.MinEnemyIDs = 1;
        level.MaxEnemyIDs = 8;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 8;
        // First level of the BossTime 8 band, which ids 8 through 15 share.
        level.BossTime = 8f;
        level.factor = 1f;
        level.reward = 500;
        VALUE.Add(level.id,level);// L0-9

        // Level: 10
        level = new HTLevel();
        level.id = 9;
        // Both ends of the window move together: 9 - 7 = 2 as the lower bound and 9 as the upper.
        level.MinEnemyIDs = 2;
        level.MaxEnemyIDs = 9;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 9;
        level.BossTime = 8f;
        // factor stays 1 for every level up to id 31.
        level.factor = 1f;
        level.reward = 550;
        VALUE.Add(level.id,level);// L0-10

        // Level: 11
        level = new HTLevel();
        level.id = 10;
        level.MinEnemyIDs = 3;
        level.MaxEnemyIDs = 10;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 10;
        level.BossTime = 8f;
        level.factor = 1f;
        level.reward = 600;
        VALUE.Add(level.id,level);// L0-11

        // Level: 12
        level = new HTLevel();
        level.id = 11;
        level.MinEnemyIDs = 4;
        level.MaxEnemyIDs = 11;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 11;
        level.BossTime = 8f;
        level.factor = 1f;
        level.reward = 650;
        VALUE.Add(level.id,level);// L0-12

        // Level: 13
        level = new HTLevel();
        level.id = 12;
        level.MinEnemyIDs = 5;
        level.MaxEnemyIDs = 12;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 12;
        level.BossTime = 8f;
        level.factor = 1f;
        level.reward = 700;
        VALUE.Add(level.id,level);// L0-13

        // Level: 14
        level = new HTLevel();
        level.id = 13;
        level.MinEnemyIDs = 6;
        level.MaxEnemyIDs = 13;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 13;
        level.BossTime = 8f;
        level.factor = 1f;
        level.reward = 750;
        VALUE.Add(level.id,level);// L0-14

        // Level: 15
        level = new HTLevel();
        level.id = 14;
        level.MinEnemyIDs = 7;
        level.MaxEnemyIDs = 14;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 14;
        level.BossTime = 8f;
        level.factor = 1f;
        level.reward = 800;
        VALUE.Add(level.id,level);// L0-15

        // Level: 16
        level = new HTLevel();
        level.id = 15;
        level.MinEnemyIDs = 8;
        level.MaxEnemyIDs = 15;
        level.SpawnTimeMin = 4f;
        level.SpawnTimeMax = 6f;
        level.BossID = 15;
        level.BossTime = 8f;
        level.factor = 1f;
        level.reward = 850;
        VALUE.Add(level.id,level);// L0-16

        // Level: 17
        level = new HTLevel();
        level.id = 16;
        level.MinEnemyIDs = 9;
        level.MaxEnemyIDs = 16;
        // Id 16 is where SpawnTimeMin/Max drop from 4/6 to 3/5 and BossTime rises to 12.
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 16;
        level.BossTime = 12f;
        level.factor = 1f;
        level.reward = 900;
        VALUE.Add(level.id,level);// L0-17

        // Level: 18
        level = new HTLevel();
        level.id = 17;
        level.MinEnemyIDs = 10;
        level.MaxEnemyIDs = 17;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 17;
        level.BossTime = 12f;
        level.factor = 1f;
        level.reward = 950;
        VALUE.Add(level.id,level);// L0-18

        // Level: 19
        level = new HTLevel();
        level.id = 18;
        level.MinEnemyIDs = 11;
        level.MaxEnemyIDs = 18;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 18;
        level.BossTime = 12f;
        level.factor = 1f;
        // Id 18 reaches a reward of 1000, following 100 + 50 × 18.
        level.reward = 1000;
        VALUE.Add(level.id,level);// L0-19

        // Level: 20
        level = new HTLevel();
        level.id = 19;
        level.MinEnemyIDs = 12;
        level.MaxEnemyIDs = 19;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 19;
        level.BossTime = 12f;
        level.factor = 1f;
        level.reward = 1050;
        VALUE.Add(level.id,level);// L0-20

        // Level: 21
        level = new HTLevel();
        level.id = 20;
        level.MinEnemyIDs = 13;
        level.MaxEnemyIDs = 20;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 20;
        level.BossTime = 12f;
        level.factor = 1f;
        level.reward = 1100;
        VALUE.Add(level.id,level);// L0-21

        // Level: 22
        level = new HTLevel();
        level.id = 21;
        level.MinEnemyIDs = 14;
        level.MaxEnemyIDs = 21;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 21;
        level.BossTime = 12f;
        level.factor = 1f;
        level.reward = 1150;
        VALUE.Add(level.id,level);// L0-22

        // Level: 23
        level = new HTLevel();
        level.id = 22;
        level.MinEnemyIDs = 15;
        level.MaxEnemyIDs = 22;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 22;
        level.BossTime = 12f;
        level.factor = 1f;
        level.reward = 1200;
        VALUE.Add(level.id,level);// L0-23

        // Level: 24
        level = new HTLevel();
        level.id = 23;
        level.MinEnemyIDs = 16;
        level.MaxEnemyIDs = 23;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 23;
        level.BossTime = 12f;
        level.factor = 1f;
        level.reward = 1250;
        VALUE.Add(level.id,level);// L0-24

        // Level: 25
        level = new HTLevel();
        level.id = 24;
        level.MinEnemyIDs = 17;
        level.MaxEnemyIDs = 24;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 24;
        level.BossTime = 12f;
        level.factor = 1f;
        level.reward = 1300;
        VALUE.Add(level.id,level);// L0-25

        // Level: 26
        level = new HTLevel();
        level.id = 25;
        level.MinEnemyIDs = 18;
        level.MaxEnemyIDs = 25;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 25;
        // Id 25 raises BossTime to 15; the other fields keep the sliding pattern, e.g. MinEnemyIDs
        // 18 = 25 - 7 and reward 1350 = 100 + 50 × 25.
        level.BossTime = 15f;
        level.factor = 1f;
        level.reward = 1350;
        VALUE.Add(level.id,level);// L0-26

        // Level: 27
        level = new HTLevel();
        level.id = 26;
        level.MinEnemyIDs = 19;
        level.MaxEnemyIDs = 26;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 26;
        level.BossTime = 15f;
        level.factor = 1f;
        level.reward = 1400;
        VALUE.Add(level.id,level);// L0-27

        // Level: 28
        level = new HTLevel();
        level.id = 27;
        level.MinEnemyIDs = 20;
        level.MaxEnemyIDs = 27;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 27;
        level.BossTime = 15f;
        level.factor = 1f;
        level.reward = 1450;
        VALUE.Add(level.id,level);// L0-28

        // Level: 29
        level = new HTLevel();
        level.id = 28;
        level.MinEnemyIDs = 21;
        level.MaxEnemyIDs = 28;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 28;
        level.BossTime = 15f;
        level.factor = 1f;
        level.reward = 1500;
        VALUE.Add(level.id,level);// L0-29

        // Level: 30
        level = new HTLevel();
        level.id = 29;
        level.MinEnemyIDs = 22;
        level.MaxEnemyIDs = 29;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 29;
        level.BossTime = 15f;
        level.factor = 1f;
        level.reward = 1550;
        VALUE.Add(level.id,level);// L0-30

        // Level: 31
        level = new HTLevel();
        level.id = 30;
        level.MinEnemyIDs = 23;
        level.MaxEnemyIDs = 30;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 30;
        level.BossTime = 15f;
        level.factor = 1f;
        level.reward = 1600;
        VALUE.Add(level.id,level);// L0-31

        // Level: 32
        level = new HTLevel();
        // Id 31 is the last level of the sliding pattern: the window reaches 24 to 31, and every
        // later level reuses exactly that range.
        level.id = 31;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 31;
        level.BossTime = 15f;
        level.factor = 1f;
        level.reward = 1650;
        VALUE.Add(level.id,level);// L0-32

        // Level: 33
        level = new HTLevel();
        // From id 32 the enemy range stays 24 to 31, BossID restarts at 13 and follows id - 19
        // (ending at 31 for id 50), and factor leaves 1.
        level.id = 32;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 13;
        level.BossTime = 15f;
        // Jumps straight to 1.2, not 1.1, then rises 0.1 per id, so factor = 1.2 + 0.1 × (id -
        // 32): id 40 gives 2.0 and id 50 gives 3.0.
        level.factor = 1.2f;
        level.reward = 1700;
        VALUE.Add(level.id,level);// L0-33

        // Level: 34
        level = new HTLevel();
        // Id 33 has BossID 14 = 33 - 19 and factor 1.3 but still spawns at 3/5; the move to 2/4
        // comes at the next level.
        level.id = 33;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 3f;
        level.SpawnTimeMax = 5f;
        level.BossID = 14;
        level.BossTime = 15f;
        level.factor = 1.3f;
        level.reward = 1750;
        VALUE.Add(level.id,level);// L0-34

        // Level: 35
        level = new HTLevel();
        level.id = 34;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        // Id 34 is the first level with SpawnTimeMin/Max of 2/4.
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 15;
        level.BossTime = 15f;
        level.factor = 1.4f;
        level.reward = 1800;
        VALUE.Add(level.id,level);// L0-35

        // Level: 36
        level = new HTLevel();
        level.id = 35;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 16;
        level.BossTime = 15f;
        level.factor = 1.5f;
        level.reward = 1850;
        VALUE.Add(level.id,level);// L0-36

        // Level: 37
        level = new HTLevel();
        level.id = 36;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 17;
        level.BossTime = 15f;
        level.factor = 1.6f;
        level.reward = 1900;
        VALUE.Add(level.id,level);// L0-37

        // Level: 38
        level = new HTLevel();
        level.id = 37;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 18;
        level.BossTime = 15f;
        level.factor = 1.7f;
        level.reward = 1950;
        VALUE.Add(level.id,level);// L0-38

        // Level: 39
        level = new HTLevel();
        level.id = 38;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 19;
        // Id 38 starts the BossTime 20 band, which lasts to the final level; its BossID is 38 - 19
        // = 19.
        level.BossTime = 20f;
        level.factor = 1.8f;
        level.reward = 2000;
        VALUE.Add(level.id,level);// L0-39

        // Level: 40
        level = new HTLevel();
        level.id = 39;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 20;
        level.BossTime = 20f;
        level.factor = 1.9f;
        level.reward = 2050;
        VALUE.Add(level.id,level);// L0-40

        // Level: 41
        level = new HTLevel();
        level.id = 40;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 21;
        level.BossTime = 20f;
        // Factor reaches 2 at id 40: 1.2 + 0.1 × 8.
        level.factor = 2f;
        level.reward = 2100;
        VALUE.Add(level.id,level);// L0-41

        // Level: 42
        level = new HTLevel();
        level.id = 41;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 22;
        level.BossTime = 20f;
        level.factor = 2.1f;
        level.reward = 2150;
        VALUE.Add(level.id,level);// L0-42

        // Level: 43
        level = new HTLevel();
        level.id = 42;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 23;
        level.BossTime = 20f;
        level.factor = 2.2f;
        level.reward = 2200;
        VALUE.Add(level.id,level);// L0-43

        // Level: 44
        level = new HTLevel();
        level.id = 43;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 24;
        level.BossTime = 20f;
        level.factor = 2.3f;
        level.reward = 2250;
        VALUE.Add(level.id,level);// L0-44

        // Level: 45
        level = new HTLevel();
        level.id = 44;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 25;
        level.BossTime = 20f;
        level.factor = 2.4f;
        level.reward = 2300;
        VALUE.Add(level.id,level);// L0-45

        // Level: 46
        level = new HTLevel();
        level.id = 45;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 4f;
        level.BossID = 26;
        level.BossTime = 20f;
        level.factor = 2.5f;
        level.reward = 2350;
        VALUE.Add(level.id,level);// L0-46

        // Level: 47
        level = new HTLevel();
        level.id = 46;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        // From id 46 SpawnTimeMax drops to 3, narrowing the spawn interval to 2 to 3 for the last
        // five levels.
        level.SpawnTimeMax = 3f;
        level.BossID =27;
        level.BossTime = 20f;
        level.factor = 2.6f;
        level.reward = 2400;
        VALUE.Add(level.id,level);// L0-47

        // Level: 48
        level = new HTLevel();
        level.id = 47;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 3f;
        level.BossID = 28;
        level.BossTime = 20f;
        level.factor = 2.7f;
        level.reward = 2450;
        VALUE.Add(level.id,level);// L0-48

        // Level: 49
        level = new HTLevel();
        level.id = 48;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 3f;
        level.BossID = 29;
        level.BossTime = 20f;
        level.factor = 2.8f;
        level.reward = 2500;
        VALUE.Add(level.id,level);// L0-49

        // Level: 50
        level = new HTLevel();
        level.id = 49;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 3f;
        level.BossID = 30;
        level.BossTime = 20f;
        level.factor = 2.9f;
        level.reward = 2550;
        VALUE.Add(level.id,level);// L0-50

        // Level: 51
        level = new HTLevel();
        level.id = 50;
        level.MinEnemyIDs = 24;
        level.MaxEnemyIDs = 31;
        level.SpawnTimeMin = 2f;
        level.SpawnTimeMax = 3f;
        // Id 50 is the last entry; BossID 31 and factor 3 are the largest values in the table, and
        // reward 2600 = 100 + 50 × 50.
        level.BossID = 31;
        level.BossTime = 20f;
        level.factor = 3f;
        level.reward = 2600;
        VALUE.Add(level.id,level);// L0-51
    }

    public static HTLevel getHTLevelByID(int id){
		if(!I.VALUE.ContainsKey(id)){
			return null;
		}else{
			return I.VALUE[id];
		}
	}
}
