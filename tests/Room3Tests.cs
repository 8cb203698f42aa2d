/*
 * Tests the tops room. AtTop presses Reset up to three times, one frame apart, until the named top
 * stands, and returns it. The tops cycle Spinning Top, Baseball Stuff, Basketball, so three resets
 * reach any of them. Bar reads the width of the "<bar>" GUI item as the speed gauge.
 * TopScript.complete is static and shared across tops, and reload must clear it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Room3Tests
{
	// Into the tops room, then Reset until the named top stands (the tops come in turn).
	static GameObject AtTop(string top)
	{
		Game.Enter("tops room");
		for (int i = 0; i < 3 && !Game.Find(top + "(Clone)"); i++) { Game.Click("Reset"); Host.Frame(); }
		Assert.True(Game.Find(top + "(Clone)"));
		Host.Log.Clear();
		return Game.Find(top + "(Clone)");
	}

	static float Bar() { return Game.Gui("<bar>").rect.width; }

	// Moves the mouse quickly to and fro across the screen until the top completes.
	static void SpinToTheEnd()
	{
		// Zero-duration moves swing the mouse between x 1000 and 10. The 800-move cap keeps the
		// loop from running forever if the top never completes.
		for (int i = 0; i < 800 && !TopScript.complete; i++) Host.Move(i % 2 == 0 ? 1000 : 10, 400, 0);
	}

	[Fact]
	public void MovingTheMouseQuicklySpinsTheTopUpAndStillItSlowsDown()
	{
		GameObject top = AtTop("Spinning Top");
		Assert.Equal(-0.5f, top.transform.position.x);
		Assert.Equal(-5f, top.transform.position.z);
		AudioSource spin = Game.Find("Spin Audio").audio;
		Assert.True(spin.isPlaying && spin.loop && spin.clip.name == "spin");
		// Before any spin the loop sound plays at pitch 0 and the gauge is under 5 wide.
		Assert.Equal(0, spin.pitch);
		Assert.True(Bar() < 5);
		// Two one-second sweeps across the screen push the gauge past 100 and the pitch past 0.5.
		Host.Move(1000, 400, 1);
		Host.Move(10, 400, 1);
		float fast = Bar();
		Assert.True(fast > 100);
		Assert.True(spin.pitch > 0.5f);
		Assert.True(top.GetComponent<TopScript>().bubbles.enableEmission);
		Host.Wait(3);
		// Three idle seconds shrink the gauge by at least 20 but do not stop the top.
		Assert.InRange(Bar(), 1, fast - 20);
		Assert.NotEqual(Quaternion.identity, top.transform.rotation);
	}

	[Fact]
	public void PastSpeedFortyNineTheTopExplodesInBubblesGrowsAndOffersTheNextTop()
	{
		GameObject top = AtTop("Spinning Top");
		Vector3 scale = top.transform.localScale;
		SpinToTheEnd();
		Assert.True(TopScript.complete);
		Assert.True(top.GetComponent<TopScript>().bubbleExplosion.enableEmission);
		Assert.Contains("[sound] explosion", Host.Log);
		// Reload stays hidden while the top is exploding and growing.
		Assert.False(Game.Shows("<reload>"));
		Host.Wait(4.2f);
		Assert.True(Game.Count("[sound] boom") > 5);
		// The finished top ends at 1.7 times its scale.
		Assert.Equal(scale.x * 1.7f, top.transform.localScale.x, 3);
		Game.Click("<reload>");
		Host.Frame();
		Assert.False(top);
		Assert.True(Game.Find("Baseball Stuff(Clone)"));
		// Reload swaps in the next top, Baseball Stuff, and clears the shared flag.
		Assert.False(TopScript.complete);
	}

	[Fact]
	public void TheBaseballTopPitchesBallsThatTheBatHitsAndOnCompletingTheBatDropsAndGrows()
	{
		AtTop("Baseball Stuff");
		while (Game.Count("[sound] launch") == 0) Host.Frame();
		Host.Wait(0.2f);
		GameObject ball = Host.Live().Last(g => g.name == "Baseball(Clone)");
		Assert.Contains(Host.Log, l => l.StartsWith("[sound] bat hit"));
		Assert.True(ball.rigidbody.velocity.x > 14);
		Host.Wait(1.6f);
		// Three launches in total by 1.8 s after the first.
		Assert.Equal(3, Game.Count("[sound] launch"));
		Host.Wait(3.3f);
		Assert.False(ball);
		GameObject bat = Game.Find("Bat");
		Vector3 scale = bat.transform.localScale;
		SpinToTheEnd();
		Host.Wait(1.1f);
		// On completion the bat drops to the floor (y 0 to 0.5), grows 1.8 times and is detached
		// from its parent.
		Assert.InRange(bat.transform.position.y, 0, 0.5f);
		Assert.Equal(scale.x * 1.8f, bat.transform.localScale.x, 3);
		Assert.Null(bat.transform.parent);
		int launched = Game.Count("[sound] launch");
		Host.Wait(2);
		// Once complete, pitching stops.
		Assert.Equal(launched, Game.Count("[sound] launch"));
		Game.Click("Reset");
		Host.Frame();
		Assert.False(bat);
	}

	[Fact]
	public void TheBasketballBouncesOffTheWallsAndOnCompletingThrowsEveryTopUp()
	{
		GameObject ball = AtTop("Basketball");
		int bounces = 0;
		for (int i = 0; i < 500; i++)
		{
			float falling = ball.rigidbody.velocity.y;
			Host.Frame();
			// A bounce is a frame where the ball goes from falling to rising faster than 10.
			if (falling < 0 && ball.rigidbody.velocity.y > 10) bounces++;
		}
		Assert.True(bounces >= 2);
		SpinToTheEnd();
		Assert.True(TopScript.complete);
		// On completion the basketball is thrown up.
		Assert.True(ball.rigidbody.velocity.y > 10);
	}

	[Fact]
	public void TheHydrantIsPushedAndTurnsItsWaterOnGreenAndOffRed()
	{
		AtTop("Spinning Top");
		GameObject hydrant = Game.Find("Fire Hydrant");
		ParticleEmitter water = Game.Find("Hydrant Water").GetComponent<ParticleEmitter>();
		Game.Click(hydrant);
		Assert.Contains("[sound] hydrant", Host.Log);
		Assert.True(water.emit);
		Assert.Equal("FireHydrantGreen", hydrant.renderer.material.mainTexture.name);
		// The same hydrant is pushed out to z 4.4 or more.
		Assert.True(Game.Find("Fire Hydrant") == hydrant && hydrant.transform.position.z >= 4.4f);
		Host.Wait(0.2f);
		Game.Click(hydrant);
		Assert.False(water.emit);
		Assert.Equal("FireHydrantRed", hydrant.renderer.material.mainTexture.name);
	}

	[Fact]
	public void TheShadowTurnsWithTheTop()
	{
		Game.Enter("tops room");
		Transform shadow = Game.Find("Shadow").transform;
		Quaternion before = shadow.rotation;
		Host.Move(1000, 400, 1);
		Assert.NotEqual(before, shadow.rotation);
		Quaternion spun = shadow.rotation;
		Host.Wait(3);
		Assert.NotEqual(spun, shadow.rotation);
	}

	[Fact]
	public void BubblesAreOffWhenSlowFlowSizedBySpeedAndExplodePastFortyNine()
	{
		TopScript top = AtTop("Spinning Top").GetComponent<TopScript>();
		// Bubbles is called directly with a speed. At 2 both emitters are off. At 20 the flow runs
		// at size 0.3. At 49.5 only the explosion runs and the top completes.
		top.Bubbles(2);
		Assert.False(top.bubbles.enableEmission || top.bubbleExplosion.enableEmission);
		top.Bubbles(20);
		Assert.True(top.bubbles.enableEmission && !top.bubbleExplosion.enableEmission);
		Assert.Equal(0.3f, top.bubbles.startSize, 3);
		top.Bubbles(49.5f);
		Assert.True(!top.bubbles.enableEmission && top.bubbleExplosion.enableEmission);
		Assert.True(TopScript.complete);
	}
}
