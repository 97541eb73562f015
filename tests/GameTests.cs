/*
 * Drives the game end to end through Scenes.Start and Program.Run, then checks the screen line
 * from Program.Screen, the static state of the player and foot scripts, and the lines the stubs
 * print to the console. The constructor resets the scores and the ad flag and sends console output
 * into a StringWriter, so each test sees only its own sounds, ads and logs. Start boots at the
 * menu before running its commands, while Play goes on in whatever scene is loaded without booting
 * again.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)] //the scripts keep scores and state in statics

/// <summary>
/// One test a job, through the scenes the example builds and the commands it reads, then the rules they rest on
/// </summary>
public class GameTests
{
	/// <summary>
	/// Console.SetOut in the constructor points at it, so Count and the asserts see everything
	/// printed since the test began.
	/// </summary>
	readonly StringWriter output = new StringWriter(); //sounds, ads and log lines

	public GameTests()
	{
		Foot1Script.ScoreP1 = 0;
		Foot2Script.ScoreP2 = 0;
		Advertisement.ready = true;
		Console.SetOut(output);
	}

	void Start(params string[] commands)
	{
		Scenes.Start();
		Play(commands);
	}

	int Count(string line)
	{
		// Splitting on the line gives one piece more than it has occurrences: two "jump 1" lines
		// make three pieces, so 2.
		return output.ToString().Split(line).Length - 1;
	}

	static void Play(params string[] commands)
	{
		foreach (var command in commands)
			Program.Run(command);
	}

	[Fact]
	public void HowShowsTheTutorialAndReturnUndoesIt()
	{
		Start("how");
		Assert.Contains("how-to text", Program.Screen());
		Assert.Contains("return text", Program.Screen());
		Assert.Contains("buttons: Exit Return |", Program.Screen());
		Play("return");
		var menu = Program.Screen();
		// The two spaces after "texts:" mean no text is shown.
		Assert.Contains("texts:  | buttons: Play How Exit |", menu);
		Play("return");
		Assert.Equal(menu, Program.Screen());
	}

	[Fact]
	public void PlayLoadsTheGame()
	{
		Start("play");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("P1Score \"0\", P2Score \"0\"", Program.Screen());
	}

	[Fact]
	public void ExitQuits()
	{
		Start("exit");
		Assert.True(Application.quit);
	}

	[Fact]
	public void AnAdShowsAtTheMenu()
	{
		Start();
		Assert.Contains("ad: ", output.ToString());
		Assert.DoesNotContain("error", output.ToString());
	}

	[Fact]
	public void AnAdNotReadyIsTriedAgainAfterASecond()
	{
		Advertisement.ready = false;
		// The test expects the ad to be tried again at about one second: nothing at 0.9 s, then
		// after 0.1 s more the ad shows or, still not ready, the error is logged.
		Start("wait 0.9");
		Advertisement.ready = true;
		Play("wait 0.1");
		Assert.Contains("ad: ", output.ToString());
		Advertisement.ready = false;
		Start("wait 0.9");
		Assert.DoesNotContain("error", output.ToString());
		Play("wait 0.1");
		Assert.Contains("error: Something wrong", output.ToString());
	}

	[Fact]
	public void ChangeToSceneLoadsThatLevel()
	{
		Start("scene 1");
		Assert.Equal(1, Application.loadedLevel);
		Play("scene 0");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PlayerOneJumpsOnWAndKicksTowardPlayerTwoOnS()
	{
		Start("play", "s");
		Assert.False(Scenes.p1.anim.GetBool("isKicking")); //no jump, no kick
		// Frame k comes at k / 60 s and reaches floor(5k / 6) steps: frames 1 to 6 reach 0, 1, 2,
		// 3, 4, 5, so one of them runs none; each W comes after 3 s of game time.
		for (var frame = 0; frame < 6; frame++) //one frame in six runs no fixed step: W on any frame jumps
		{
			Play("wait 3", "w");
			Assert.True(Scenes.p1.anim.GetBool("isJumping"));
		}
		Assert.True(Scenes.p1.rigidbody2d.velocity.y > 0f);
		Assert.True(Scenes.p1.kicking);
		Play("wait 0.1");
		var up = Scenes.p1.rigidbody2d.velocity.y;
		Play("w");
		Assert.True(Scenes.p1.rigidbody2d.velocity.y < up); //no second jump in the air
		Play("s");
		Assert.True(Scenes.p1.anim.GetBool("isKicking"));
		Assert.True(Scenes.p1.rigidbody2d.velocity.x > 0f);
		// Gravity takes only about 0.2 per fixed step (9.81 × 0.02), so a vertical speed more than
		// 5 below up over these two steps shows the kick pushed down.
		Assert.True(Scenes.p1.rigidbody2d.velocity.y < up - 5f);
		Assert.True(Scenes.p1.col2d.enabled);
	}

	[Fact]
	public void PlayerTwoJumpsOnEAndKicksTowardPlayerOneOnD()
	{
		Start("play", "d");
		Assert.False(Scenes.p2.anim.GetBool("isKicking"));
		for (var frame = 0; frame < 6; frame++)
		{
			Play("wait 3", "e");
			Assert.True(Scenes.p2.anim.GetBool("isJumping"));
		}
		Play("wait 0.1");
		var up = Scenes.p2.rigidbody2d.velocity.y;
		Play("e", "d");
		Assert.True(Scenes.p2.rigidbody2d.velocity.y < up - 5f); //no second jump in the air, and the kick pushes down
		Assert.True(Scenes.p2.anim.GetBool("isKicking"));
		Assert.True(Scenes.p2.rigidbody2d.velocity.x < 0f);
		Assert.True(Scenes.p2.col2d.enabled);
	}

	[Fact]
	public void PlayersFaceEachOtherAndOnceCrossedKickTheOtherWay()
	{
		Start("play");
		Assert.Equal(5f, Scenes.p1.transform.localScale.x);
		Assert.Equal(-5f, Scenes.p2.transform.localScale.x);
		// Player 1 is put at x = 5, beyond Player 2 at 3; the next frame is expected to turn both.
		Scenes.p1.transform.position = new Vector3(5f, 0f, 0f);
		Play("w");
		Assert.Equal(-5f, Scenes.p1.transform.localScale.x);
		Assert.Equal(5f, Scenes.p2.transform.localScale.x);
		Play("s", "a2", "b2");
		Assert.True(Scenes.p1.col2d.enabled);
		Assert.True(Scenes.p1.rigidbody2d.velocity.x < 0f);
		Assert.True(Scenes.p2.rigidbody2d.velocity.x > 0f);
	}

	[Fact]
	public void LeavingTheGroundTurnsTheFootOffAndLandingEndsTheJump()
	{
		// A wait of 0.02 is exactly one fixed step at the fixed delta time of 0.02.
		Start("play", "w", "e", "wait 0.02"); //a key's force moves the body at the next fixed step
		Assert.True(PlayerMovement.inAir);
		Assert.True(PlayerMovementTwo.inAir2);
		Assert.False(Scenes.p1.col2d.enabled);
		Assert.False(Scenes.p2.col2d.enabled);
		Play("s", "wait 3");
		Assert.False(PlayerMovement.inAir);
		Assert.False(PlayerMovementTwo.kicking2);
		Assert.False(Scenes.p1.kicking);
		Assert.False(Scenes.p1.anim.GetBool("isJumping"));
		Assert.False(Scenes.p1.anim.GetBool("isKicking"));
		Assert.Equal(0f, Scenes.p1.transform.position.y);
	}

	[Fact]
	public void TouchButtonsJumpAndKickWithTheirSounds()
	{
		Start("play", "a1", "a2");
		Assert.True(Scenes.p1.rigidbody2d.velocity.y > 0f);
		Assert.True(Scenes.p2.rigidbody2d.velocity.y > 0f);
		Play("b1", "b2");
		Assert.True(Scenes.p1.anim.GetBool("isKicking"));
		Assert.True(Scenes.p2.anim.GetBool("isKicking"));
		// The boot's ad line is dropped; "log: p2kick" comes before "sound: kick 2" because B2's
		// delegate runs p2.TouchKick before Kicksfx2.
		Assert.Equal("sound: jump 1,sound: jump 2,sound: kick 1,log: p2kick,sound: kick 2,",
			output.ToString().Replace(Environment.NewLine, ",").Replace("ad: a blank placeholder is shown,", ""));
		Assert.DoesNotContain("A1", Program.Screen());
	}

	[Fact]
	public void TouchButtonsAnswerOnlyAfterTheirCooldownAndAsThePlayerStands()
	{
		Start("play", "b1");
		Assert.DoesNotContain("kick 1", output.ToString()); //on the ground: no sound
		Assert.Contains("B1", Program.Screen());
		Play("a1", "wait 1");
		var up = Scenes.p1.rigidbody2d.velocity.y;
		Play("a1");
		Assert.Equal(1, Count("jump 1")); //A1 is off for 1.2 s
		// 0.2 s on top of the earlier 1 s reaches the 1.2 s, so this A1 plays its sound again.
		Play("wait 0.2", "a1");
		Assert.Equal(2, Count("jump 1"));
		Assert.True(Scenes.p1.rigidbody2d.velocity.y < up); //in the air TouchUp does not jump
	}

	[Fact]
	public void AFootOnTheHeadScoresOnceEachSixTenthsOfASecond()
	{
		Start("play", "hit1", "hit2");
		Assert.Equal(1, Foot1Script.ScoreP1);
		Assert.Equal(1, Foot2Script.ScoreP2);
		Assert.Contains("sound: slap 1" + Environment.NewLine + "log: Hit! P2 in the head!", output.ToString());
		Assert.Contains("sound: slap 2" + Environment.NewLine + "log: hiitt", output.ToString());
		// A hit 0.5 s after the first does not score; 0.1 s later, at 0.6 s, it does.
		Play("wait 0.5", "hit1");
		Assert.Equal(1, Foot1Script.ScoreP1);
		Play("wait 0.1", "hit1");
		Assert.Equal(2, Foot1Script.ScoreP1);
	}

	[Fact]
	public void ScoresShowAndTenWinsAndPausesHalfASecondLater()
	{
		Start("play", "hit2");
		Assert.Contains("P1Score \"0\", P2Score \"1\"", Program.Screen());
		// Setting the static score to 9 lets one hit reach 10.
		Foot1Script.ScoreP1 = 9;
		Play("hit1", "wait 0.4");
		Assert.Contains("P1Score \"WINNER\"", Program.Screen());
		Assert.Equal(1f, Time.timeScale);
		Play("wait 0.1");
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void YesStartsANewGameAndNoGoesToTheMenuOnlyAfterAWin()
	{
		// Before a win the Yes and No buttons are disabled, so their clicks do nothing and the
		// score of 1 stands.
		Start("play", "hit2", "yes", "no");
		Assert.Equal(1, Foot2Script.ScoreP2);
		Assert.DoesNotContain("Yes", Program.Screen());
		Foot2Script.ScoreP2 = 9;
		// The win pauses the game half a second after it, so part of the second wait runs at time
		// scale 0, one frame counted per step.
		Play("wait 0.6", "hit2", "wait 0.6");
		Assert.Contains("play-again text \"Play again?\", yes text \"Yes\", no text \"No\" | buttons: Yes No", Program.Screen());
		Play("yes");
		Assert.Contains("scene 1 | texts: P1Score \"0\", P2Score \"0\" | buttons: A1 B1 A2 B2", Program.Screen());
		Assert.Equal(1f, Time.timeScale);
		Foot1Script.ScoreP1 = 9;
		Play("hit1", "wait 0.6", "no");
		Assert.Equal(0, Application.loadedLevel);
		// No must reset both scores and the time scale as it goes to the menu.
		Assert.Equal(0, Foot1Script.ScoreP1 + Foot2Script.ScoreP2);
		Assert.Equal(1f, Time.timeScale);
	}
}
