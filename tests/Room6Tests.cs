/*
 * xUnit tests for the word room: the word object's spot and letters, the click celebration and
 * reload cycle, and the boxes, fan and hydrant. Spelled holds, for each word, the names of the
 * boxes that must show letters and which letters they show. Letters reads the same pairs back from
 * the live scene so that the two can be compared.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Room6Tests
{
	/// <summary>
	/// Cat puts C, a and t on boxes 8 to 10. Basketball uses boxes 7 to 12 and 16 to 19, leaving 13
	/// to 15 without letters.
	/// </summary>
	static readonly Dictionary<string, string[]> Spelled = new Dictionary<string, string[]> {
		{ "Basketball(Clone)", new[] { "box7 B", "box8 a", "box9 s", "box10 k", "box11 e", "box12 t", "box16 B", "box17 a", "box18 l", "box19 l" } },
		{ "Tree(Clone)", new[] { "box8 T", "box9 r", "box10 e", "box11 e" } },
		{ "Cat(Clone)", new[] { "box8 C", "box9 a", "box10 t" } } };

	static GameObject Word() { return Host.Live().Single(g => g.tag == "WordRoomAnswer"); }

	static string[] Letters()
	{
		// A material name of one character marks a box showing a letter; each result reads as
		// "box9 a".
		return Host.Live().Where(g => g.tag == "Box" && g.renderer.sharedMaterial.name.Length == 1)
			.Select(g => g.name + " " + g.renderer.sharedMaterial.name).ToArray();
	}

	[Fact]
	public void AWordStandsInTheRoomAndItsLettersAreOnTheRowOfBoxes()
	{
		Game.Enter("word room");
		GameObject word = Word();
		Assert.Equal(new Vector3(-1.4f, -0.7f, 3.4f), word.transform.position);
		// Exactly twenty boxes, box1 to box20, must be live, in that order.
		Assert.Equal(Enumerable.Range(1, 20).Select(i => "box" + i), Host.Live().Where(g => g.tag == "Box").Select(g => g.name));
		Assert.Equal(Spelled[word.name], Letters());
	}

	[Fact]
	public void ClickingTheWordCelebratesGrowsAndSpinsItAndReloadBringsTheNextOfThreeWords()
	{
		Game.Enter("word room");
		List<string> words = new List<string>();
		// Four rounds over three words: three distinct names and a fourth that repeats the first
		// show that the words cycle.
		for (int round = 0; round < 4; round++)
		{
			GameObject word = Word();
			words.Add(word.name);
			Vector3 scale = word.transform.localScale;
			Host.Log.Clear();
			Game.Click(word);
			Assert.True(Game.Find("Box Burst(Clone)"));
			Assert.All(Camera.main.GetComponent<Room6WordRoom>().partFireworks1, f => Assert.True(f.particleEmitter.emit));
			Assert.Contains("[sound] fireworks", Host.Log);
			Host.Wait(1.5f);
			// After 1.5 seconds the word has grown to between 1.5 and 2.2 times its size and
			// reload is still hidden. By 3.1 seconds it is 2.5 times its size, to two decimals,
			// and it keeps turning.
			Assert.InRange(word.transform.localScale.x, scale.x * 1.5f, scale.x * 2.2f);
			Assert.False(Game.Shows("<reload>"));
			Host.Wait(1.6f);
			Assert.Equal(scale.x * 2.5f, word.transform.localScale.x, 2);
			Quaternion turned = word.transform.rotation;
			Host.Wait(0.5f);
			Assert.NotEqual(turned, word.transform.rotation);
			// Reload destroys the word and the fireworks audio and stops every fireworks emitter.
			// The next word's letters must match its Spelled entry.
			Game.Click("<reload>");
			Host.Wait(0.1f);
			Assert.False(word);
			Assert.False(Game.Find("Fireworks Audio"));
			Assert.All(Camera.main.GetComponent<Room6WordRoom>().partFireworks1, f => Assert.False(f.particleEmitter.emit));
			Assert.Equal(Spelled[Word().name], Letters());
		}
		Assert.Equal(3, words.Distinct().Count());
		Assert.Equal(words[0], words[3]);
	}

	[Fact]
	public void BoxesArePushedUnderTheMouseAndTheFanAndHydrantToggle()
	{
		Game.Enter("word room");
		GameObject box = Game.Find("box3");
		Host.Log.Clear();
		Vector2 at = Game.ScreenPoint(box);
		// A zero-length move onto box3 must push it forward faster than 5 units per second along z
		// and play the touch sound.
		Host.Move(at.x, at.y, 0);
		Assert.True(box.rigidbody.velocity.z > 5);
		Assert.Contains("[sound] touch", Host.Log);
		Room6WordRoom room = Camera.main.GetComponent<Room6WordRoom>();
		// The fan toggles: the first click starts the blade animation and sets the particle force
		// to (2, 0, 0), the second stops the animation.
		Game.Click(Game.Find("Fan"));
		Assert.True(room.aniFanBlade.isPlaying);
		Assert.Equal(new Vector3(2, 0, 0), room.particleBox.force);
		Assert.Contains("[sound] click", Host.Log);
		Game.Click(Game.Find("Fan"));
		Assert.False(room.aniFanBlade.isPlaying);
		Assert.Equal(Vector3.zero, room.partHydrant.force);
		GameObject hydrant = Game.Find("Fire Hydrant");
		Game.Click(hydrant);
		Assert.True(room.partHydrant.particleEmitter.emit);
		Assert.Equal("FireHydrantGreen", hydrant.renderer.material.mainTexture.name);
		Assert.Contains("[sound] hydrant", Host.Log);
		// The 0.3 second wait separates the two hydrant clicks, which turn the water on with the
		// green texture and then off with the red one.
		Host.Wait(0.3f);
		Game.Click(hydrant);
		Assert.False(room.partHydrant.particleEmitter.emit);
		Assert.Equal("FireHydrantRed", hydrant.renderer.material.mainTexture.name);
	}
}
