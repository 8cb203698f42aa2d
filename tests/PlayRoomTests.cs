/*
 * Tests the play-room scene, where one camera glides between room spots. Choose starts the scene,
 * clicks a chooser entry and waits 0.6 s for the glide, then returns the PlayRoomScript on the
 * main camera. The index into Rooms is the same index Spot uses, and Spot(7) is the chooser's own
 * camera spot. InView picks, among objects with a tag, the one nearest the camera in x, since
 * every room has its own doors. ClickTheSky checks that a click hitting nothing logs no error.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayRoomTests
{
	static readonly string[] Rooms = { "Room 0: Alphabet Room", "Room 1: Pyramid Wall", "Room 2: Letter Bubbles", "Room 3: Building Blocks", "Room 4: Spinning Tops", "Room 5: Stickers", "Room 6: Word Room" };

	static PlayRoomScript Choose(int room)
	{
		Game.Start("PlayRoom");
		Game.Click(Rooms[room]);
		// The glide takes under 0.6 s; right after the click the camera is still away from the
		// spot.
		Host.Wait(0.6f);
		return Camera.main.GetComponent<PlayRoomScript>();
	}

	static Transform Spot(int i) { return Camera.main.GetComponent<PlayRoomScript>().cameraPosition[i]; }

	static GameObject InView(string tag)
	{
		// Sorting by |x − camera x|: with the camera at x 70, doors at 62 and 90 are 8 and 20
		// away, so the door at 62 is returned.
		return Host.Live().Where(g => g.tag == tag).OrderBy(g => Mathf.Abs(g.transform.position.x - Camera.main.transform.position.x)).First();
	}

	// A press on the open space above the back wall, where the ray hits nothing.
	static void ClickTheSky()
	{
		Host.Click(512, 100);
		Assert.DoesNotContain(Host.Log, l => l.StartsWith("[error]"));
	}

	[Fact]
	public void TheChooserListsTheRoomsAndGlidesToTheChosenOneOrQuits()
	{
		Game.Start("PlayRoom");
		Assert.True(Game.Shows("Choose Room"));
		Assert.All(Rooms, r => Assert.True(Game.Shows(r)));
		Game.Click(Rooms[4]);
		Assert.NotEqual(Spot(4).position, Camera.main.transform.position);
		Host.Wait(0.6f);
		Assert.Equal(Spot(4).position, Camera.main.transform.position);
		Assert.False(Game.Shows("Choose Room"));
		// The spinning-tops room holds a single Top.
		Assert.Single(Host.Live(), g => g.tag == "Top");
		Game.Start("PlayRoom");
		Game.Click("<quit>");
		// Unlike the menu's goodbye, the chooser's quit takes effect at once.
		Assert.True(Host.Quit);
	}

	[Fact]
	public void ThePlayroomMusicPlaysWhenTheSceneLoads()
	{
		Game.Start("PlayRoom");
		Assert.Contains("[sound] playroom music", Host.Log);
		Assert.True(Camera.main.audio.isPlaying);
		Assert.Equal(0.3f, Camera.main.audio.volume);
	}

	[Fact]
	public void ArrowsAndDoorsMoveBetweenRoomsWithWrapsMenuResetAndMusicVolume()
	{
		Choose(6);
		Assert.True(Game.Shows("Room\n6"));
		// From room 6, ">" wraps around to room 0.
		Game.Click(">");
		Assert.Contains("[sound] door open", Host.Log);
		Host.Wait(2.1f);
		Assert.True(Game.Shows("Room\n0"));
		Assert.Equal(Spot(0).position, Camera.main.transform.position);
		Game.Click("<");
		Host.Wait(2.1f);
		Assert.True(Game.Shows("Room\n6"));
		Game.Click(InView("DoorPlus"));
		Host.Wait(2.1f);
		Assert.True(Game.Shows("Room\n0"));
		Game.Click(InView("DoorMinus"));
		Host.Wait(2.1f);
		Assert.True(Game.Shows("Room\n6"));
		Game.Click(InView("DoorMinus"));
		Host.Wait(2.1f);
		Assert.True(Game.Shows("Room\n5"));
		// Five moves (">", "<", plus, minus, minus) each log one door-open, so the count is 5.
		Assert.Equal(4, Game.Count("[sound] door open") - 1);
		Game.Click("Reset");
		// Reset is pressed in room 5 and leaves 12 stickers.
		Assert.Equal(12, Host.Live().Count(g => g.tag == "Sticker"));
		AudioSource music = Camera.main.audio;
		for (int i = 0; i < 5; i++) Game.Click("^");
		// Five "^" clicks from 0.3 give 0.8, so each step adds 0.1.
		Assert.Equal(0.8f, music.volume, 3);
		for (int i = 0; i < 3; i++) Game.Click("^");
		// Three more would reach 1.1, but the volume stops at 1.
		Assert.Equal(1, music.volume);
		for (int i = 0; i < 12; i++) Game.Click("v");
		// Twelve "v" clicks from 1 would reach −0.2, but the volume stops at 0.
		Assert.Equal(0, music.volume);
		Game.Click("<menu>");
		Assert.True(Game.Shows("Choose Room"));
		Assert.Equal(Spot(7).position, Camera.main.transform.position);
	}

	[Fact]
	public void RoomTwoGrowsLetterBubblesThatPopAsideAndItsHydrantToggles()
	{
		PlayRoomScript room = Choose(2);
		bool raised = false;
		// For 500 frames there are never more than 6 letter bubbles. The fountain reaches 17.5 at
		// some point and is back at 10 afterwards.
		for (int i = 0; i < 500; i++)
		{
			Host.Frame();
			Assert.True(Host.Live().Count(g => g.tag == "Complete" || g.tag == "Incomplete") <= 6);
			raised |= room.rm2WaterFountain.particleEmitter.localVelocity.y == 17.5f;
		}
		Assert.True(raised);
		GameObject[] bubbles = Host.Live().Where(g => g.tag == "Complete").ToArray();
		Assert.Equal(6, bubbles.Length);
		// Each bubble is named by one capital letter followed by digits.
		Assert.All(bubbles, b => Assert.Matches("^[A-Z][0-9]+$", b.name));
		Assert.Equal(10, room.rm2WaterFountain.particleEmitter.localVelocity.y);
		Game.Click(bubbles[0]);
		Assert.Contains("[sound] pop", Host.Log);
		// The popped bubble is hidden, not destroyed, which is why it can still be found by its
		// disabled renderer.
		GameObject bubble = bubbles.Single(b => !b.renderer.enabled);
		Host.Wait(1.3f);
		Assert.Equal(room.letterPosition[5].transform.position, bubble.transform.position);
		// A click away from the bubble plays the boing and destroys it.
		Host.Click(900, 400);
		Assert.Contains("[sound] boing", Host.Log);
		Assert.False(bubble);
		GameObject hydrant = room.rm2Hydrant;
		Game.Click(hydrant);
		Assert.True(room.rm2ParticleHydrant.particleEmitter.emit);
		Assert.Equal("FireHydrantGreen", hydrant.renderer.material.mainTexture.name);
		Host.Wait(0.3f);
		Game.Click(hydrant);
		Assert.False(room.rm2ParticleHydrant.particleEmitter.emit);
		Assert.Equal("FireHydrantRed", hydrant.renderer.material.mainTexture.name);
		// Leaving and coming back checks that an empty click still logs no error after the room is
		// re-entered.
		Game.Click("<");
		Host.Wait(2.1f);
		Game.Click(">");
		ClickTheSky();
	}

	[Fact]
	public void RoomThreeMakesBlocksFromTwoIconSetsAndDragsThemOnThePlane()
	{
		PlayRoomScript room = Choose(3);
		Assert.True(Game.Find("Starter Block(Clone)"));
		Game.Click("<block icon 5>");
		GameObject block = Host.Live().Single(g => g.name == "Box0(Clone)");
		// Icon 5 creates Box0 at the x of letterPosition[8].
		Assert.Equal(room.letterPosition[8].transform.position.x, block.transform.position.x);
		Game.Click("<switch>");
		// The switch toggles between the icon set starting at 5 and the one starting at 0.
		Assert.True(Game.Shows("<block icon 0>") && !Game.Shows("<block icon 5>"));
		Game.Click("<block icon 0>");
		Assert.True(Game.Find("Box1(Clone)"));
		Game.Click("<switch>");
		Assert.True(Game.Shows("<block icon 5>"));
		for (int pass = 0; pass < 2; pass++)
		{
			Host.Wait(1.5f + pass * Host.FrameTime);	// the second release comes on the other kind of frame, with or without a physics step
			Vector2 from = Game.ScreenPoint(block);
			Host.Press(from.x, from.y);
			// The held block is the only stack box with gravity off.
			GameObject held = Host.Live().Single(g => g.tag == "StackBox" && !g.rigidbody.useGravity);
			Host.Move(from.x + 150, from.y - 150, 0.3f);
			Host.Wait(0.2f);
			Assert.True(held.transform.position.x > 62 && held.transform.position.y > 3);
			Host.Release();
			Host.Wait(1.5f);
			Assert.True(held.rigidbody.useGravity);
			// After release the block falls and settles at y 0.5.
			Assert.Equal(0.5f, held.transform.position.y, 2);
		}
		// From room 3, plus then minus twice ends in room 2.
		foreach (string door in new[] { "DoorPlus", "DoorMinus", "DoorMinus" })
		{
			Game.Click(InView(door));
			Host.Wait(2.1f);
		}
		Assert.True(Game.Shows("Room\n2"));
	}

	[Fact]
	public void RoomFourHasATopAndAHydrantThatToggles()
	{
		PlayRoomScript room = Choose(4);
		// Subtracting (0, y − 4, 0) replaces y with 4, so only x = 71 and z = 6 are compared. For
		// example, (71, 0.8, 6) becomes (71, 4, 6).
		Assert.Equal(new Vector3(71, 4, 6), Host.Live().Single(g => g.tag == "Top").transform.position - new Vector3(0, Host.Live().Single(g => g.tag == "Top").transform.position.y - 4, 0));
		Game.Click(room.rm4Hydrant);
		Assert.True(room.rm4ParticleHydrant.particleEmitter.emit);
		Assert.Equal("FireHydrantGreen", room.rm4Hydrant.renderer.material.mainTexture.name);
		// The hydrant must not move toward negative z when clicked.
		Assert.True(room.rm4Hydrant.rigidbody.velocity.z >= 0);
		Host.Wait(0.3f);
		Game.Click(room.rm4Hydrant);
		Assert.False(room.rm4ParticleHydrant.particleEmitter.emit);
		Assert.Equal("FireHydrantRed", room.rm4Hydrant.renderer.material.mainTexture.name);
		ClickTheSky();
	}

	[Fact]
	public void RoomFiveStickersStayOnTheBoardOrGoBackToTheirPlace()
	{
		Choose(5);
		GameObject board = Host.Live().Single(g => g.tag == "ChalkBoard");
		GameObject sticker = Game.Find("3");
		Vector3 home = sticker.transform.position;
		Vector2 from = Game.ScreenPoint(sticker), to = Game.ScreenPoint(board);
		Host.Press(from.x, from.y);
		Host.Move(to.x, to.y, 0.3f);
		Host.Release();
		Host.Wait(0.02f);
		Assert.Contains("[sound] touch", Host.Log);
		// A sticker released over the board stays there, between x 90.5 and 95.5.
		Assert.InRange(sticker.transform.position.x, 90.5f, 95.5f);
		// The frame step keeps this press on the opposite kind of frame from the first one,
		// matching the comment on the Room 3 drag loop.
		Host.Frame();	// this press comes on the other kind of frame, with or without a physics step
		from = Game.ScreenPoint(sticker);
		Host.Press(from.x, from.y);
		Host.Move(300, 300, 0.3f);
		Host.Release();
		Host.Wait(0.02f);
		Assert.Contains("[sound] chh", Host.Log);
		// A sticker released off the board goes back to its start, 0.4 nearer in z.
		Assert.Equal(home - new Vector3(0, 0, 0.4f), sticker.transform.position);
	}

	[Fact]
	public void RoomSixSpellsBearFanAndTableInTurnCelebratesAndPlays()
	{
		PlayRoomScript room = Choose(6);
		string[] spelled = { "Bear", "Fan", "Table" };
		string first = null;
		for (int round = 0; round < 3; round++)
		{
			Host.Wait(0.7f);
			GameObject word = Host.Live().Single(g => g.tag == "WordRoomAnswer");
			first = first ?? word.name;
			string name = word.name.Replace("(Clone)", "");
			// The words follow Bear, Fan, Table from whichever comes first. If Fan comes first,
			// rounds 0–2 give indexes 1, 2 and (1 + 2) % 3 = 0, which is Fan, Table, Bear.
			Assert.Equal(spelled[(System.Array.IndexOf(spelled, first.Replace("(Clone)", "")) + round) % 3], name);
			// Boxes with a texture, read left to right, must spell the word by the first character
			// of each texture name.
			string letters = string.Concat(Host.Live().Where(g => g.tag == "Box" && g.renderer.material.mainTexture).OrderBy(g => g.transform.position.x)
				.Select(g => g.renderer.material.mainTexture.name.Substring(0, 1)));
			Assert.Equal(name, letters);
			Vector3 scale = word.transform.localScale;
			Game.Click(word);
			Assert.Contains("[sound] fireworks 1", Host.Log);
			Assert.All(room.partFireworks1, f => Assert.True(f.particleEmitter.emit));
			Host.Wait(3.2f);
			// After 3.2 s the word has grown to 2.5 times its scale.
			Assert.Equal(scale.x * 2.5f, word.transform.localScale.x, 2);
			Game.Click("<reload>");
			Host.Frame();
			// Reload destroys the celebrated word, and the next round's word appears within 0.7 s.
			Assert.False(word);
		}
		Host.Wait(1);
		Game.Click(Game.Find("Fan"));
		// A click on the fan starts the blade animation and a second click stops it.
		Assert.True(room.aniFanBlade.isPlaying);
		Game.Click(Game.Find("Fan"));
		Assert.False(room.aniFanBlade.isPlaying);
		Game.Click(room.hydrant);
		Assert.True(room.partHydrant.particleEmitter.emit);
		Host.Wait(0.3f);
		Game.Click(room.hydrant);
		Assert.False(room.partHydrant.particleEmitter.emit);
		GameObject box = Game.Find("box2");
		Game.Click(box);
		// Clicking a box pushes it away in +z and spawns a burst.
		Assert.True(box.rigidbody.velocity.z > 1);
		Assert.True(Game.Find("Box Burst(Clone)"));
		ClickTheSky();
	}
}
