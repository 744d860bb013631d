/*
 * Exercises the match scripts: one fact starts scene Match through the host's own Main with team
 * names as arguments, the others through Open. Most set InGameState_Script's fields on the main
 * camera directly to put the match into a state. State looks the component up on each use, so it
 * belongs to the scene open at that moment.
 */
using UnityEngine;
using Xunit;

/// <summary>The match scripts in scene Match, and BallGamePlay on the ball of scene GamePlay.</summary>
public class MatchTests : Play
{
	static InGameState_Script State { get { return Camera.main.GetComponent<InGameState_Script>(); } }

	[Fact]
	public void TheLabelsShowScoreClockAndTeams()
	{
		// Main gets an empty standard input, so it finds no commands to read there.
		System.Console.SetIn(new System.IO.StringReader(""));
		Host.Program.Main(new[] { "Match", "Lions", "Eagles" });
		State.score_local = 2;
		Wait(125.5f);
		Assert.Equal("2 - 0", Text("Score"));
		// 125.5 s is 2 min 5.5 s: the clock shows 02:05 and gameTime counts the 2 whole minutes.
		Assert.Equal("02:05", Text("Clock"));
		Assert.Equal(2, InGameState_Script.gameTime);
		Assert.Equal("Lions", Text("Team1Name"));
		Assert.Equal("Eagles", Text("Team2Name"));
	}

	[Fact]
	public void ThePauseButtonOpensItsMenuOnlyWhileTimeRuns()
	{
		Open("Match");
		Time.timeScale = 0;
		Do("tap PauseButton OnClick");
		// With time stopped the tap opens nothing.
		Assert.False(Menu("PauseMenu"));
		Time.timeScale = 1;
		Do("tap PauseButton OnClick");
		Assert.True(Menu("PauseMenu"));
	}

	[Fact]
	public void TheCameraFollowsTheBallAndSnapsBehindTheThrowerAtCorners()
	{
		Open("Match");
		Do("move Ball 10 0 30");
		Wait(1 / 30f);
		// Each frame closes 5% of the gap to 8 behind and 3 above the ball.
		Assert.Equal(0.5f, Camera.main.transform.position.x, 4);
		Wait(10);
		Vector3 behind = Camera.main.transform.position;
		Assert.True(Vector3.Distance(new Vector3(10f, 3f, 22f), behind) < 0.01f);

		GameObject thrower = new GameObject("Thrower");
		thrower.transform.position = new Vector3(20, 0, 30);
		State.state = InGameState_Script.InGameState.CORNER_DOING;
		Wait(0.1f);
		// A corner with no thrower chosen leaves the camera where it was.
		Assert.Equal(behind, Camera.main.transform.position);
		State.candidateToThrowIn = thrower;
		Wait(0.1f);
		// Once a thrower stands at (20, 0, 30), the camera jumps within 0.1 s to 15 behind and 3
		// above it instead of easing in.
		Assert.Equal(new Vector3(20, 3, 15), Camera.main.transform.position);
	}

	[Fact]
	public void AKeeperLeavingItsAreaGoesBackAndRests()
	{
		Open("Match");
		GameObject keeper = GameObject.Find("GoalKeeper");
		Do("move GoalKeeper 6 0 48");
		Do("exit Area GoalKeeper");
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.GO_ORIGIN, keeper.GetComponent<GoalKeeper_Script>().state);
		Wait(0.5f);
		Assert.NotEqual(new Vector3(6, 0, 48), keeper.transform.position);
		Wait(1.5f);
		Assert.Equal(new Vector3(0, 0, 50), keeper.transform.position);
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.RESTING, keeper.GetComponent<GoalKeeper_Script>().state);
		Do("exit Area Ball");
		// Only the keeper leaving the area sends it home; the ball leaving it does not wake a
		// resting keeper.
		Assert.Equal(GoalKeeper_Script.GoalKeeper_State.RESTING, keeper.GetComponent<GoalKeeper_Script>().state);
	}

	[Fact]
	public void TheShieldShowsTheSavedTeamAndTheBallTakesTheBonus()
	{
		// The team is saved before Open, so the scene reads it while loading and picks sprite
		// Shield_ plus the team name.
		PlayerPrefs.SetString("LocalTeam", "Lions");
		PlayerPrefs.Save();
		Open("Match");
		Assert.Equal("Shield_Lions", GameObject.Find("Shield").GetComponent<SpriteRenderer>().sprite.name);
		Do("collide Bonus Post");
		Wait(0.1f);
		Assert.True(GameObject.Find("Bonus"));
		Do("collide Bonus Ball");
		Wait(0.1f);
		Assert.False(GameObject.Find("Bonus"));
	}

	[Fact]
	public void BallGamePlayThrowsBendsAndResetsTheBall()
	{
		Open("GamePlay", 1);
		// BallGamePlay is added by hand and given 0.1 s of frames before its methods are called.
		BallGamePlay play = GameObject.Find("RayCastEmmiter").AddComponent<BallGamePlay>();
		Wait(0.1f);
		Rigidbody body = Ball.GetComponent<Rigidbody>();
		play.throwBall();
		Assert.Equal(140f, body.velocity.magnitude, 2);
		Assert.True(body.useGravity);

		// Three swipe points give calculateAddForce something to use; ResetBallPosition must then
		// clear them.
		play.storePoints.AddRange(new[] { new Vector3(700, 0, 0), new Vector3(500, 100, 0), new Vector3(600, 200, 0) });
		play.calculateAddForce();
		Ball.transform.position = new Vector3(3, 1, 20);
		Ball.tag = "BallMove";
		play.ResetBallPosition();
		Assert.Equal(new Vector3(0, 0.11f, 14), Ball.transform.position);
		Assert.Equal(Vector3.zero, body.velocity);
		Assert.Equal("BallDisable", Ball.tag);
		Assert.Empty(play.storePoints);
	}
}
