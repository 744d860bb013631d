/*
 * Tests the kicking swipe and the HUD buttons in scene GamePlay through the host's swipe and tap
 * commands; Body looks up the ball's Rigidbody on each use.
 */
using UnityEngine;
using Xunit;

/// <summary>The swipe that kicks (Launcher, hitOther) and the HUD's buttons, in scene GamePlay.</summary>
public class SwipeAndHudTests : Play
{
	static Rigidbody Body { get { return Ball.GetComponent<Rigidbody>(); } }

	[Fact]
	public void ASwipeKicks0_4sLaterWithTheAngleAndPowerOfTheSwipe()
	{
		Open("GamePlay", 1);
		Begin();
		// 300 px right and 800 px up: atan(300 / 800) = 20.6 degrees; fast enough for the capped power
		// 5 * 15 * 0.5 = 37.5.
		Do("swipe 540 200 840 1000 0.3");
		Assert.True(GameObject.Find("Kicker").GetComponent<Animation>().isPlaying);
		// Right after the swipe only the kicker's animation runs; the ball has no velocity yet.
		Assert.Equal(Vector3.zero, Body.velocity);
		// Another swipe while the kick waits does not kick again.
		Do("swipe 540 200 840 1000 0.1");
		Wait(0.45f);
		// 0.45 s passes the 0.4 s wait before the kick; each velocity part is checked to two
		// decimals.
		Assert.Equal(20.56f, Body.velocity.x, 2);
		Assert.Equal(36.5f, Body.velocity.y, 2);
		Assert.Equal(300f, Body.velocity.z, 2);
		Assert.True(Ball.GetComponent<hitOther>().enabled);
	}

	[Fact]
	public void ASwipeShorterThanASeventhOfTheScreenDoesNotKick()
	{
		Open("GamePlay", 1);
		Begin();
		// A swipe 140 px long is too short: nothing moves and the ball keeps its BallDisable tag.
		Do("swipe 540 200 540 340 0.3");
		Wait(1);
		Assert.Equal(Vector3.zero, Body.velocity);
		Assert.False(GameObject.Find("Kicker").GetComponent<Animation>().isPlaying);
		Assert.Equal("BallDisable", Ball.tag);
	}

	[Fact]
	public void ASidewaysSwipeBendsTheShot()
	{
		Open("GamePlay", 1);
		Begin();
		// A swipe too short to kick leaves no points behind.
		Do("swipe 900 200 900 300 0.3");
		// Its middle point lies 100 px left of its first one: Launcher.calculateAddForce gives -(27 / 108) * 100.
		Do("swipe 540 200 340 1000 0.2");
		// 0.5 s covers the wait before the kick, by which time the bending force is on.
		Wait(0.5f);
		Assert.True(Ball.GetComponent<ConstantForce>().enabled);
		Assert.Equal(-25f, Ball.GetComponent<ConstantForce>().force.x);
	}

	[Fact]
	public void TheDescriptionPausesUntilPlayAndPauseOpensItsMenu()
	{
		Open("GamePlay", 1);
		Wait(2);
		// After the 2 s description, time stands still until Play is tapped; pausing stops it
		// again.
		Assert.Equal(0f, Time.timeScale);
		Do("tap HUDManager StartGameplay");
		Assert.Equal(1f, Time.timeScale);
		Do("tap HUDManager pauseButtonClicked");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Menu("PauseMenu"));
	}

	[Fact]
	public void RestartReplaysTheLevelAndNextLevelGoesOn()
	{
		Open("GamePlay", 1);
		Begin();
		Goal(0f, 0.5f);
		Goal(0f, 0.5f);
		Do("tap HUDManager Restart");
		Wait(0.1f);
		// Restart reloads level 1 after its two-goal completion, and NextLevel then brings up
		// level 2's description.
		Assert.Equal(1, ControllerScript.CURRENT_PLAYING_LEVEL);
		Assert.Equal("1", Text("DescriptionLevel"));
		Begin();
		Goal(0f, 0.5f);
		Goal(0f, 0.5f);
		Do("tap HUDManager NextLevel");
		Wait(0.1f);
		Assert.Equal("2", Text("DescriptionLevel"));
		Assert.Equal("Targets to Hit", Text("GoalsToMake"));
		// Play's constructor set this counter to 0, so one step was counted across the restart and
		// next level.
		Assert.Equal(1, ControllerScript.userConstantlyPlayedLevel);
	}

	[Fact]
	public void HomeGoesToTheMenuAndTheMusicPlaysOn()
	{
		Open("GamePlay", 1);
		BackgroundMusicController music = BackgroundMusicController.instance;
		Do("tap HUDManager HomeButton");
		Wait(0.1f);
		Assert.True(GameObject.Find("IOS_StoreKitManager"));
		Assert.False(GameObject.Find("Ball"));
		Assert.Same(music, BackgroundMusicController.instance);
		// The music object is carried into MenuScene: the same instance, the only one in the
		// engine, still playing.
		Assert.Single(StandIn.Engine.Objects, go => go.GetComponent<BackgroundMusicController>() != null);
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void TheMusicStaysSilentWithSoundOff()
	{
		// The setting is saved before Open so the music script can read it as the menu loads.
		PlayerPrefs.SetInt("soundEnabled", 0);
		PlayerPrefs.Save();
		Open("MenuScene");
		Assert.False(BackgroundMusicController.instance.GetComponent<AudioSource>().isPlaying);
	}
}
