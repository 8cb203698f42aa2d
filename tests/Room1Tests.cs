/*
 * Tests the alphabet room. Each round shows three letters on hinges and one answer letter. The
 * right choice is the letter whose name equals the answer's name in upper case. Letters() and
 * Answer() read live objects by tag, so they must be called again after a new set appears. Score
 * is read from the Room1Alphabet component on the main camera.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Room1Tests
{
	static GameObject[] Letters() { return Host.Live().Where(g => g.tag == "Letter").ToArray(); }
	static GameObject Answer() { return Host.Live().First(g => g.tag == "CorrectLetter"); }

	[Fact]
	public void ARoomIconOpensTheDoorShowsLoadingAndTheRoomWaitsBehindItsInstructions()
	{
		Game.Start("Menu");
		Host.Wait(0.1f);
		Game.Click("<alphabet room>");
		Assert.Equal(1, Game.Count("[sound] door open"));
		Assert.True(Game.Shows("<loading>"));
		Assert.False(Game.Shows("Main Volume"));
		// The level is still the menu at 1.9 s and is the alphabet room by 2.1 s, so the load
		// happens between those times.
		Host.Wait(1.9f);
		Assert.Equal("Menu", Host.Level);
		Host.Wait(0.2f);
		Assert.Equal("Room1Alphabet", Host.Level);
		// The kept music object is moved to the camera's position.
		Assert.Equal(Camera.main.transform.position, Game.Find("Game Music(Clone)").transform.position);
		Assert.True(Game.Shows("Instructions"));
		Assert.StartsWith("Choose the Correct Letter", Host.Screen.Single(i => i.kind == "Label").text);
		Game.Click(Letters()[0]);
		// The first click only dismisses the instructions and scores nothing.
		Assert.Equal(0, Camera.main.GetComponent<Room1Alphabet>().score);
		Assert.False(Game.Shows("Instructions"));
		string[] bar = { "<alphabet room>", "<bowling room>", "<tops room>", "<blocks room>", "<stickers room>", "<word room>", "<pool room>", "Menu" };
		// The top bar holds eight items at y 0, in room order and then Menu.
		Assert.Equal(bar, Host.Screen.Where(i => i.rect.y == 0).Select(i => i.text));
	}

	[Fact]
	public void TheRightUpperCaseLetterScoresCelebratesAndBringsANewSet()
	{
		Game.Enter("alphabet room");
		GameObject[] letters = Letters();
		Assert.Equal(3, letters.Length);
		GameObject[] spots = Camera.main.GetComponent<Room1Alphabet>().letterPosition;
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(spots[i].transform.position, letters[i].transform.position);
			// Each letter's object name matches its material name, which is what ties a letter to
			// its picture.
			Assert.Equal(letters[i].name, letters[i].renderer.sharedMaterial.name);
		}
		GameObject answer = Answer();
		Assert.Equal(answer.name, answer.renderer.sharedMaterial.name);
		// Only x is fixed for the answer's spot.
		Assert.Equal(spots[3].transform.position.x, answer.transform.position.x);
		GameObject right = letters.Single(l => l.name == answer.name.ToUpper());
		Host.Log.Clear();
		Game.Click(right);
		// 0.4 s is enough for the score, sounds and effects.
		Host.Wait(0.4f);
		Assert.Equal(1, Camera.main.GetComponent<Room1Alphabet>().score);
		Assert.Contains("[sound] " + right.name, Host.Log);
		Assert.Contains(Host.Live(), g => g.name == "Stars(Clone)" || g.name == "Confetti(Clone)");
		Assert.Contains("[sound] boom", Host.Log);
		Assert.Contains("[sound] cheer", Host.Log);
		Assert.Contains(Host.Log, l => l.StartsWith("[sound] correct"));
		Host.Wait(3.4f);
		// 3.4 s later every old letter and the old answer are destroyed.
		Assert.All(letters, l => Assert.False(l));
		Assert.False(answer);
		bool flagged = false;
		// Frames are stepped until a new answer appears. flagged records whether
		// PlayRoomScript.answerLetter was true on any of those frames, and one frame later it must
		// be false again.
		while (!Host.Live().Any(g => g.tag == "CorrectLetter")) { Host.Frame(); flagged |= PlayRoomScript.answerLetter; }
		Host.Frame();
		Assert.True(flagged);
		Assert.False(PlayRoomScript.answerLetter);
		Assert.Equal(3, Letters().Length);
		// The new letters hang on hinges, but the answer does not.
		Assert.All(Letters(), l => Assert.True(l.GetComponent<HingeJoint>()));
		Assert.False(Answer().GetComponent<HingeJoint>());
	}

	[Fact]
	public void AWrongLetterIsSaidAndMarkedButLeavesTheScoreAndTheSet()
	{
		Game.Enter("alphabet room");
		GameObject[] letters = Letters();
		GameObject wrong = letters.First(l => l.name != Answer().name.ToUpper());
		Host.Log.Clear();
		Game.Click(wrong);
		Assert.Contains("[sound] " + wrong.name, Host.Log);
		Assert.Contains(Host.Log, l => l.StartsWith("[sound] incorrect"));
		Assert.True(Game.Find("Puff(Clone)"));
		// After 4 s the wrong pick has neither scored nor replaced the set.
		Host.Wait(4);
		Assert.Equal(0, Camera.main.GetComponent<Room1Alphabet>().score);
		Assert.All(letters, l => Assert.True(l));
	}

	[Fact]
	public void TheAnswerJumpsBoxesSpinAwayAndTheHydrantPopsEveryBox()
	{
		Game.Enter("alphabet room");
		// The 3 s wait lets the set settle before the answer is clicked.
		Host.Wait(3);
		GameObject answer = Answer();
		Host.Log.Clear();
		Game.Click(answer);
		// Clicking the answer makes it jump and says its upper-case name.
		Assert.True(answer.rigidbody.velocity.y > 1);
		Assert.Contains("[sound] " + answer.name.ToUpper(), Host.Log);
		GameObject box = Game.Find("Box");
		Game.Click(box);
		Assert.True(box.rigidbody.velocity.z > 1 && box.rigidbody.angularVelocity.magnitude > 0);
		Assert.Contains("[sound] box touch", Host.Log);
		Assert.True(Game.Find("Box Sparkles(Clone)"));
		Game.Click(Game.Find("Fire Hydrant"));
		Assert.Contains("[sound] hydrant", Host.Log);
		Assert.True(Game.Find("Hydrant Spray(Clone)"));
		// The hydrant throws every other box upward, so the box already clicked is left out.
		Assert.All(Host.Live().Where(g => g.tag == "Box" && g != box), b => Assert.True(b.rigidbody.velocity.y > 1));
	}
}
