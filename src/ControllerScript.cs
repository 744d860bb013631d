/*
 * Static helpers over saved progress: sound, ad and coin state pass through to GameConstants,
 * while the unlocked level and episode, the stars per level, the rating flag, the clock-mode
 * records and the item selections are read from PlayerPrefs under fixed keys. Each setter saves
 * PlayerPrefs at once. The public static fields carry the chosen mode, level, episode and match
 * teams into the next scene.
 */
using UnityEngine;

/// <summary>
/// The game's saved progress and the state shared across scenes, all static: the mode and level being
/// played, the coin balance (kept by GameConstants), unlocks, stars and the player's selections.
/// </summary>
public class ControllerScript : MonoBehaviour
{
	/// <summary>
	/// Defaults are level play, level 1 and episode 1.
	/// </summary>
	public static string GAME_MODE = Constants.GAME_MODE_PLAY_LEVELS;
	public static int CURRENT_PLAYING_LEVEL = 1;
	public static int CURRENT_PLAYING_EPISODE = 1;
	public static string team1;
	public static string team2;
	public static bool isGameEnd;
	public static int numberOfCicksThisGamePlay;
	public static int numberOfTimesGameFinish;
	public static int userConstantlyPlayedLevel;

	public static bool isSoundOn()
	{
		return GameConstants.isSoundOn();
	}

	public static bool shouldDisplayAds()
	{
		return GameConstants.shouldDisplayAds();
	}

	public static float getCoins()
	{
		return GameConstants.getCoins();
	}

	/// <summary>
	/// The int cast drops any fraction, so 99.9 is stored as 99.
	/// </summary>
	public static void updateCoins(float coins)
	{
		GameConstants.updateCoins((int)coins);
	}

	public static int getMaximumUnlockLevel()
	{
		// With nothing stored, level 1 counts as unlocked.
		return PlayerPrefs.GetInt("MaximumUnlockLevel", 1);
	}

	public static void setMaximumUnlockLevel(int level)
	{
		PlayerPrefs.SetInt("MaximumUnlockLevel", level);
		PlayerPrefs.Save();
	}

	public static int getMaximumUnlockEpisode()
	{
		return PlayerPrefs.GetInt("MaximumUnlockEpisode", 1);
	}

	public static void setMaximumUnlockEpisode(int episode)
	{
		PlayerPrefs.SetInt("MaximumUnlockEpisode", episode);
		PlayerPrefs.Save();
	}

	public static int getLevelStars(int level)
	{
		// Stars are kept per level under Star_OfLevel_ plus the level number, e.g. Star_OfLevel_7;
		// a level never saved reads 0.
		return PlayerPrefs.GetInt("Star_OfLevel_" + level, 0);
	}

	public static void saveLevelStars(int level, int stars)
	{
		PlayerPrefs.SetInt("Star_OfLevel_" + level, stars);
		PlayerPrefs.Save();
	}

	public static bool hasUserRatedApp()
	{
		// Only a stored 1 counts as rated; with no entry it reads 0.
		return PlayerPrefs.GetInt("UserRatedApp", 0) == 1;
	}

	public static int GetClockLevel()
	{
		return PlayerPrefs.GetInt("ClockLevel", 0);
	}

	public static int GetClockLevelScore()
	{
		return PlayerPrefs.GetInt("ClockLevelScore", 0);
	}

	/// <summary>
	/// An empty selection matches no texture, so the material keeps the texture it has.
	/// </summary>
	public static string GetSelectedGoalNet()
	{
		return PlayerPrefs.GetString("SelectedGoalNet", string.Empty);
	}

	public static string GetSelectedGrass()
	{
		return PlayerPrefs.GetString("SelectedGrass", string.Empty);
	}

	public static string GetSelectedFootball()
	{
		return PlayerPrefs.GetString("SelectedFootball", string.Empty);
	}

	public static void LoadGamePlayScene()
	{
		Application.LoadLevel("GamePlay");
	}

	public static void submitScoreToLeaderBoard(long score, string board)
	{
		// The result arrives through the callback, which only logs it.
		Social.ReportScore(score, board, success => Debug.Log("Score " + score + " reported to " + board + ": " + success));
	}
}
