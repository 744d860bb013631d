/*
 * Holds the game's shared constants and mutable static state. This covers store, leaderboard and
 * achievement identifiers, game-mode keys, stadium ids and the States enum, plus flags and
 * counters that gameplay scripts read and write directly. Static fields live for the app's
 * lifetime rather than per scene, so a value set during one round stays until code resets it. Ball
 * and BallNewScript both gate target scoring on canDestory.
 */
using UnityEngine;

public class Constants : MonoBehaviour
{

    public const string IOS_RATE_US_LINK = "http://itunes.apple.com/app/idYOUR_APP_ID";
    public const string IOS_DEVELOPER_ACCOUNT_LINK = "http://itunes.apple.com/app/idYOUR_APP_ID";
    public const int ScoreIncrementFactor = 50;
    public const string IOS_LEADERBOARD_KEY = "leaderboard.TopPlayers.FootballPlayerQuiz";
    public const string GOOGLE_ANALYTICS_TRACKING_ID = "YOUR_GOOGLE_ANALYTICS_TRACKING_ID";
    public const string INAPPKEY_100COINS = "com.realfootball.coins100zeesh";
    public const string INAPPKEY_250COINS = "com.realfootball.coins250";
    public const string INAPPKEY_500COINS = "com.realfootball.coins500";
    public const string INAPPKEY_1000COINS = "com.realfootball.coins1000";
    public const string INAPPKEY_5000COINS = "com.realfootball.coins5000";
    public const string INAPPKEY_10000COINS = "com.realfootball.coins10000";
    public const string INAPPKEY_REMOVEADS = "com.realfootball.removeads";

    public const string base64EncodedPublicKey = "YOUR_BASE64_ENCODED_PUBLIC_KEY";
    public const string LEADERBOARD_ID = "REPLACE_WITH_YOUR_ID";

    /// <summary>
    /// LEADERBOARD_NAME below starts out as LEADERBOARD_LEVELS.
    /// </summary>
    public const string LEADERBOARD_LEVELS = "leaderboard_levels";
	public const string LEADERBOARD_KO = "leaderboard_ko";
	public const string LEADERBOARD_TIME = "leaderboard_time";
	public const string LEADERBOARD_COINS = "leaderboard_coins";
	public const string LEADERBOARD_SECS = "leaderboard_secs";
	public const string LEADERBOARD_WALL = "leaderboard_wall";

    /// <summary>
    /// These ids are const, so their values are compiled into every place that references them.
    /// </summary>
    public const string ACH_SHOOT1 = "achievement_shoot1";
    public const string ACH_SHOOT3 = "achievement_shoot3";
    public const string ACH_SHOOT5 = "achievement_shoot5";
    public const string ACH_SHOOT10 = "achievement_shoot10";
    public const string ACH_SHOOT20 = "achievement_shoot20";
    public const string ACH_SHOOT30 = "achievement_shoot30";
    public const string ACH_SHOOT50 = "achievement_shoot50";
    public const string ACH_SHOOT100 = "achievement_shoot100";
    public const string ACH_LEVEL5 = "achievement_level5";
    public const string ACH_LEVEL10 = "achievement_level10";
    public const string ACH_SUBMITSCORE300 = "achievement_score300";
    public const string ACH_SUBMITSCORE600 = "achievement_score600";
    public const string ACH_SUBMITSCORE1000 = "achievement_score1000";
    public const string ACH_UNLOCKFIRSTKIT = "achievement_unlockfirstkit";
    public const string ACH_UNLOCKFIRSTSTADIUM = "achievement_unlockfirststadium";
    public const string ACH_UNLOCKGETCOINSGAMEMODE = "achievement_unlockgamemode";
    public const string ACH_EARNCOINS100 = "achievement_earncoins100";
    public const string ACH_EARNCOINS500 = "achievement_earncoins500";
    public const string ACH_UNLOCKALLKITS = "achievement_unlockallkits";
    public const string ACH_UNLOCKALLSTADIUMS = "achievement_unlockallstatdiums";
    public const string ACH_LEGEND = "achievement_legend";
    public const string ACH_LEVELCOMEBACK = "achievement_levelcomeback";




	/// <summary>
	/// An unassigned currentState reads as OnGameOver, value 0; Default is the last member, value
	/// 7.
	/// </summary>
	public enum States
	{
		OnGameOver,
		OnPlaying,
		OnBecomeActive,
		OnPause,
		OnMainMenu,
		OnMoreScreens,
		OnLevelsMenu,
		Default
	}

	
	public enum RandomTargetPosition
	{
		first,
		sec,
		third
	}
	
	public static bool hudMoreGamesButtonClicked = false;
	public static int TOTAL_NUMBER_OF_TEAMS = 10;
	public static int TOTAL_NUMBER_OF_EPISODES = 3;
	public static string FacebookLink = string.Empty;
	public static int currentLevel = 1;
	public static int TOTAL_NUMBER_OF_LEVELS_PER_EPISODE = 12;
	/// <summary>
	/// Four flags, all false until set.
	/// </summary>
	public static bool[] random = new bool[4];
	public static int timer = 20;
	public static bool timerTargetAvailable = false;
	public static bool canthrow = true;
	/// <summary>
	/// Ball and BallNewScript clear this on their first scoring target contact and never set it, so
	/// another shot can score only after something sets it true again.
	/// </summary>
	public static bool canDestory = true;
	public static int randomLevel;
	public static int BonusScore=0;
	public static int ClockModeLevel = 0;
	public static int ClockScoreTarget=2500;
	public static bool timerTrigger=false;
	public static bool WindCheck=false;
	public static string leaderBoardKey = string.Empty;
	public static States currentState;
	
	/// <summary>
	/// Stadium ids are the digit strings 1 to 4, not ints.
	/// </summary>
	public static string STADIUM_1 = "1";
	public static string STADIUM_2 = "2";
	public static string STADIUM_3 = "3";
	public static string STADIUM_4 = "4";
	// Kits Unlocking Game Modes
    public static string GAME_MODE_EASY_COINS  = "GAME_MODE_EASY_COINS";
    public static string GAME_MODE_AGINST_WALL = "GAME_MODE_AGINST_WALL";
    public static string GAME_MODE_PLAY_LEVELS = "GAME_MODE_PLAY_LEVELS";
	/// <summary>
	/// The stored value ends in CLOCKE, so compare against this field rather than a typed literal.
	/// </summary>
	public static string GAME_MODE_AGAINST_CLOCK = "GAME_MODE_AGAINST_CLOCKE";
    public static string GAME_MODE_KNOCK_OUT   = "GAME_MODE_KNOCK_OUT";
    public static string GAME_MODE_SECS        = "GAME_MODE_SECS";
	public static string GAME_MODE_Test 	   = "GAME_MODE_Test";
	
	
	/// <summary>
	/// Copied from the const when the statics initialize; reassigning it leaves LEADERBOARD_LEVELS
	/// unchanged.
	/// </summary>
	public static string LEADERBOARD_NAME = LEADERBOARD_LEVELS;
	/// <summary>
	/// Both counters start at zero and persist between rounds unless reset.
	/// </summary>
	public static int consectiveSuccessfulHits = 0;
    public static int consectiveLevelsCleared = 0;
}
