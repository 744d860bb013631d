/*
 * Drives scene GamePlay through Play's helpers: Open loads a level, Begin passes its description,
 * and Goal, Hit and Kick feed the host a swipe, a move and a trigger or collision, with Wait
 * running scaled time between them. Each fact then reads GameManager's fields, ControllerScript's
 * saves or a label's text. Kicks come only after Begin, since time stands still during the
 * description.
 */
using UnityEngine;
using Xunit;

/// <summary>GameManager's level play in scene GamePlay: level 1 makes 2 goals in 4 kicks, level 2 hits
/// 2 targets in 4 kicks, level 3 makes 2 goals in 30 s.</summary>
public class LevelPlayTests : Play
{
	[Fact]
	public void GoalsScoreByAreaAndTheLastCompletesTheLevelWhoseNextStartsWithAllItsKicks()
	{
		Open("GamePlay", 1);
		Begin();
		Goal(-3f, 2f);
		// The upper left corner, at (-3, 2), is worth 100 by itself, and one goal of two shows as
		// "1 / 2".
		Assert.Equal(100, GameManager.instance.score);
		Assert.Equal("1 / 2", Text("Score"));
		Assert.Equal("time Arcade", GameObject.Find("TimeSprite").GetComponent<UISprite>().spriteName);
		Goal(0f, 0.5f);
		Assert.Equal("170", Text("CompleteScore"));
		Assert.Equal(3, ControllerScript.getLevelStars(1));
		Assert.Equal(2, ControllerScript.getMaximumUnlockLevel());
		Assert.Equal(500f, ControllerScript.getCoins());
		Assert.Equal("1", Text("CompleteLevel"));
		Do("tap HUDManager NextLevel");
		Begin();
		// levelsArray is read at index 2 for level 2, so its index is the level number; the new
		// level starts with that entry's full count of kicks.
		Assert.Equal(LevelInstatination.levelsArray[2].remainingHits, GameManager.instance.hitsRemaining);
		Assert.Equal(LevelInstatination.levelsArray[2].remainingHits.ToString(), Text("TimerOrModeID"));
	}

	[Theory]
	[InlineData(3f, 2f, 100)]
	[InlineData(-3f, 0.5f, 50)]
	[InlineData(3f, 0.5f, 50)]
	[InlineData(0f, 2f, 20)]
	public void EachPartOfTheGoalMouthHasItsPoints(float x, float y, int points)
	{
		Open("GamePlay", 1);
		Begin();
		Goal(x, y);
		Assert.Equal(points, GameManager.instance.score);
	}

	[Fact]
	public void TheNetAfterAGoalIsNoMiss()
	{
		Open("GamePlay", 1);
		Begin();
		Kick();
		Do("enter Goal Ball");
		Do("collide Ball Net");
		Wait(2.2f);
		// The kick that scored leaves the count at 4 even though the ball then touched the net,
		// while a wall touch takes a kick.
		Assert.Equal(4, GameManager.instance.hitsRemaining);
		Assert.Equal(1, GameManager.instance.Goals);
	}

	[Fact]
	public void TargetHitsScoreAndTheLastTargetCompletesTheLevel()
	{
		Open("GamePlay", 2);
		Begin();
		Hit("Target_1500");
		Assert.Equal(1500, GameManager.instance.score);
		Assert.Equal("1 / 2", Text("Score"));
		// A target hit, like a goal, costs no kick.
		Assert.Equal(4, GameManager.instance.hitsRemaining);
		Hit("Target_1000");
		Assert.Equal(3, ControllerScript.getMaximumUnlockLevel());
		Assert.Equal(510f, ControllerScript.getCoins());
		// The next level loaded while this one still stands: its score was paid out once already.
		GameManager.instance.InstantiateLevel(3);
		Assert.Equal(510f, ControllerScript.getCoins());
	}

	[Fact]
	public void AMissCostsAKickAndTheLastKickOpensTheSummary()
	{
		Open("GamePlay", 1);
		Begin();
		Hit("Wall");
		Assert.Equal("3", Text("TimerOrModeID"));
		Hit("Wall");
		Hit("Wall");
		// Three misses leave one kick, so the summary must not be open yet; the fourth empties the
		// count.
		Assert.False(Menu("SummaryMenu"));
		Hit("Wall");
		Assert.True(Menu("SummaryMenu"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void AMissOnATargetLevelCostsAKickToo()
	{
		Open("GamePlay", 2);
		Begin();
		Hit("Wall");
		Assert.Equal(3, GameManager.instance.hitsRemaining);
		Assert.Equal(0, GameManager.instance.score);
	}

	[Fact]
	public void TheExplosiveTargetEndsTheRound()
	{
		Open("GamePlay", 2);
		Begin();
		Hit("Target_0");
		Assert.True(Menu("SummaryMenu"));
		// Assert.True on a GameObject uses Unity's conversion to bool, true when Find returned a
		// live object.
		Assert.True(GameObject.Find("Explosion(Clone)"));
	}

	[Fact]
	public void ATimedLevelCountsDownAndOpensTheSummaryAtZero()
	{
		Open("GamePlay", 3);
		Begin();
		Wait(10);
		// The 30 s clock starts at the Play tap, so 10 s later it reads 20, and 31 s in all take
		// it past zero.
		Assert.Equal("20", Text("TimerOrModeID"));
		Assert.False(Menu("SummaryMenu"));
		Wait(21);
		Assert.True(Menu("SummaryMenu"));
		Assert.False(GameObject.FindGameObjectWithTag("HUD"));
		Assert.Equal(0f, Time.timeScale);
	}

	[Theory]
	[InlineData(0f, 3)]
	[InlineData(12f, 2)]
	public void ATimedLevelsStarsFollowTheTimeLeft(float late, int stars)
	{
		Open("GamePlay", 3);
		Begin();
		Wait(10);
		Goal(3f, 2f);
		Wait(late);
		Goal(0f, 0.5f);
		// Each Goal takes about 2.7 s, so the second goal enters at about 13.2 s of the 30 with
		// late 0 and about 25.2 s with late 12; only the later one loses a star.
		Assert.Equal(stars, ControllerScript.getLevelStars(3));
	}

	[Fact]
	public void TheBallKickerAndCameraAreBackForTheNextKick()
	{
		Open("GamePlay", 1);
		Begin();
		Vector3 camera = Camera.main.transform.position;
		Kick();
		Wait(2);
		Assert.NotEqual(camera, Camera.main.transform.position);
		Do("collide Ball Wall");
		Wait(2.2f);
		Assert.Equal(new Vector3(0, 0.11f, 14), Ball.transform.position);
		Assert.Equal(Vector3.zero, Ball.GetComponent<Rigidbody>().velocity);
		Assert.Equal(camera, Camera.main.transform.position);
		Assert.Equal("BallDisable", Ball.tag);
		Assert.False(Ball.GetComponent<hitOther>().enabled);
		Assert.False(Ball.GetComponent<ConstantForce>().enabled);
	}
}
