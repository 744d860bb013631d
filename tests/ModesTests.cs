/*
 * Plays scene Modes, where GamePlayManager runs the game mode named by Open's third argument and
 * Ball.cs reports what the ball touched. Targets scans every engine object on each call, so counts
 * and sprites reflect the targets standing at that moment.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>GamePlayManager's modes with Ball.cs (scene Modes).</summary>
public class ModesTests : Play
{
	static GamePlayManager Manager { get { return GamePlayManager.instance; } }

	static InstantiateTarget1000[] Targets()
	{
		// Objects without the component are dropped; the order is the engine's, so position checks
		// sort first.
		return Engine.Objects.Select(go => go.GetComponent<InstantiateTarget1000>()).Where(t => t != null).ToArray();
	}

	[Fact]
	public void ATargetHitRewardsAndIsReported2sLaterWithBallAndCameraReset()
	{
		Open("Modes", 2);
		Kick();
		Wait(2);
		Do("collide Ball Target_1500");
		Wait(1.9f);
		// 1.9 s after the touch the reward label already shows 1500 while the score is still 0; by
		// 2.1 s it is credited and ball and camera are back.
		Assert.Equal("1500", Text("RewardPoints"));
		Assert.Equal(0, Manager.score);
		Wait(0.2f);
		Assert.Equal(1500, Manager.score);
		Assert.Equal(new Vector3(0, 3.5f, 10), Camera.main.transform.position);
		Assert.Equal(new Vector3(0, 0.11f, 14), Ball.transform.position);
		Assert.Equal(Vector3.zero, Ball.GetComponent<Rigidbody>().velocity);
		Assert.False(Ball.GetComponent<hitOther>().enabled);
	}

	[Fact]
	public void TheStadiumIsNoShotEnd()
	{
		Open("Modes", 2);
		Hit("Stadium");
		Assert.Equal(4, Manager.hitsRemaining);
		// Kicks stay at 4 and the ball keeps its velocity: touching the stadium does not end the
		// shot.
		Assert.NotEqual(Vector3.zero, Ball.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void LevelsGoOnWithCoinsAndTheLastLevelUnlocksTheNextEpisode()
	{
		Open("Modes", 1);
		Hit("Target_1000");
		// One target completes level 1: the next level starts at once with score and kicks reset
		// and 4 coins added to the 500.
		Assert.Equal(2, ControllerScript.CURRENT_PLAYING_LEVEL);
		Assert.Equal(2, ControllerScript.getMaximumUnlockLevel());
		Assert.Equal(504f, ControllerScript.getCoins());
		Assert.Equal(0, Manager.score);
		Assert.Equal(4, Manager.hitsRemaining);
		Hit("Wall");
		Assert.Equal(3, Manager.hitsRemaining);

		Open("Modes", 12);
		Hit("Target_1000");
		Hit("Target_1000");
		// Level 12 takes two targets and finishes the episode: episode 2 unlocks, the unlocked
		// level goes back to 1 and the summary opens.
		Assert.Equal(2, ControllerScript.getMaximumUnlockEpisode());
		Assert.Equal(1, ControllerScript.getMaximumUnlockLevel());
		Assert.True(Menu("SummaryMenu"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void RoundsHaveThreeTargetsAndEveryFourthTheSpecialOne()
	{
		Open("Modes", 1, Constants.GAME_MODE_AGAINST_CLOCK);
		Assert.Equal(3, Targets().Length);
		Assert.Equal(new[] { 1, 2, 3 }, Targets().Select(t => t.position).OrderBy(p => p));
		for (int round = 2; round <= 5; round++)
		{
			Hit("Target_1000");
			Assert.Equal(3, Targets().Length);
			// After each hit a new round of three targets stands; the special one appears only in
			// round 4, after the third hit.
			Assert.Equal(round == 4, Targets().Any(t => t.sprite == 4));
		}
		// Four hits of 1000 each give 4000.
		Assert.Equal(4000, Manager.score);
	}

	[Fact]
	public void AgainstTheClockMissesCostNothingAndTheClockEndsTheGame()
	{
		Open("Modes", 1, Constants.GAME_MODE_AGAINST_CLOCK);
		Assert.False(GameObject.Find("KicksGroup"));
		Hit("Wall");
		// The miss keeps all 5 kicks and only returns the ball to its spot; 60 s of clock then end
		// the game.
		Assert.Equal(5, Manager.hitsRemaining);
		Assert.Equal(new Vector3(0, 0.11f, 14), Ball.transform.position);
		Wait(60);
		Assert.True(Menu("SummaryMenu"));
		Assert.False(GameObject.FindGameObjectWithTag("HUD"));
	}

	[Fact]
	public void KnockoutEndsAtTheFirstMiss()
	{
		Open("Modes", 1, Constants.GAME_MODE_KNOCK_OUT);
		Assert.Equal("K.O.", Text("TimerOrModeID"));
		Hit("Target_1000");
		Assert.Equal(1000, Manager.score);
		Assert.False(Menu("SummaryMenu"));
		Hit("Wall");
		Assert.True(Menu("SummaryMenu"));
	}

	[Fact]
	public void EasyCoinsMissesCostKicksAndTheSpecialTargetHasItsOwnLook()
	{
		Open("Modes", 1, Constants.GAME_MODE_EASY_COINS);
		Assert.Equal("Get Coins", Text("TimerOrModeID"));
		for (int round = 2; round <= 4; round++)
			Hit("Target_1000");
		Assert.Equal("3000", Text("LevelNumber"));
		Assert.Contains(Targets(), t => t.sprite == 5);
		for (int kick = 0; kick < 4; kick++)
			Hit("Wall");
		// Four misses leave 1 kick, so easy coins starts with 5; the fifth miss ends it.
		Assert.Equal(1, Manager.hitsRemaining);
		Assert.Equal("1", Text("TimerOrModeID"));
		Assert.False(Menu("SummaryMenu"));
		Hit("Wall");
		Assert.True(Menu("SummaryMenu"));
	}

	[Fact]
	public void TheSecondFinishAsksForARatingInstead()
	{
		// Play's constructor sets this back to 0 before each test, so setting it here affects only
		// this test.
		ControllerScript.numberOfTimesGameFinish = 1;
		Open("Modes", 1, Constants.GAME_MODE_KNOCK_OUT);
		Hit("Wall");
		Assert.True(Menu("RateUsMenu"));
		Assert.False(Menu("SummaryMenu"));
	}
}
