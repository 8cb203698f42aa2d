// The scene table: the older single-scene playroom, its seven rooms side by side along x,
// each seen from its camera spot, with the chooser's spot to the left.
using System.Linq;
using UnityEngine;
using static Build;

public static partial class Scenes
{
	/// <summary>
	/// X centre of each of the seven rooms, indexed by room number: the Room 2 walls sit around
	/// RoomX[2] = 40, and the Room 3 block spot sits at RoomX[3] = 60. The spacing is uneven, 14
	/// from 60 to 74 against 16 to 20 elsewhere.
	/// </summary>
	static readonly float[] RoomX = { 0, 20, 40, 60, 74, 90, 108 };

	static void PlayRoom()
	{
		GameObject camera = Camera(-40, 5, -10);
		camera.Add<AudioSource>().clip = Clip("playroom music");
		PlayRoomScript room = camera.Add<PlayRoomScript>();
		// Ten camera spots: indices 0 to 6 sit at the room centres, then three more follow at x
		// -40, -20 and 128, so spot 7 at -40 is where the camera starts. Every spot keeps the
		// camera's y 5 and z -10.
		room.cameraPosition = RoomX.Concat(new[] { -40f, -20f, 128f }).Select((x, i) => Make("Camera Spot " + i, x, 5, -10).transform).ToArray();
		room.invisibleBackWall = Make("Invisible Back Wall", 50, 6, 21, 200, 14, 2).Solid();
		Make("Floor", 50, -0.5f, 0, 200, 1, 40).Solid();
		// Each room gets a pair of doors 6 to either side of its centre, tagged DoorPlus and
		// DoorMinus; for room 4 at x 74 they stand at x 80 and 68.
		for (int i = 0; i < 7; i++)
		{
			Make("Door Plus", RoomX[i] + 6, 6, 9, 1, 3, 0.2f, "DoorPlus").Solid().Paint("door");
			Make("Door Minus", RoomX[i] - 6, 6, 9, 1, 3, 0.2f, "DoorMinus").Solid().Paint("door");
		}
		room.aUpAlphabet = Letters('A');
		room.aLowAlphabet = Letters('a');
		// Eleven markers all start at the origin; only 4, 5, 8 and 10 are moved below, and the
		// others stay at 0,0,0 here.
		room.letterPosition = Enumerable.Range(0, 11).Select(i => Make("Letter Position " + i, 0, 0, 0)).ToArray();
		room.btnMenu = Tex("menu");
		room.btnQuit = Tex("quit");
		room.reloadImg = Tex("reload");
		room.sfxOpenDoor = Clip("door open");
		room.sfxBoing = Clip("boing");
		room.sfxBoxLetter = Clip("pop");
		room.sfxHydrant = Clip("hydrant");
		room.sfxTouch = Clip("touch");
		room.sfxClick = Clip("click");
		room.sfxChh = Clip("chh");
		room.sfxFireworks = Clips("fireworks 1", "fireworks 2");
		room.particleBox = Particles<ParticleAnimator>("Box Burst");

		// Room 2, letter bubbles, in a pool of walls that keeps them in view.
		room.letterPosition[4].transform.position = new Vector3(40, 1.5f, 5);
		room.letterPosition[5].transform.position = new Vector3(46, 8, 2);
		// The bubble is given its mass of 10 before it is stored in rm2Bubble, so the stored
		// object carries that mass.
		GameObject bubble = Make("Bubble", 0, 0, 0, 0.2f, 0.2f, 0.2f).Body(false).Paint("bubble");
		bubble.rigidbody.mass = 10;
		room.rm2Bubble = bubble.Prefab();
		room.rm2Hydrant = Hydrant(34, 1, 19.5f);
		// Each hydrant's water emitter sits 1.5 above its hydrant at the same x and z; rooms 4 and
		// 6 repeat this.
		room.rm2ParticleHydrant = Emitter<ParticleAnimator>("Room 2 Hydrant Water", 34, 2.5f, 19.5f);
		room.rm2WaterFountain = Emitter<ParticleAnimator>("Fountain", 40, 0.5f, 5);
		// These walls are centred at x 29.5 and 50.5, 10.5 to either side of RoomX[2], with the
		// ceiling at y 12.5 and the front wall at z -12.
		Make("Room 2 Left Wall", 29.5f, 6, 0, 1, 14, 40).Solid();
		Make("Room 2 Right Wall", 50.5f, 6, 0, 1, 14, 40).Solid();
		Make("Room 2 Ceiling", 40, 12.5f, 0, 20, 1, 40).Solid();
		Make("Room 2 Front Wall", 40, 6, -12, 20, 14, 16).Solid();

		// Room 3, building blocks: two icon sets, blocks made at letterPosition[8], dragged on the plane.
		room.letterPosition[8].transform.position = new Vector3(60, 8, 9.22f);
		// There are eleven icons to match the eleven block prefabs below, and the last is swapped
		// for the switch icon so that index 10 lines up with the Starter Block.
		room.buildIcon = Texs("block icon", 11);
		room.buildIcon[10] = Tex("switch");
		// Block i is 1 + (i % 3) × 0.5 wide, cycling through 1, 1.5 and 2: Block 4 is 1.5 wide,
		// and the Starter Block, i = 10, is also 1.5.
		room.prefBuild = Enumerable.Range(0, 11).Select(i => Make(i == 10 ? "Starter Block" : "Block " + i, 0, 0, 0, 1 + i % 3 * 0.5f, 1, 1, "StackBox").Body().Paint("block").Prefab()).ToArray();
		Make("StackBlocksPlane", 62, 10, 10, 22, 20, 0.2f).Solid(true);
		Make("OutOfBounds", 52.5f, 10, 9.5f, 3, 20, 0.2f).Solid(true);

		// Room 4, a top and a hydrant.
		room.prefabTops = new[] { "Red Top", "Blue Top" }.Select(n => Make(n, 0, 0, 0, 2, 2, 2, "Top").Body().Paint(n).Prefab()).ToArray();
		room.rm4Hydrant = Hydrant(77, 1, 19.5f);
		room.rm4ParticleHydrant = Emitter<ParticleAnimator>("Room 4 Hydrant Water", 77, 2.5f, 19.5f);

		// Room 5, twelve stickers on a shelf, the chalk board and the drag plane behind them.
		room.letterPosition[10].transform.position = new Vector3(85, 1, 8);
		GameObject set = Make("Sticker Set", 85, 1, 8);
		// Stickers sit on a 6 × 2 grid 0.8 apart, in column i % 6 and row i / 6: sticker 7 lands
		// at x 85.8, y 1.8. Each one is put under the set, which the next line stores as the only
		// entry of stickerSet.
		room.origSticker = Enumerable.Range(0, 12).Select(i => Make(i.ToString(), 85 + i % 6 * 0.8f, 1 + i / 6 * 0.8f, 8, 0.6f, 0.6f, 0.1f, "Sticker").Solid().Paint("sticker " + i).Under(set)).ToArray();
		room.stickerSet = new[] { set.Prefab() };
		// There is one slot per sticker, and every slot is a zero vector here.
		room.origStickerLoc = new Vector3[12];
		Make("Chalk Board", 93, 5, 10, 5, 6, 2, "ChalkBoard").Solid().Paint("chalk board");
		Make("DragPlane", 90, 6, 12.5f, 20, 20, 1).Solid(true);

		// Room 6, the word room.
		room.wordRoomObject = new[] { "Bear", "Fan", "Table" }.Select(n => Make(n, 0, 0, 0, 2, 2, 2, "WordRoomAnswer").Solid().Paint(n).Prefab()).ToArray();
		room.boxPrefab = new[] { "blue", "purple" }.Select(c => Make("Box " + c, 0, 0, 0, 0.9f, 0.9f, 0.9f, "Box").Body().Paint(c + " box").Prefab()).ToArray();
		// Twelve spots 1.2 apart, numbered from 1: Box Position 1 is at x -8 and Box Position 12
		// at x 5.2.
		room.boxPosition = Enumerable.Range(0, 12).Select(i => Make("Box Position " + (i + 1), -8 + i * 1.2f, 0, 6).transform).ToArray();
		// Thirteen empty slots; nothing is put into them here.
		room.textBox = new GameObject[13];
		// The two fireworks stand 6 to either side of RoomX[6] = 108, at x 102 and 114.
		room.partFireworks1 = new[] { Emitter<ParticleAnimator>("Fireworks Left", 102, 8, 12), Emitter<ParticleAnimator>("Fireworks Right", 114, 8, 12) };
		room.aniFanBlade = Make("Fan Blade", 114, 2.2f, 6, 2, 0.2f, 2).Paint("fan blade").Add<Animation>();
		Make("Fan", 114, 1, 6, 1.5f, 2, 1.5f, "Fan").Solid().Paint("fan");
		room.hydrant = Hydrant(103, 1, 19.5f);
		room.partHydrant = Emitter<ParticleAnimator>("Room 6 Hydrant Water", 103, 2.5f, 19.5f);
	}
}
