/*
 * xUnit tests for the pool room: letter bubbles being made, a bubble popping and being removed,
 * and the hydrant toggle. Bubbles finds them by name alone, so every check depends on that naming.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Room7Tests
{
	/// <summary>
	/// A bubble is a live object whose name is an uppercase letter followed by a digit, such as
	/// "A1".
	/// </summary>
	static GameObject[] Bubbles() { return Host.Live().Where(g => g.name.Length > 1 && char.IsUpper(g.name[0]) && char.IsDigit(g.name[1])).ToArray(); }

	[Fact]
	public void UpToSixLetterBubblesComeOutGrowAndFloatOffOneAfterAnother()
	{
		Game.Enter("pool room");
		Vector3 spot = Camera.main.GetComponent<Room7SwimmingPool>().bubblePos[0].transform.position;
		// Over 600 frames at most six bubbles exist, and at most one is tagged Incomplete at a
		// time, so they grow one after another.
		for (int i = 0; i < 600; i++)
		{
			Host.Frame();
			Assert.True(Bubbles().Length <= 6);
			Assert.True(Bubbles().Count(b => b.tag == "Incomplete") <= 1);
		}
		GameObject[] bubbles = Bubbles();
		Assert.Equal(6, bubbles.Length);
		Assert.All(bubbles, b => Assert.Matches("^[A-Z][0-9]+$", b.name));
		// After that all six are full-grown, at a scale of 2.5 or more and tagged Complete, and
		// have moved off the first spawn spot.
		Assert.All(bubbles, b => Assert.True(b.transform.localScale.x >= 2.5f && b.tag == "Complete"));
		Assert.All(bubbles, b => Assert.NotEqual(spot, b.transform.position));
		Assert.True(Game.Count("[sound] create bubble") >= 6);
	}

	[Fact]
	public void APoppedBubbleSaysItsLetterGlidesAsideAndTheNextClickRemovesIt()
	{
		Game.Enter("pool room");
		Host.Wait(2);
		GameObject bubble = Bubbles().First(b => b.tag == "Complete");
		string letter = bubble.name.Substring(0, 1);
		Host.Log.Clear();
		// A click plays a pop sound and the bubble's letter and hides the bubble. After 1.3
		// seconds it rests at the second spot, where it turns but stays in place.
		Game.Click(bubble);
		Assert.Contains(Host.Log, l => l.StartsWith("[sound] pop"));
		Assert.Contains("[sound] " + letter, Host.Log);
		Assert.False(bubble.renderer.enabled);
		Host.Wait(1.3f);
		Vector3 aside = Camera.main.GetComponent<Room7SwimmingPool>().bubblePos[1].transform.position;
		Assert.Equal(aside, bubble.transform.position);
		Quaternion turned = bubble.transform.rotation;
		Host.Wait(0.5f);
		Assert.Equal(aside, bubble.transform.position);
		Assert.NotEqual(turned, bubble.transform.rotation);
		Host.Log.Clear();
		// A click at (900, 100) plays "boing" and the letter again and destroys the bubble; six
		// seconds later there are six bubbles again.
		Host.Click(900, 100);
		Assert.Contains("[sound] boing", Host.Log);
		Assert.Contains("[sound] " + letter, Host.Log);
		Assert.False(bubble);
		Host.Wait(6);
		Assert.Equal(6, Bubbles().Length);
	}

	[Fact]
	public void TheHydrantIsPushedAndTurnsItsWaterOnGreenAndOffRed()
	{
		Game.Enter("pool room");
		GameObject hydrant = Game.Find("Fire Hydrant");
		ParticleEmitter water = Game.Find("Hydrant Water").GetComponent<ParticleEmitter>();
		Game.Click(hydrant);
		Assert.True(water.emit);
		Assert.Equal("FireHydrantGreen", hydrant.renderer.material.mainTexture.name);
		Assert.Contains("[sound] hydrant", Host.Log);
		Host.Wait(0.3f);
		Game.Click(hydrant);
		Assert.False(water.emit);
		Assert.Equal("FireHydrantRed", hydrant.renderer.material.mainTexture.name);
	}
}
