/*
 * Tests moving between the seven rooms by the icon bar and the plus and minus doors, and the menu
 * option that removes the doors. Levels, Icons and Instructions are indexed by the same room
 * number, so their orders must stay aligned. Door starts a move by clicking a tagged object.
 * Arrive then waits out the load, checks the level and the instruction label, and dismisses the
 * instructions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class NavigationTests
{
	static readonly string[] Levels = { "Room1Alphabet", "Room2Bowling", "Room3Tops", "Room4BuildingBlocks", "Room5Stickers", "Room6WordRoom", "Room7SwimmingPool" };
	static readonly string[] Icons = { "<alphabet room>", "<bowling room>", "<tops room>", "<blocks room>", "<stickers room>", "<word room>", "<pool room>" };
	static readonly string[] Instructions = { "Choose the Correct Letter", "Let's go BOWLING!!", "SPIN it Around!", "What can you BUILD?", "Pick a STICKER", "What does this SPELL?", "Pop a BUBBLE" };

	// The instructions are closed at the window's point nearest the door: the click closes them and opens no door.
	static void Arrive(int room, string door)
	{
		// 2.1 s covers the roughly two-second load that follows a door or icon click.
		Host.Wait(2.1f);
		Assert.Equal(Levels[room], Host.Level);
		Host.Frame();
		Assert.StartsWith(Instructions[room], Host.Screen.Single(i => i.kind == "Label").text);
		Rect window = Game.Gui("<instructions background>").rect;
		GameObject near = Host.Live().FirstOrDefault(g => g.tag == door);
		// Without a door of that tag, for example with the door option off, FirstOrDefault gives
		// null and the click falls back to the window's top-left corner.
		Vector2 at = near ? Game.ScreenPoint(near) : new Vector2(window.x, window.y);
		// Clamping keeps the click inside the instructions window. For example, a door at (1200,
		// 300) with a window spanning x 100–899 is clicked at (899, 300).
		Host.Click(Mathf.Clamp(at.x, window.x, window.x + window.width - 1), Mathf.Clamp(at.y, window.y, window.y + window.height - 1));
		// The click must only close the instructions and must not start another load.
		Assert.False(Game.Shows("<instructions background>") || Game.Shows("<loading>"));
	}

	static void Door(string tag) { Game.Click(Host.Live().First(g => g.tag == tag)); }

	[Fact]
	public void TheIconBarGoesToEveryRoomAndMenuBackToOneKeptMusicPlayer()
	{
		// Starting in the pool room makes the first icon click, alphabet, a real move.
		Game.Enter("pool room");
		for (int room = 0; room < 7; room++)
		{
			// Clearing the log ties the door-open check to this click alone.
			Host.Log.Clear();
			Game.Click(Icons[room]);
			Assert.Contains("[sound] door open", Host.Log);
			Assert.True(Game.Shows("<loading>"));
			Arrive(room, "DoorMinus");
		}
		Game.Click("Menu");
		Host.Wait(0.1f);
		Assert.Equal("Menu", Host.Level);
		Assert.Single(Host.Live(), g => g.name == "Game Music(Clone)");
		Assert.True(Game.Shows("<alphabet room>") && Game.Shows("Main Volume"));
		// After returning to the menu, no "Menu" button remains in the top bar at y 0.
		Assert.DoesNotContain(Host.Screen, i => i.rect.y == 0 && i.text == "Menu");
	}

	[Fact]
	public void ThePlusDoorGoesToTheNextRoomAndASecondClickWhileLoadingDoesNothing()
	{
		Game.Enter("alphabet room");
		for (int room = 1; room < 7; room++)
		{
			for (int click = 0; click < 2; click++)
				if (Host.Level == "Room5Stickers") Game.Click("<door right>");
				else Door("DoorPlus");
			Arrive(room, "DoorPlus");
		}
	}

	[Fact]
	public void ThePlusDoorOfTheLastRoomWrapsToTheFirst()
	{
		Game.Enter("pool room");
		Door("DoorPlus");
		Arrive(0, "DoorPlus");
	}

	[Fact]
	public void TheMinusDoorGoesToThePreviousRoomAndFromTheFirstWrapsToTheLast()
	{
		Game.Enter("alphabet room");
		Door("DoorMinus");
		// Minus from room 0 wraps to 6, and the next minus goes to 5.
		Arrive(6, "DoorMinus");
		Door("DoorMinus");
		Arrive(5, "DoorMinus");
	}

	[Fact]
	public void WithTheDoorOptionOffTheRoomsHaveNoDoorsAndOnAgainTheyAreBack()
	{
		Game.Start("Menu");
		Host.Wait(0.1f);
		// As MenuTests shows, this click turns the door option off (doorOption 0).
		Game.Click("<doors on>");
		Game.Click("<tops room>");
		Host.Wait(2.2f);
		Assert.DoesNotContain(Host.Live(), g => g.tag == "DoorPlus" || g.tag == "DoorMinus");
		// Closing the instructions clears the way for the next icon click.
		Game.Click("<instructions background>");
		Game.Click("<word room>");
		Host.Wait(2.2f);
		Assert.DoesNotContain(Host.Live(), g => g.tag == "DoorPlus" || g.tag == "DoorMinus");
		Game.Click("<instructions background>");
		Game.Click("Menu");
		Host.Wait(0.1f);
		Game.Click("<doors off>");
		Game.Click("<tops room>");
		Host.Wait(2.2f);
		Assert.Contains(Host.Live(), g => g.tag == "DoorPlus");
		Assert.Contains(Host.Live(), g => g.tag == "DoorMinus");
	}
}
