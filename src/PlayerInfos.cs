/*
 * Keeps player progress in static fields backed by HTSecuredPlayerPrefs under four keys, each read
 * with a default of 0. Init loads the best score, hero level and max level, and starts
 * currentLevel at the max level. Callers change a static and then call the matching save method to
 * keep it.
 */
using UnityEngine;

public class PlayerInfos : MonoBehaviour {
	public static string KEY_BEST = "BEST_SCORE"; 
	public static string KEY_TOTAL_COIN = "TOTAL_COIN";
	public static string KEY_HERO_LEVEL = "HERO_LEVEL";
	public static string KEY_MAX_LEVEL = "MAX_LEVEL";
	
	public static float SCORE_BEST;
	public static int TOTAL_COIN;
	public static int HERO_LEVEL;
	public static int MAX_LEVEL;
	
	/// <summary>
	/// The selected level index, seven per arc, with -1 meaning endless mode. It is never saved,
	/// and each Init resets it to MAX_LEVEL.
	/// </summary>
	public static int currentLevel;
	
	public static void Init()
	{
		SCORE_BEST = getBestScore();
		HERO_LEVEL = getHeroLevel();
		MAX_LEVEL = getMaxLevel();
		currentLevel = MAX_LEVEL;
	}
	
	
	public static float getBestScore()
	{
		return HTSecuredPlayerPrefs.getFloat(KEY_BEST, 0);
	}
	
	/// <summary>
	/// Writes the current SCORE_BEST, so callers must update that field first.
	/// </summary>
	public static void setBestScore()
	{
		HTSecuredPlayerPrefs.setFloat(KEY_BEST, PlayerInfos.SCORE_BEST);
	}
	
	public static int getTotalCoin()
	{
		// Also refreshes the TOTAL_COIN cache; Init does not load coins, Menu.Start calls this.
		return TOTAL_COIN = HTSecuredPlayerPrefs.getInt(KEY_TOTAL_COIN, 0);
	}
	
	public static void saveTotalCoin()
	{
		HTSecuredPlayerPrefs.setInt(KEY_TOTAL_COIN, TOTAL_COIN);
	}
	
	public static int getHeroLevel()
	{
		return HTSecuredPlayerPrefs.getInt(KEY_HERO_LEVEL, 0);
	}
	
	public static void saveHeroLevel()
	{
		HTSecuredPlayerPrefs.setInt(KEY_HERO_LEVEL, HERO_LEVEL);
	}
	
	public static int getMaxLevel()
	{
		return HTSecuredPlayerPrefs.getInt(KEY_MAX_LEVEL, 0);
	}
	
	public static void saveMaxLevel()
	{
		HTSecuredPlayerPrefs.setInt(KEY_MAX_LEVEL, MAX_LEVEL);
	}
}
