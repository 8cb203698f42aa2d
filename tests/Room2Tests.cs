/*
 * Tests the bowling room. AtWall presses Reset up to three times, 0.6 s apart, until the named
 * wall stands, then clears the log so sound counts cover only the test's own actions. The walls
 * cycle ABC, Pin, PLAY, so three resets reach any of them. Room2Bowling's static counters are read
 * directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Room2Tests
{
	// Into the bowling room, then Reset until the named wall stands (the walls come in turn).
	static void AtWall(string wall)
	{
		Game.Enter("bowling room");
		for (int i = 0; i < 3 && !Game.Find(wall + "(Clone)"); i++) { Game.Click("Reset"); Host.Wait(0.6f); }
		Assert.True(Game.Find(wall + "(Clone)"));
		Host.Log.Clear();
	}

	static GameObject[] Balls() { return Host.Live().Where(g => g.name == "bowling ball").ToArray(); }

	[Fact]
	public void AClickedBallRollsDownTheLaneAndEachPinItTouchesCountsOnce()
	{
		AtWall("Pin Wall");
		Game.Click(Balls()[0]);
		Assert.Equal(1, Room2Bowling.ballsRolled);
		// A clicked ball starts at exactly 17 along z.
		Assert.Equal(17, Balls()[0].rigidbody.velocity.z);
		Assert.Contains("[sound] roll", Host.Log);
		Host.Wait(1);
		// Each of the 10 pins counts once and logs one "pin". The group sound "pins" and the
		// explosion happen once.
		Assert.Equal(10, Room2Bowling.pinsHit);
		Assert.Equal(10, Game.Count("[sound] pin"));
		Assert.Equal(1, Game.Count("[sound] pins"));
		Assert.Single(Host.Live(), g => g.name == "Pin Explosion(Clone)");
	}

	[Fact]
	public void AllTenPinsWithTheFirstBallIsAStrikeAndItsButtonBringsTheNextWall()
	{
		AtWall("Pin Wall");
		Game.Click(Balls()[0]);
		Host.Wait(2.5f);
		Assert.True(Game.Shows("STRIKE!!"));
		// A strike gives three big explosions.
		Assert.Equal(3, Host.Live().Count(g => g.name == "Big Explosion(Clone)"));
		Game.Click("STRIKE!!");
		Host.Frame();
		// The strike button removes the pin wall and its explosions and raises the PLAY wall.
		Assert.False(Game.Find("Pin Wall(Clone)"));
		Assert.False(Game.Find("Big Explosion(Clone)"));
		Assert.True(Game.Find("PLAY Wall(Clone)"));
		Assert.False(Game.Shows("STRIKE!!"));
	}

	[Fact]
	public void TenPinsWithTheSecondBallIsASpare()
	{
		AtWall("Pin Wall");
		Game.Click(Balls()[0]);
		Host.Wait(0.1f);
		Game.Click(Balls()[1]);
		// The second ball goes 0.1 s after the first, and both count as rolled.
		Assert.Equal(2, Room2Bowling.ballsRolled);
		Host.Wait(1);
		Assert.True(Game.Shows("SPARE!!"));
		Assert.False(Game.Shows("STRIKE!!"));
	}

	[Fact]
	public void EveryLetterBoxHitShowsExcellent()
	{
		AtWall("PLAY Wall");
		Game.Click(Balls()[0]);
		Host.Wait(1);
		// The PLAY wall has four letter boxes, and a ball that hits all four shows Excellent.
		Assert.Equal(4, Room2Bowling.totalBlocks);
		Assert.Equal(4, Room2Bowling.blocksHit);
		Assert.True(Game.Shows("Excellent!\n RESET"));
		Assert.True(Game.Find("Big Explosion(Clone)"));
	}

	[Fact]
	public void FifteenSecondsWithoutAnOutcomeIsTimesUpAndResetGoesThroughThreeWalls()
	{
		AtWall("PLAY Wall");
		Host.Wait(13.8f);
		Assert.False(Game.Shows("Times Up\n RESET"));
		Host.Wait(1);
		// The Times Up message first appears between 13.8 s and 14.8 s after AtWall returns.
		Assert.True(Game.Shows("Times Up\n RESET"));
		string[] seen = new string[4];
		for (int i = 0; i < 4; i++)
		{
			Game.Click(i == 0 ? "Times Up\n RESET" : "Reset");
			Host.Wait(0.1f);
			seen[i] = Host.Live().Single(g => g.tag == "PrefWall" && g.name.Contains("Wall")).name;
		}
		// Starting from PLAY, four resets give ABC, Pin, PLAY and ABC again.
		Assert.Equal(new[] { "ABC Wall(Clone)", "Pin Wall(Clone)", "PLAY Wall(Clone)", "ABC Wall(Clone)" }, seen);
	}

	[Fact]
	public void LetterBoxesShowTheirLettersAndAClickPushesOneBackCountingOnceAfterARoll()
	{
		AtWall("PLAY Wall");
		Assert.Equal(new[] { "P", "L", "A", "Y" }, Host.Live().Where(g => g.tag == "Rm2LetterBox").Select(g => g.renderer.sharedMaterial.name));
		GameObject p = Game.Find("P box");
		Game.Click(p);
		// A clicked box is pushed back hard, faster than 50 in z.
		Assert.True(p.rigidbody.velocity.z > 50);
		Assert.Contains("[sound] box touch", Host.Log);
		Assert.True(Game.Find("Box Sparkles(Clone)"));
		Host.Wait(1);
		// Pushing a box by click before any roll counts no hit.
		Assert.Equal(0, Room2Bowling.blocksHit);
		GameObject l = Game.Find("L box");
		Game.Click(Balls()[0]);
		Host.Wait(0.2f);
		Game.Click(l);
		Host.Wait(1);
		// After a roll, with L also clicked, three boxes are counted.
		Assert.Equal(3, Room2Bowling.blocksHit);
	}

	[Fact]
	public void ABallInTheReturnTriggerGlidesBackAndIsSentOffAgain()
	{
		AtWall("Pin Wall");
		GameObject ball = Balls()[0];
		Game.Click(ball);
		Host.Wait(0.8f);
		Vector3 end = ball.transform.position;
		Host.Wait(2);
		// The ball rests at its end point for 2 s.
		Assert.Equal(end.z, ball.transform.position.z);
		Host.Wait(1.2f);
		// Over the next 1.2 s it glides back but has not yet reached z 0.5.
		Assert.InRange(ball.transform.position.z, 0.5f, end.z - 1);
		Host.Wait(1.2f);
		Assert.Equal(-10, ball.rigidbody.velocity.z);
		// Then it is sent off toward −z at exactly 10, from x about 6.1.
		Assert.Equal(6.1f, ball.transform.position.x, 1);
		Host.Wait(1.5f);
		Assert.True(ball.rigidbody.velocity.magnitude < 1.5f);
		// About 1.5 s later it has nearly stopped, behind z −1.
		Assert.True(ball.transform.position.z < -1);
	}
}
