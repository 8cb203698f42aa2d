/*
 * xUnit tests that drive the stickers room through the Game and Host helpers with clicks, drags
 * and waits, then check textures, render queues, the sound log, shown buttons and the loaded
 * level. NewSticker and DragTo are shared steps: one opens a menu and drops a sticker, the other
 * drags it to a screen point by pressing, moving and releasing. Later checks in each test rely on
 * the state left by earlier steps.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Room5Tests
{
	/// <summary>
	/// Clicks a menu button, then an icon, and waits one second. It returns the only live object
	/// tagged Sticker whose name equals the stickerName held by the Room5Stickers component on the
	/// main camera. Single fails the test if no object matches or more than one does.
	/// </summary>
	static GameObject NewSticker(string menu, string icon)
	{
		Game.Click(menu);
		Game.Click(icon);
		Host.Wait(1);
		return Host.Live().Single(g => g.tag == "Sticker" && g.name == Camera.main.GetComponent<Room5Stickers>().stickerName);
	}

	static void DragTo(GameObject sticker, float x, float y)
	{
		// The press starts on the sticker's own screen point so that the drag picks it up; the
		// move takes 0.2 seconds before the release.
		Vector2 from = Game.ScreenPoint(sticker);
		Host.Press(from.x, from.y);
		Host.Move(x, y, 0.2f);
		Host.Release();
	}

	[Fact]
	public void TheMenuBarSwitchesBackgroundsOpensAndClosesGridsAndReloads()
	{
		Game.Enter("stickers room");
		GameObject plane = Game.Find("Background");
		// Each click of the backgrounds button moves to the next texture and adds one switch
		// sound, so two clicks give "background 2" and a count of 2.
		Game.Click("<backgrounds>");
		Assert.Equal("background 1", plane.renderer.material.mainTexture.name);
		Game.Click("<backgrounds>");
		Assert.Equal("background 2", plane.renderer.material.mainTexture.name);
		Assert.Equal(2, Game.Count("[sound] switch"));
		// Each of the four menus opens a grid of RepeatButton items on its first click and closes
		// it on its second.
		foreach (string menu in new[] { "numbers", "food", "animals", "fish" })
		{
			Game.Click("<" + menu + ">");
			Assert.Contains(Host.Screen, i => i.kind == "RepeatButton");
			Game.Click("<" + menu + ">");
			Assert.DoesNotContain(Host.Screen, i => i.kind == "RepeatButton");
		}
		DragTo(NewSticker("<numbers>", "<number icon 0>"), 512, 300);
		// Reload removes the placed sticker by the next frame and plays a third switch sound.
		Game.Click("<reload>");
		Host.Frame();
		Assert.DoesNotContain(Host.Live(), g => g.tag == "Sticker");
		Assert.Equal(3, Game.Count("[sound] switch"));
	}

	[Fact]
	public void AStickerIconDropsItsStickerAndHidesTheMenuUntilItIsPlaced()
	{
		Game.Enter("stickers room");
		GameObject sticker = NewSticker("<numbers>", "<number icon 2>");
		// Icon index 2 yields the sticker "Number 3(Clone)", one higher than the index.
		Assert.StartsWith("Number 3(Clone)", sticker.name);
		Assert.Contains("[sound] create sticker", Host.Log);
		// While a new sticker is unplaced, both its icon and the menu button are hidden; placing
		// it brings the menu back.
		Assert.False(Game.Shows("<number icon 2>") || Game.Shows("<numbers>"));
		DragTo(sticker, 512, 300);
		Assert.True(Game.Shows("<numbers>"));
		// The first animal icon opens the full version prompt instead of dropping a sticker, so
		// the placed number stays the only sticker; a click at (1000, 560) closes the prompt.
		Game.Click("<animals>");
		Game.Click("<animal icon 0>");
		Host.Frame();
		Assert.True(Game.Shows("<full version>"));
		Assert.Single(Host.Live(), g => g.tag == "Sticker");
		Host.Click(1000, 560);
		Assert.False(Game.Shows("<full version>"));
	}

	[Fact]
	public void StickersArePlacedOnTheBoardRemovedElsewhereAndPlatesGoUnderCheeseUnderFood()
	{
		Game.Enter("stickers room");
		GameObject plate = NewSticker("<food>", "<food icon 0>");
		DragTo(plate, 512, 300);
		Assert.Equal(new Vector2(512, 300), Game.ScreenPoint(plate));
		Assert.Contains("[sound] click", Host.Log);
		Assert.Contains("[sound] touch", Host.Log);
		GameObject cheese = NewSticker("<food>", "<food icon 1>");
		DragTo(cheese, 512, 300);
		GameObject apple = NewSticker("<food>", "<food icon 2>");
		Vector2 from = Game.ScreenPoint(apple);
		Host.Press(from.x, from.y);
		// Dragging to (900, 40) hides the sticker, which is off the board there, and moving back
		// over the board shows it again.
		Host.Move(900, 40, 0.2f);
		Assert.False(apple.renderer.enabled);
		Host.Move(512, 300, 0.2f);
		Assert.True(apple.renderer.enabled);
		Host.Release();
		// Food icons 0, 1 and 2 are plate, cheese and apple, and each has a higher render queue
		// than the one before, so it draws on top.
		Assert.True(plate.renderer.material.renderQueue < cheese.renderer.material.renderQueue);
		Assert.True(cheese.renderer.material.renderQueue < apple.renderer.material.renderQueue);
		// Releasing off the board destroys the apple, so the Unity object tests false, and plays
		// the "chh" sound.
		DragTo(apple, 900, 40);
		Assert.False(apple);
		Assert.Contains("[sound] chh", Host.Log);
		// With the apple gone, a press at the shared spot picks up the cheese, the topmost sticker
		// left there.
		Host.Press(512, 300);
		Assert.StartsWith("Cheese", Camera.main.GetComponent<Room5Stickers>().stickerName);
		Host.Release();
	}

	[Fact]
	public void TheDoorButtonsGoToTheNeighbourRoomsAndFollowTheMenusDoorOption()
	{
		Game.Enter("stickers room");
		Game.Click("<food>");
		// Dropping a sticker with no door click leaves the level unchanged after 2.1 seconds.
		Game.Click("<food icon 2>");
		Host.Wait(2.1f);
		Assert.Equal("Room5Stickers", Host.Level);
		Game.Click("<door left>");
		Host.Wait(2.1f);
		Assert.Equal("Room4BuildingBlocks", Host.Level);
		Game.Enter("stickers room");
		Game.Click("<door right>");
		Host.Wait(2.1f);
		Assert.Equal("Room6WordRoom", Host.Level);
		// Entering the room from the Menu scene with doors on still hides both door buttons once
		// the instructions are dismissed. Choosing doors off afterwards sets doorOption to 1.
		Game.Start("Menu");
		Host.Wait(0.1f);
		Game.Click("<doors on>");
		Game.Click("<stickers room>");
		Host.Wait(2.6f);
		Game.Click("<instructions background>");
		Assert.False(Game.Shows("<door left>") || Game.Shows("<door right>"));
		Game.Click("Menu");
		Host.Wait(0.1f);
		Game.Click("<doors off>");
		Assert.Equal(1, UniversalScript.doorOption);
	}
}
