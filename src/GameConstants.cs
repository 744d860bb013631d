/*
 * Holds the game's global settings and session state as static fields, and wraps Unity PlayerPrefs
 * for values that must outlive a session: coins, unlocked modes, cosmetic choices, player stats
 * and match counters. Nothing is instanced. Other scripts read and write the statics directly, so
 * a value set in one scene stays visible in the next until the process restarts. Each persistent
 * value uses a get/set pair on a fixed string key, and the getter's default decides what a fresh
 * install sees. Some setters call PlayerPrefs.Save at once, while others only stage the value for
 * Unity's later write to disk.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameConstants
{
	/// <summary>
	/// In-app purchase product identifiers, one per coin pack. As const strings they are compiled
	/// into every caller, so changing one needs a rebuild of the code that uses it.
	/// </summary>
	public const string INAPPKEY_PILE_OF_COINS 		  = "com.bulky.sports.pileofcoins";
	public const string INAPPKEY_BAG_OF_COINS 		  = "com.bulky.sports.bagofcoins";
	public const string INAPPKEY_SACK_OF_COINS 		  = "com.bulky.sports.sackofcoins";
	public const string INAPPKEY_PITCHER_OF_COINS 	  = "com.bulky.sports.pitcherofcoins";
	public const string INAPPKEY_TRUNK_OF_COINS 	  = "com.bulky.sports.trunkofcoins";

	public const string  twitterConsumerKey			 = "YOUR_TWITTER_CONSUMER_KEY";
	public const string  twitterConsumerSecret		 = "YOUR_TWITTER_CONSUMER_SECRET";

	// Tournament
	public const int	wcTotalMatches               = 3;
	/// <summary>
	/// Match counts per tournament. Like the other consts here, they are baked into callers at
	/// compile time.
	/// </summary>
	public const int 	leaguaeTotalMatches          = 9;

	public enum GameMode {
		QUICK_MATCH,
		SUDDEN_DEATH,
		WORLDCUP,
		LEAGUE,
		TUTORIAL
	}
	
	/// <summary>
	/// Live values for the current match. They start at 0 until other code assigns them, and
	/// getAttack also fills PLAYER_ATTACK_VALUE from saved data.
	/// </summary>
	public static float enemyLife;
	public static float playerLife;
	public static float enemyStamina;
	public static float playerStamina;
	public static float PLAYER_ATTACK_VALUE;
	
	public static int TOTAL_NUMBER_OF_TEAMS	 		= 5;
	
	public static int totRounds						= 3;
	public static int totTime						= 20;
	
	/// <summary>
	/// Player and enemy stat values. loadAllPlayerGymValues overwrites the player speed, defence
	/// and kick values from saved data, so those initializers only hold until that call.
	/// </summary>
	public static float ENEMY_ATTACK_VALUE			= 60.0f;
	public static float PLAYER_DEFENCE_VALUE		= 10.0f;
	public static float ENEMY_DEFENCE_VALUE			= 60.0f;
	public static float PLAYER_SPEED_VALUE			= 70.0f;
	public static float ENEMY_SPEED_VALUE			= 20.0f;
	public static float ENEMY_QUICKNESS_VALUE		= 50.0f;
	public static float PLAYER_KICK_VALUE			= 2.0f;
	public static float ENEMY_KICK_VALUE			= 20.0f;
	
	/// <summary>
	/// Per-match scoring state: a round counter, running totals and one list entry per round on
	/// each side. clearAllValues resets the totals and lists but leaves currentRound as it is.
	/// </summary>
	public static int currentRound					= 1;
	public static float totalPlayerPoints			= 0;
	public static float totalAIPoints				= 0;
	public static List<float> plRoundPoints			= new List<float>();
	public static List<float> aiRoundPoints			= new List<float>();
	/// <summary>
	/// Until it is assigned, winStatus holds KO, the enum's zero value, not NONE.
	/// </summary>
	public enum WinStatus {KO,POINTS,FORFIET,TIMEOUT,NONE};
	public static WinStatus winStatus;
	
	public static int getPlayerEnergy				= 20;
	public static int getPlayerStamina				= 40;
    public static int neededCoins;
	public static bool canGetEnergy					= false;	
	public static bool canGetStamina				= false;
	
	public static bool isRoundOver					= false;
	public static bool canPlay						= true;
    public static bool isGameEnded                  = false;
	
	public static string beardName;
	public static string moustacheName;
	public static string hairName;
	public static string gloveName;
	public static string skinName;
	
	public static string[] lang						= {"ENGLISH","FRENCH","CHINESE","SPANISH","GERMAN","JAPANESE","RUSSIAN","ITALIAN"};
	
	//SuddenDeath Tournament
	public static int[] targetScore					= {50,70,100};
	
	public static int neededCoinsToBuyEnergy		= 100;
	public static int neededCoinsToBuyStamina		= 20;
	
	public static int suddenDeathTournamentEntryFees 	= 100;
	
	/// <summary>
	/// The sudden-death match number is 1-based. LoadSuddenDeathTournament falls back to 1, and
	/// SuddenDeathQuitAndResetStaticVariables stores 1.
	/// </summary>
	public static int suddenDeathMatchNumber			= 1;
	public static int suddenDeathTotalMatches			= 8;
    public static int coinsToRestartSuddenDeathMatch    = 100;
	public static int coinsToWinSuddenDeathMatch		= 20;
    public static int totalCoinEarnKOMatchWin           = 350;
	public static int coinsToLooseSuddenDeathMatch		= 10;
    public static int coinsToWinSuddenDeathTournament   = 100;

	
	public static string OpponentPlayerName;
	public static string OpponentTeamName;
    public static int OpponentNumber                    = 0;
    public static int isSuddenMatchWinner               = 0;
	
	public static string comeBackTitle;
	public static string[] comeBackMessages;

	public static string tournamentOppenentTeam;

	public static string INAPPKEY_REMOVEADS 			 = "com.bulky.sports.disableads";
	public static string INAPPKEY_GERMANY_STADIUM 		 = "ZalbeVel.PlayFootballMatch.GermanyStadium";
	public static string INAPPKEY_BRAZIL_STADIUM 		 = "ZalbeVel.PlayFootballMatch.BrazilStadium";
	public static string FACEBOOK_SHARING_MESSAGE 		 = "Street Fighter Boxing 3D. Love it https://itunes.apple.com/app/id";
	
	public static string REMOVE_ADS_KEY					 = "REMOVE_ADS_KEY"; 
	
	public static bool isDev 							 = true;
	public static bool isHalfTimeAnimationRunning		 = false;
	public static int perfectSnatchAvailableCount		 = 2;
	
	public static bool isfirstTime						 = true;
	public static int signupGooglePlayServices;
	public static int getEmail;

	public static int comeBackMessageAfterSeconds		 = 86400;
	public static int comeBackMessagesArraySize			 = 0;
	
	public static string storeAppID					     = string.Empty;
	public static int ratepopubRateMeAfter 			     = 3;
	public static string ratepopubTitle 				 = "a";
	public static string ratepopubMessage 			     = "a";
	public static string ratepopubOkButtonText 		     = "a";
	public static string ratepopubLaterButtonText 		 = "a";
	public static string ratepopubMoreGamesButtonText 	 = "a";
	public static string ratepopubUrl 					 = "YOUR_APP_STORE_ID";
	public static string ratepopubMoreGamesUrl 			 = string.Empty;
	
	public static string shareFacebook 					 = string.Empty;
	public static string shareTwitter 					 = string.Empty;
	public static string shareGooglePlus 				 = string.Empty;
	public static string shareWebsite 					 = string.Empty;
	public static string GoogleAnalyticsV4Key 			 = string.Empty;
	
	// Tournament
	
	public static int wcTournamentEntryFees 		= 	150;
	public static int wcMatchWinPoints 				= 	2;
	public static int wcMatchLosePoints 			= 	0;
	public static int wcMatchDrawPoints 			= 	1;
	public static int coinsEarnWCMatchWin			= 	20;
	public static int coinsEarnWCMatchLose			= 	0;
	public static int coinsEarnWCMatchDraw			= 	40;
    public static int totalCoinEarnWCMatchWin       =   100;
    public static int coinsToRestartwcMatch         =   100;
	public static int coinsToWinCup					=	300;
	public static int coinsToLooseCup				=	100;
	
	public static int wcMatchNumber					= 0;
	public static int wcknockoutMatch				= 0;
	public static int wctournamentSave				= 0;
    /// <summary>
    /// Non-generic ArrayLists hold their elements as object, so readers must cast each element back
    /// to its real type.
    /// </summary>
    public static ArrayList wcPlayingTeams          = new ArrayList();
    
    public static ArrayList wcKOTeams       		= new ArrayList();
    public static ArrayList wcSFTeams       		= new ArrayList();
    public static ArrayList wcFinalTeams    		= new ArrayList();

	public static string winningTeamName;
    public static int matchesNeedToUpgradeLevel     =   5;
    public static int coinsToUnlockStadium3         =   200;
    public static int coinsToUnlockStadium2         =   250;
    
    public static int CoinsEarnQuickMatchWin        =   40;
    public static int CoinsEarnQuickMatchLose       =   20;    
    
    /// <summary>
    /// The current mode starts as QUICK_MATCH until other code assigns it.
    /// </summary>
    public static GameMode mode = GameMode.QUICK_MATCH;
	
	public static int coinsEarnKnockoutWin = 			50;
    public static int coinsEarnKnockoutLose =           20;
    public static int coinsToRestartKnockoutMatch =     99;
    
    public static int coinsEarntournamentMatchWin	= 	50;
    public static int coinsEarntournamentMatchLose	= 	20;
    public static int coinsEarntournamentMatchDraw	= 	30;
    
    public static int coinsEarnLeaguaeMatchWin		= 	50;
    public static int coinsEarnLeaguaeMatchLose		= 	20;
    public static int coinsEarnLeaguaeMatchDraw		= 	30;
    
    public static int leaguaeMatchWinPoints 		= 	2;
	public static int leaguaeMatchLosePoints 		= 	0;
	public static int leaguaeMatchDrawPoints 		= 	1;
	
	public static int leaguaeSave					= 0;
	
	public static int leaguaeEntryFees              =   150;
    public static int coinsToWinLeaguae             =   400;
	public static int coinsToLoseLeaguae			=	50;
    
    public static string leaguaeOppenentTeam;
    public static int leaguaeMatchNumber		    = 0;
    public static ArrayList leaguaePlayingTeams     = new ArrayList();
	
	
	public enum Winner{PLAYER, AI, DRAW};
	/// <summary>
	/// Until it is assigned, winner holds PLAYER, the enum's zero value.
	/// </summary>
	public static Winner winner;

    /// <summary>
    /// Ends a sudden-death run in saved data only. The stored match number goes back to 1,
    /// KO_Unlock is cleared and the winner flag is set to 1. The static suddenDeathMatchNumber
    /// keeps its value until LoadSuddenDeathTournament reads the stored 1 back. None of these
    /// writes calls Save.
    /// </summary>
    public static void SuddenDeathQuitAndResetStaticVariables()
    {
		PlayerPrefs.SetInt("SuddenDeathMatchNumber",1);
        PlayerPrefs.SetInt("KO_Unlock",0);
		
		isSuddenMatchWinner = 1; 
		PlayerPrefs.SetInt("isSuddenMatchWinner",isSuddenMatchWinner);
    }

    /// <summary>
    /// Stages the current match number for LoadSuddenDeathTournament, which returns 1 when nothing
    /// has been stored.
    /// </summary>
    public static void saveSuddenDeathTournament()
    {
        PlayerPrefs.SetInt("SuddenDeathMatchNumber", suddenDeathMatchNumber);
    }

    public static void LoadSuddenDeathTournament()
    {
        suddenDeathMatchNumber = PlayerPrefs.GetInt("SuddenDeathMatchNumber", 1);
    }
	
	void Start () {
	
	}

    /// <summary>
    /// Returns true unless ADS_KEY holds something other than 1, so a fresh install shows ads.
    /// shouldDisplayAds reads the same key with the same default, and disableAds and turnOffAds
    /// both write the same 0.
    /// </summary>
    public static bool shoudDisplayAds()
    {
        return PlayerPrefs.GetInt("ADS_KEY", 1) == 1;
    }

    public static void disableAds()
    {
        PlayerPrefs.SetInt("ADS_KEY", 0);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The KNOCKOUT key is separate from the KO_Unlock key read by isKO_Unlocked, so the two are
    /// stored independently.
    /// </summary>
    public static bool isKnockoutUnlocked()
    {
        return PlayerPrefs.GetInt("KNOCKOUT", 0) == 1;
    }

    public static void unlockKnockout()
    {
        PlayerPrefs.SetInt("KNOCKOUT", 1);
        PlayerPrefs.Save();
    }

    public static bool isTournamentUnlock()
    {
        return PlayerPrefs.GetInt("TOURNAMENT",0) == 1;
    }

    public static void unLockTournament()
    {
        PlayerPrefs.SetInt("TOURNAMENT", 1);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Replaces the stored balance rather than adding to it, so callers compute the new total
    /// first.
    /// </summary>
    public static void updateCoins(int coins)
    {
        PlayerPrefs.SetInt("COINS_KEY", coins);
        PlayerPrefs.Save();
    }

    public static int getCoins()
    {
        // A fresh install starts with 500 coins, the value returned when COINS_KEY has never been
        // written.
        return PlayerPrefs.GetInt("COINS_KEY", 500);
    }

    /// <summary>
    /// Cosmetic choices are stored by name as strings. Beard, hair and moustache default to an
    /// empty string, skin, gloves and shorts default to "1", and tattoo defaults to "0".
    /// </summary>
    public static void setBeard(string itemName)
    {
        PlayerPrefs.SetString("Beard", itemName);
        PlayerPrefs.Save();
    }

    public static string getBeard()
    {
        return PlayerPrefs.GetString("Beard",string.Empty);
    }

    public static void setHair(string itemName)
    {
        PlayerPrefs.SetString("Hairs", itemName);
        PlayerPrefs.Save();
    }

    public static string getHair()
    {
        return PlayerPrefs.GetString("Hairs", string.Empty);
    }

    public static void setMoustache(string itemName)
    {
        PlayerPrefs.SetString("Moustache", itemName);
        PlayerPrefs.Save();
    }

    public static string getMoustache()
    {
        return PlayerPrefs.GetString("Moustache", string.Empty);
    }

    public static void setSkin(string itemName)
    {
        PlayerPrefs.SetString("Skin", itemName);
        PlayerPrefs.Save();
    }

    public static string getSkin()
    {
        return PlayerPrefs.GetString("Skin", "1");
    }

    public static void setTattoo(string itemName)
    {
        PlayerPrefs.SetString("Tattoo", itemName);
        PlayerPrefs.Save();
    }

    public static string getTattoo()
    {
        return PlayerPrefs.GetString("Tattoo", "0");
    }

    public static void setGloves(string itemName)
    {
        PlayerPrefs.SetString("Gloves", itemName);
        PlayerPrefs.Save();
    }

    public static string getGloves()
    {
        return PlayerPrefs.GetString("Gloves", "1");
    }

    public static void setShorts(string itemName)
    {
        PlayerPrefs.SetString("Shorts", itemName);
        PlayerPrefs.Save();
    }

    public static string getShorts()
    {
        return PlayerPrefs.GetString("Shorts", "1");
    }

    /// <summary>
    /// These int keys are separate from the string keys used by setGloves and setSkin-style
    /// setters, so the selected number and the stored name can differ.
    /// </summary>
    public static int getSelectedGloves()
    {
        return PlayerPrefs.GetInt("gloves_",1);
    }

    public static void setSelectedGloves(int glovesNumber)
    {
        PlayerPrefs.SetInt("gloves_", glovesNumber);
        PlayerPrefs.Save();
    }

    public static int getSelectedBody()
    {
        return PlayerPrefs.GetInt("Body_", 1);
    }

    public static void setSelectedBody(int bodyNumber)
    {
        PlayerPrefs.SetInt("Body_", bodyNumber);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Writes the current static value without calling Save.
    /// </summary>
    public static void setSpeed()
    {
        PlayerPrefs.SetFloat("Speed",PLAYER_SPEED_VALUE);
    }

    /// <summary>
    /// With nothing saved, getSpeed sets PLAYER_SPEED_VALUE to 30, replacing the initializer of 70.
    /// Defence, attack and kick fall back to 30 in the same way.
    /// </summary>
    public static void getSpeed()
    {
        PLAYER_SPEED_VALUE = PlayerPrefs.GetFloat("Speed", 30.0f);
    }

    public static void setDefence()
    {
        PlayerPrefs.SetFloat("Defence", PLAYER_DEFENCE_VALUE);
    }

    public static void getDefence()
    {
        PLAYER_DEFENCE_VALUE = PlayerPrefs.GetFloat("Defence", 30.0f);
    }

    public static void setAttack()
    {
        PlayerPrefs.SetFloat("Attack", PLAYER_ATTACK_VALUE);
    }

    public static void getAttack()
    {
        PLAYER_ATTACK_VALUE = PlayerPrefs.GetFloat("Attack", 30.0f);
    }

    public static void setPass()
    {
    }

    public static void getPass()
    {
    }

    public static void setKick()
    {
        PlayerPrefs.SetFloat("Kick", PLAYER_KICK_VALUE);
    }

    public static void getKick()
    {
        PLAYER_KICK_VALUE = PlayerPrefs.GetFloat("Kick", 30.0f);
    }

    /// <summary>
    /// Loads every saved gym stat into the static fields. Call it before reading those fields, or
    /// they keep their initial values.
    /// </summary>
    public static void loadAllPlayerGymValues()
    {
        getSpeed();
        getDefence();
        getAttack();
        getPass();
        getKick();
    }

    /// <summary>
    /// Works with any key. Only a stored 1 counts as unlocked, and a missing key reads as locked.
    /// </summary>
    public static void unlockItem(string key)
    {
        PlayerPrefs.SetInt(key, 1);
        PlayerPrefs.Save();
    }

    public static bool isItemUnlocked(string key)
    {
        return PlayerPrefs.GetInt(key,0) == 1;
    }
	
	
	/// <summary>
	/// wcUnlock and isWC_Unlocked use an int rather than a bool, and the default is 0. The write is
	/// staged without Save.
	/// </summary>
	public static void wcUnlock(int unlock)
    {
		PlayerPrefs.SetInt("WorldCupUnlock",unlock);
	}
	
	public static int isWC_Unlocked()
    {
		return PlayerPrefs.GetInt("WorldCupUnlock",0);
	}

    public static void koUnlock(int unlock)
    {
        PlayerPrefs.SetInt("KO_Unlock", unlock);
    }

    public static int isKO_Unlocked()
    {
        return PlayerPrefs.GetInt("KO_Unlock", 0);
    }


    public static void saveMyLanguage(int myLanguage)
    {
        PlayerPrefs.SetInt("MyLanguage",myLanguage);
    }

    public static int loadMyLanguage()
    {
        return PlayerPrefs.GetInt("MyLanguage",0);
    }

    /// <summary>
    /// Resets the round lists and totals for a new match. currentRound, winStatus and winner are
    /// left untouched.
    /// </summary>
    public static void clearAllValues()
    {
        plRoundPoints.Clear();
        aiRoundPoints.Clear();
        totalPlayerPoints = 0;
        totalAIPoints = 0;
    }

    // Sound enabled or not
    public static bool isSoundOn()
    {
        // Sound is on by default, and only a stored value other than 1 turns it off. Nothing in
        // this class writes soundEnabled.
        return (1 == PlayerPrefs.GetInt("soundEnabled", 1));
    }

    public static bool shouldDisplayAds()
    {
        return PlayerPrefs.GetInt("ADS_KEY", 1) == 1;
    }

    public static void turnOffAds()
    {
        PlayerPrefs.SetInt("ADS_KEY",0);
        PlayerPrefs.Save();
    }
	
	/// <summary>
	/// Saves and loads the winning team name. Loading returns an empty string when nothing was
	/// stored.
	/// </summary>
	public static void wcSaveWinningTeam()
	{
        PlayerPrefs.SetString("WinningTeam", winningTeamName);
	}
	
	public static void wcLoadWinningTeam()
	{
        winningTeamName = PlayerPrefs.GetString("WinningTeam", string.Empty);
	}

    /// <summary>
    /// Each player profile string defaults to empty. Nothing in this class writes these keys.
    /// </summary>
    public static string getPlayerName()
    {
        return PlayerPrefs.GetString("playerName", string.Empty);
    }

    public static string getPlayerAge()
    {
        return PlayerPrefs.GetString("playerAge", string.Empty);
    }

    public static string getPlayerCountry()
    {
        return PlayerPrefs.GetString("playerCountry", string.Empty);
    }

    //.........LeaguaeTournament
	
	public static void leaguaeQuitAndResetStaticVariables()
	{
		// Clears league progress both in memory and in stored values, so neither the running
		// session nor a later load resumes the old league. The writes are staged without Save.
		leaguaePlayingTeams.Clear();
        leaguaeMatchNumber              = 0;
		leaguaeSave						= 0;
        PlayerPrefs.SetInt("leaguaeSave", 0);
        PlayerPrefs.SetInt("leaguaeMatchNumber", 0);
	}

    /// <summary>
    /// leaguaeUnlock and isLeaguae_Unlocked use the WorldCupUnlock key, the same one wcUnlock and
    /// isWC_Unlocked use, so all four share one stored value.
    /// </summary>
    public static void leaguaeUnlock(int unlock)
    {
        PlayerPrefs.SetInt("WorldCupUnlock", unlock);
    }

    public static int isLeaguae_Unlocked()
    {
        return PlayerPrefs.GetInt("WorldCupUnlock", 0);
    }

    public static int totalNumberOfMatchesPlayed()
    {
        return PlayerPrefs.GetInt("MatchesPlayed",0);
    }

    /// <summary>
    /// Reads, increments, writes, then saves. For example, a stored 4 becomes 5.
    /// </summary>
    public static void recordAMatchPlay()
    {
        int currentNumber = totalNumberOfMatchesPlayed();
        currentNumber++;
        PlayerPrefs.SetInt("MatchesPlayed", currentNumber);
        PlayerPrefs.Save();
    }

    public static int totalNumberOfMatchesWon()
    {
        return PlayerPrefs.GetInt("MatchesWon", 0);
    }

    /// <summary>
    /// The count is saved before it is read back, so the leaderboard receives the new total. With 9
    /// wins stored, 10 is written and 10 is submitted.
    /// </summary>
    public static void recordAMatchWon()
    {
        int currentNumber = totalNumberOfMatchesWon();
        currentNumber++;
        PlayerPrefs.SetInt("MatchesWon", currentNumber);
        PlayerPrefs.Save();
        ControllerScript.submitScoreToLeaderBoard(totalNumberOfMatchesWon(), "leaderboard_score");
    }

    /// <summary>
    /// Shirt and short choices are stored as numbers and default to 1.
    /// </summary>
    public static void savePlayerShirt(int playerShirt)
    {
        PlayerPrefs.SetInt("playerShirt", playerShirt);
        PlayerPrefs.Save();
    }

    public static int loadPlayerShirt()
    {
        return PlayerPrefs.GetInt("playerShirt", 1);
    }

    public static void savePlayerShort(int playerShort)
    {
        PlayerPrefs.SetInt("playerShort", playerShort);
        PlayerPrefs.Save();
    }

    public static int loadPlayerShort()
    {
        return PlayerPrefs.GetInt("playerShort", 1);
    }

}
