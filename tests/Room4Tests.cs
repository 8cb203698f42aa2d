/*
 * Tests the building-blocks room. At turns a world point into a GUI point for the Host helpers.
 * NewBlock clicks an icon and waits 1.5 s, then returns the newest stack box. Drag presses on an
 * object, moves it over 0.3 s, waits 0.2 s and leaves the button held, so the caller must call
 * Host.Release. MoveTo continues a held drag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Room4Tests
{
	static Vector2 At(float x, float y, float z)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, y, z));
		// Screen y counts from the bottom and GUI y from the top. For example, with a height of
		// 768, p.y 600 becomes 168.
		return new Vector2(p.x, Screen.height - p.y);
	}

	static GameObject NewBlock(string icon)
	{
		Game.Click(icon);
		Host.Wait(1.5f);
		return Host.Live().Last(g => g.tag == "StackBox");
	}

	static void Drag(GameObject thing, Vector2 to)
	{
		Vector2 from = Game.ScreenPoint(thing);
		Host.Press(from.x, from.y);
		Host.Move(to.x, to.y, 0.3f);
		Host.Wait(0.2f);
	}

	static void MoveTo(Vector2 to) { Host.Move(to.x, to.y, 0.1f); Host.Wait(0.1f); }

	[Fact]
	public void BlockIconsDropNamedBlocksTheSwitchGoesThroughThreeSetsAndSetOneIsTheFullVersion()
	{
		Game.Enter("blocks room");
		// The bottom row, 102 up from the screen's bottom edge, holds the switch and icons 14–20.
		Assert.Equal(new[] { "<switch>", "<block icon 14>", "<block icon 15>", "<block icon 16>", "<block icon 17>", "<block icon 18>", "<block icon 19>", "<block icon 20>" },
			Host.Screen.Where(i => i.rect.y == Screen.height - 102).Select(i => i.text));
		Game.Click("<block icon 15>");
		GameObject block = Host.Live().Single(g => g.name == "Box0(Clone)");
		// With y replaced by 10, the new block must stand at x −12 and z −7, 10 up.
		Assert.Equal(new Vector3(-12, 10, -7), block.transform.position - new Vector3(0, block.transform.position.y - 10, 0));
		Assert.Equal(10, block.transform.position.y, 1);
		Assert.Contains("[sound] create", Host.Log);
		Assert.Equal(150, Game.Find("Sparks").GetComponent<ParticleEmitter>().particleCount);
		Host.Wait(2);
		// After landing, the block rests with its center half its height above the floor. For a
		// height of 1 that is 0.5.
		Assert.Equal(block.transform.localScale.y / 2, block.transform.position.y, 2);
		Game.Click("<switch>");
		Assert.True(Game.Shows("<block icon 5>") && !Game.Shows("<block icon 14>"));
		Game.Click("<block icon 6>");
		Host.Frame();
		Assert.True(Game.Shows("<full version>"));
		// In the second set, icon 6 shows the full-version prompt and creates no block, so Box0
		// stays the only box.
		Assert.Single(Host.Live(), g => g.name.StartsWith("Box"));
		Game.Click("<full version>");
		Assert.False(Game.Shows("<full version>"));
		Game.Click("<switch>");
		Assert.True(Game.Shows("<block icon 0>"));
		Game.Click("<block icon 0>");
		Assert.True(Game.Find("Box2(Clone)"));
		Game.Click("<switch>");
		// The switch cycles three sets: 14, then 5, then 0, then back to 14.
		Assert.True(Game.Shows("<block icon 14>"));
	}

	[Fact]
	public void ABlockIsPickedUpDraggedOverThePlaneAndDroppedOrLetGoOutOfBounds()
	{
		Game.Enter("blocks room");
		GameObject block = NewBlock("<block icon 15>");
		Host.Log.Clear();
		Drag(block, At(-6, 6, -7.1f));
		Assert.Contains("[sound] pickup", Host.Log);
		Assert.False(block.rigidbody.useGravity);
		Assert.Equal(-6, block.transform.position.x, 1);
		// While held, the block follows the drag point with gravity off.
		Assert.Equal(6, block.transform.position.y, 1);
		Host.Release();
		Assert.True(block.rigidbody.useGravity);
		Host.Wait(1.5f);
		Assert.Equal(block.transform.localScale.y / 2, block.transform.position.y, 2);
		// Dragging out to x 8 drops the block: the drop sound plays, gravity is back on and
		// boxSelected is false.
		Drag(block, At(8, 6, -7.6f));
		Assert.Contains("[sound] drop", Host.Log);
		Assert.True(block.rigidbody.useGravity);
		Assert.False(Camera.main.GetComponent<Room4BuildingBlocks>().boxSelected);
		Host.Release();
	}

	[Fact]
	public void TheTrashErasesABlockAndGoesBackWhenItTouchesTheFloor()
	{
		Game.Enter("blocks room");
		GameObject block = NewBlock("<block icon 15>");
		GameObject trash = Game.Find("Delete Box");
		Vector3 home = trash.transform.position;
		Drag(trash, At(-12, 1.6f, -7.1f));
		// The trash dragged onto the block erases it.
		Assert.False(block);
		Assert.Contains("[sound] delete", Host.Log);
		MoveTo(At(-6, 0, -7.1f));
		Assert.Equal(home, trash.transform.position);
		// Touching the floor at y 0 sends the trash back to its start with the out-of-bounds
		// sound.
		Assert.Contains("[sound] out of bounds", Host.Log);
		Host.Release();
	}

	[Fact]
	public void BlocksTurnInThePoolKnockWithACoolDownAndResetKeepsOnlyTheTrash()
	{
		Game.Enter("blocks room");
		GameObject first = NewBlock("<block icon 15>");
		GameObject second = NewBlock("<block icon 15>");
		// The two blocks knock once each as they land.
		Assert.Equal(2, Game.Count("[sound] block knock"));
		Drag(second, At(-12, 4, -7.1f));
		MoveTo(At(-12, 0.5f, -7.1f));
		// A second knock this soon after the last is silent. After 1.2 s the next dip adds two
		// knocks.
		Assert.Equal(2, Game.Count("[sound] block knock"));
		MoveTo(At(-12, 4, -7.1f));
		Host.Wait(1.2f);
		MoveTo(At(-12, 0.5f, -7.1f));
		Assert.Equal(4, Game.Count("[sound] block knock"));
		Host.Release();
		Drag(first, At(-3, 1.5f, -7.1f));
		Host.Release();
		Quaternion turned = first.transform.rotation;
		Host.Wait(1);
		Assert.NotEqual(turned, first.transform.rotation);
		// A block left in the pool keeps turning, but its x angle stays the same.
		Assert.Equal(turned.eulerAngles.x, first.transform.rotation.eulerAngles.x, 2);
		Game.Click("Reset");
		Host.Frame();
		// Reset removes every block and keeps only the trash, which also carries the StackBox tag.
		Assert.Equal(new[] { "Delete Box" }, Host.Live().Where(g => g.tag == "StackBox").Select(g => g.name));
	}
}
