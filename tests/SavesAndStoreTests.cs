using System.Collections.Generic;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>GameConstants' saves across a restart of the game, and the in-app purchases from MenuScene.</summary>
public class SavesAndStoreTests : Play
{
	static void Restart()
	{
		Engine.Reset();
	}

	[Fact]
	public void CoinsUnlocksItemsAndAdsAreSavedAcrossARestart()
	{
		// A fresh prefs file gives the defaults: 500 coins and ads shown.
		Assert.Equal(500, GameConstants.getCoins());
		Assert.True(GameConstants.shouldDisplayAds());
		GameConstants.updateCoins(750);
		GameConstants.unlockKnockout();
		GameConstants.unlockItem("Stadium_2");
		GameConstants.setHair("Hair_3");
		GameConstants.turnOffAds();
		Restart();
		Assert.Equal(750, GameConstants.getCoins());
		Assert.True(GameConstants.isKnockoutUnlocked());
		Assert.True(GameConstants.isItemUnlocked("Stadium_2"));
		Assert.False(GameConstants.isItemUnlocked("Stadium_3"));
		Assert.Equal("Hair_3", GameConstants.getHair());
		// The skin was never set, so its default reads back.
		Assert.Equal("1", GameConstants.getSkin());
		Assert.False(GameConstants.shouldDisplayAds());
		Assert.False(GameConstants.shoudDisplayAds());
	}

	[Fact]
	public void GymValuesLoadTheirDefaultsAndLiveUntilASave()
	{
		GameConstants.loadAllPlayerGymValues();
		Assert.Equal(30f, GameConstants.PLAYER_SPEED_VALUE);
		Assert.Equal(30f, GameConstants.PLAYER_KICK_VALUE);
		GameConstants.PLAYER_SPEED_VALUE = 80f;
		GameConstants.setSpeed();
		Restart();
		GameConstants.getSpeed();
		// The test expects setSpeed alone to be lost at the restart, and the 80 to survive only
		// after recordAMatchPlay.
		Assert.Equal(30f, GameConstants.PLAYER_SPEED_VALUE);
		GameConstants.PLAYER_SPEED_VALUE = 80f;
		GameConstants.setSpeed();
		GameConstants.recordAMatchPlay();
		Restart();
		GameConstants.getSpeed();
		Assert.Equal(80f, GameConstants.PLAYER_SPEED_VALUE);
	}

	[Fact]
	public void SuddenDeathAndLeagueStartOver()
	{
		GameConstants.suddenDeathMatchNumber = 4;
		GameConstants.saveSuddenDeathTournament();
		GameConstants.koUnlock(1);
		GameConstants.SuddenDeathQuitAndResetStaticVariables();
		GameConstants.LoadSuddenDeathTournament();
		Assert.Equal(1, GameConstants.suddenDeathMatchNumber);
		Assert.Equal(0, GameConstants.isKO_Unlocked());
		// After the quit and reload, the tournament is back at match 1 with KO locked again.
		Assert.Equal(1, PlayerPrefs.GetInt("isSuddenMatchWinner"));

		GameConstants.leaguaeUnlock(1);
		Assert.Equal(1, GameConstants.isWC_Unlocked());
		GameConstants.leaguaePlayingTeams.Add("Team");
		GameConstants.leaguaeMatchNumber = 5;
		GameConstants.leaguaeQuitAndResetStaticVariables();
		Assert.Empty(GameConstants.leaguaePlayingTeams);
		// The -1 fallback would show if the key were missing; 0 means the quit wrote it as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("leaguaeMatchNumber", -1));
	}

	[Fact]
	public void MatchesWonAreReportedToTheLeaderboard()
	{
		GameConstants.recordAMatchWon();
		GameConstants.recordAMatchWon();
		Assert.Equal(2, GameConstants.totalNumberOfMatchesWon());
		// ReportedScores is read at index 1, the second report, which carries the total of 2.
		Assert.Equal(new KeyValuePair<string, long>("leaderboard_score", 2), Social.ReportedScores[1]);
	}

	[Fact]
	public void UnpaidPurchasesAndRestoresChangeNothingAndNoTapAnswersForTheStore()
	{
		Open("MenuScene");
		Do("buy INAPPKEY_500COINS");
		Do("buy INAPPKEY_REMOVEADS");
		Do("restore");
		// With the store answering unpaid, neither buys nor restore change anything, and the
		// host's tap throws ArgumentException rather than calling these success handlers.
		Assert.Throws<System.ArgumentException>(() => Do("tap IOS_StoreKitManager InAppSuccessfull " + Constants.INAPPKEY_500COINS));
		Assert.Throws<System.ArgumentException>(() => Do("tap SettingsMenu adRemovalInappSuccessfull"));
		Assert.Equal(500f, ControllerScript.getCoins());
		Assert.True(ControllerScript.shouldDisplayAds());
	}

	[Fact]
	public void PaidPurchasesAddTheCoinsAndTurnTheAdsOff()
	{
		Open("MenuScene");
		StoreKitPlugin.AnswerPaid(true);
		try
		{
			IOS_StoreKitManagerScript.PurchaseItem(Constants.INAPPKEY_100COINS);
			IOS_StoreKitManagerScript.PurchaseItem(Constants.INAPPKEY_10000COINS);
			// 500 + 100 + 10000 = 10600.
			Assert.Equal(10600f, ControllerScript.getCoins());
			Assert.True(ControllerScript.shouldDisplayAds());
			IOS_StoreKitManagerScript.PurchaseItem(Constants.INAPPKEY_REMOVEADS);
			Assert.False(ControllerScript.shouldDisplayAds());
			Assert.Equal(10600f, ControllerScript.getCoins());
		}
		finally
		{
			// The native library is loaded once per process and keeps its answer, so it is set
			// back to unpaid even when an assertion fails.
			StoreKitPlugin.AnswerPaid(false);
		}
	}

	[Fact]
	public void APaidRestoreTurnsTheAdsOff()
	{
		Open("MenuScene");
		StoreKitPlugin.AnswerPaid(true);
		try
		{
			IOS_StoreKitManagerScript.RestoreProducts();
			Assert.False(ControllerScript.shouldDisplayAds());
		}
		finally
		{
			StoreKitPlugin.AnswerPaid(false);
		}
	}
}
