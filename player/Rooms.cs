// The scene table, rooms 3 to 7.
using System.Linq;
using UnityEngine;
using static Build;

public static partial class Scenes
{
	static void Room3Tops()
	{
		// The camera carries the room script. The hydrant's water emitter sits 1.5 above the
		// hydrant (y 2.5 against 1) and starts off.
		Room3Tops room = Camera(-0.5f, 5, -14).Add<Room3Tops>();
		room.hydrant = Hydrant(5, 1, 4.5f);
		room.particleHydrant = Emitter<ParticleAnimator>("Hydrant Water", 5, 2.5f, 4.5f);
		room.sfxHydrant = Clip("hydrant");
		// The baseball set is built as a top, so it has TopScript, bubbles and clips like the
		// other tops. The bat and launch point are then parented to it.
		GameObject baseball = Top("Baseball Stuff");
		GameObject bat = Make("Bat", -0.5f, 7.75f, -5, 1.5f, 0.25f, 1.5f, "Top").Body().Paint("bat").Under(baseball);
		// The bat has a body for collisions, but all of its motion and rotation are frozen.
		bat.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		TopScript pitcher = baseball.GetComponent<TopScript>();
		pitcher.prefBaseballEnv = Make("Baseball Field", 0, 0.05f, 0, 20, 0.1f, 20, "Delete").Paint("grass").Prefab();
		GameObject ball = Make("Baseball", 0, 0, 0, 0.3f, 0.3f, 0.3f).Body().Paint("baseball");
		Baseball script = ball.Add<Baseball>();
		script.sfxHit = Clips("bat hit 1", "bat hit 2");
		script.sfxLaunch = Clip("launch");
		pitcher.prefBall = ball.Prefab();
		// The launch point has the bat's x and z and sits 0.75 below it (y 7 against 7.75).
		pitcher.prefBallLoc = Make("Ball Launch", -0.5f, 7, -5).Under(baseball).transform;
		GameObject basketball = Top("Basketball");
		basketball.Add<Bounce>();
		// Index order is spinning top, baseball, basketball, globe. All four come from Top, so
		// they share its layout and script fields; only the basketball adds Bounce.
		room.prefabTops = new[] { Top("Spinning Top").Prefab(), baseball.Prefab(), basketball.Prefab(), Top("Globe").Prefab() };
		// The shadow lies just above the ground, under the point (-0.5, -5) where Top lays out the
		// tops.
		Make("Shadow", -0.5f, 0.01f, -5, 2, 0.01f, 2).Paint("shadow").Add<ShadowScript>();
		// The walls below enclose x from -10 to 9 and y from 0 to 12. For example, the ground's
		// centre is at -0.5 and it is 1 high, so its top face is at y 0.
		Make("Ground", -0.5f, -0.5f, 0, 30, 1, 30).Solid();
		Make("Ceiling", -0.5f, 12.5f, 0, 30, 1, 30).Solid();
		Make("Left", -10.5f, 6, 0, 1, 14, 30).Solid();
		Make("Right", 9.5f, 6, 0, 1, 14, 30).Solid();
		Make("Back", -0.5f, 6, 7, 30, 14, 4).Solid();
		Make("Front", -0.5f, 6, -15, 30, 14, 10).Solid();
		// The doors land at x 7.5 and -8.5.
		Doors(-0.5f, 1.5f, 0, 8);
	}

	// A top as its prefab is laid out: at (-0.5, 4, -5), where the room puts its copies.
	static GameObject Top(string name)
	{
		// Each top is a size-2 body whose single material takes the top's own name.
		GameObject top = Make(name, -0.5f, 4, -5, 2, 2, 2, "Top").Body().Paint(name);
		TopScript script = top.Add<TopScript>();
		// Both particle systems are parented to the top, one unit above its centre.
		script.bubbles = Make("Bubbles", -0.5f, 5, -5).Under(top).Add<ParticleSystem>();
		script.bubbleExplosion = Make("Bubble Explosion", -0.5f, 5, -5).Under(top).Add<ParticleSystem>();
		script.bgImage = Tex("bar back");
		script.fgImage = Tex("bar");
		script.reloadImg = Tex("reload");
		script.sfxBoom = Clip("boom");
		script.sfxExplosion = Clip("explosion");
		script.sfxSpin = Clip("spin");
		return top;
	}

	static void Room4BuildingBlocks()
	{
		Room4BuildingBlocks room = Camera(-8, 7, -28).Add<Room4BuildingBlocks>();
		// Gives 21 block icons; slot 10 is then replaced by the switch texture.
		room.buildIcon = Texs("block icon", 21);
		room.buildIcon[10] = Tex("switch");
		string[] colours = { "red", "blue", "green", "yellow", "purple", "brown", "lavender" };
		room.buildBlock = Enumerable.Range(0, 21).Select(i =>
		{
			// Sizes cycle with i. Width is 1 + (i % 3) * 0.5, giving 1, 1.5 or 2, and height is 1
			// + (i % 2) * 0.5, giving 1 or 1.5. For example, Block 5 is 2 wide, 1.5 high and uses
			// the brown material (colours[5 % 7]).
			GameObject block = Make("Block " + i, 0, 0, 0, 1 + i % 3 * 0.5f, 1 + i % 2 * 0.5f, 1, "StackBox").Body().Paint(colours[i % 7] + " block");
			block.Add<BoxCollisionSound>().sfxBoxCollide = Clip("block knock");
			return block.Prefab();
		}).ToArray();
		room.fullVersionImage = Tex("full version");
		room.partSparks = Emitter<ParticleEmitter>("Sparks", -12, 10, -7);
		room.sfxCreate = Clip("create");
		room.sfxPickup = Clip("pickup");
		room.sfxDrop = Clip("drop");
		Make("Floor", -8, -0.5f, -5, 40, 1, 20).Solid();
		Make("Ceiling", -8, 20.5f, -5, 40, 1, 20).Solid();
		Make("Wall", -27.5f, 10, -5, 1, 20, 20).Solid();
		// Both planes are triggers only, so bodies pass through them. Out of Bounds covers x 4 to
		// 12, just in front of the stacking plane in z.
		Make("StackBlocksPlane", -8, 10, -7, 40, 20, 0.2f).Solid(true);
		Make("Out of Bounds", 8, 10, -7.6f, 8, 20, 0.2f).Solid(true);
		// The delete box shares the StackBox tag with the blocks.
		GameObject trash = Make("Delete Box", -20, 2, -7, 1.5f, 1.5f, 1.5f, "StackBox").Solid(true).Paint("eraser");
		// The Rigidbody is added directly, not through Body, which would add a second collider
		// that is not a trigger.
		trash.Add<Rigidbody>().useGravity = false;
		TrashCan can = trash.Add<TrashCan>();
		can.sfxDelete = Clip("delete");
		can.sfxOutOfBounds = Clip("out of bounds");
		Make("Pool", -3, 1, -7, 4, 2, 4).Solid(true).Add<PoolScript>();
		// The doors land at x 2.5 and -22.
		Doors(-9.75f, 1.5f, -7.9f, 12.25f);
	}

	/// <summary>
	/// Makes one prefab per name, each a 1.5 by 1.5 by 0.2 body tagged Sticker, with a material of
	/// the same name.
	/// </summary>
	static GameObject[] Stickers(params string[] names) { return names.Select(n => Make(n, 0, 0, 0, 1.5f, 1.5f, 0.2f, "Sticker").Body().Paint(n).Prefab()).ToArray(); }
	/// <summary>
	/// Counts from 1: Numbered("Fish", 3) gives Fish 1, Fish 2 and Fish 3. Texs, by contrast,
	/// counts from 0.
	/// </summary>
	static string[] Numbered(string name, int count) { return Enumerable.Range(1, count).Select(i => name + " " + i).ToArray(); }

	static void Room5Stickers()
	{
		// The one camera carries both the room script and the sticker menu.
		GameObject camera = Camera(0, 5, -12);
		Room5Stickers room = camera.Add<Room5Stickers>();
		StickerGuiMenu menu = camera.Add<StickerGuiMenu>();
		room.doorLeftIcon = Tex("door left");
		room.doorRightIcon = Tex("door right");
		room.fullVersionImage = Tex("full version");
		room.sfxTouch = Clip("touch");
		room.sfxChh = Clip("chh");
		room.sfxClick = Clip("click");
		room.sfxCreateSticker = Clip("create sticker");
		menu.arrowImg = Tex("arrow");
		menu.bgPlane = Make("Background", 0, 6, 12, 40, 24, 0.1f).Paint("background");
		menu.bgTex = Texs("background", 3);
		menu.reloadImg = Tex("reload");
		menu.sfxSwitch = Clip("switch");
		menu.stickerGuiSkin = Skin("stickers");
		menu.bgIcon = Tex("backgrounds");
		menu.numbersIcon = Tex("numbers");
		menu.foodIcon = Tex("food");
		menu.animalsIcon = Tex("animals");
		menu.fishIcon = Tex("fish");
		menu.stickerNumbersIcon = Texs("number icon", 15);
		// Each sticker list has as many entries as its icon list: 15 numbers, 22 foods, 20 and 20
		// animals, and 15 fish.
		menu.numberSticker = Stickers(Numbered("Number", 15));
		menu.stickerFoodIcon = Texs("food icon", 22);
		menu.foodSticker = Stickers("Plate", "Cheese", "Apple", "Banana", "Bread", "Carrot", "Cherry", "Cookie", "Donut", "Grapes", "Lemon",
			"Melon", "Onion", "Orange", "Peach", "Pepper", "Pizza", "Potato", "Sandwich", "Strawberry", "Tomato", "Waffle");
		menu.stickerAnimalIcon = Texs("animal icon", 20);
		menu.animalSticker = Stickers(Numbered("Animal", 20));
		menu.stickerAnimal2Icon = Texs("more animals icon", 20);
		menu.animal2Sticker = Stickers(Numbered("More Animal", 20));
		menu.stickerFishIcon = Texs("fish icon", 15);
		menu.fishSticker = Stickers(Numbered("Fish", 15));
		Make("ChalkBoard", 0, 6, 10, 16, 9, 0.2f).Paint("chalk board");
		// The boundary trigger sits 0.5 in front of the chalkboard. The large drag-plane trigger
		// sits 1 behind it.
		Make("Chalk Board Boundary", 0, 6, 9.5f, 16, 9, 1).Solid(true);
		Make("DragPlane", 0, 6, 11, 60, 40, 1).Solid(true);
		Make("Sticker Shelf", 0, -0.5f, 9, 30, 1, 6).Solid();
	}

	static void Room6WordRoom()
	{
		Room6WordRoom room = Camera(-1.4f, 3, -12).Add<Room6WordRoom>();
		room.sfxFireworks = Clips("fireworks");
		room.partFireworks1 = new[] { Emitter<ParticleAnimator>("Fireworks Left", -8, 8, 6), Emitter<ParticleAnimator>("Fireworks Right", 5, 8, 6) };
		room.particleBox = Particles<ParticleAnimator>("Box Burst");
		// Ten answer prefabs, tagged WordRoomAnswer. They are solid but have no body, so they do
		// not fall.
		room.wordRoomObject = new[] { "Basketball", "Tree", "Cat", "Chair", "Door", "Fire Hydrant", "Mouse", "Pool", "Box", "Bowling Pin" }
			.Select(n => Make(n, 0, 0, 0, 2, 2, 2, "WordRoomAnswer").Solid().Paint(n).Prefab()).ToArray();
		room.reloadImg = Tex("reload");
		room.boxPrefab = new[] { "blue", "purple", "yellow", "green", "lavender" }.Select(c =>
		{
			// One box prefab per colour, each with a mass of 5.
			GameObject box = Make("Box " + c, 0, 0, 0, 0.9f, 0.9f, 0.9f, "Box").Body().Paint(c + " box");
			box.rigidbody.mass = 5;
			return box.Prefab();
		}).ToArray();
		// Twenty points at x -11 to 8, one apart, at z 6. The shelf's top face is at y 3.5 and it
		// spans x -13.4 to 10.6, so each point at y 4.2 is above the shelf.
		room.boxPosition = Enumerable.Range(0, 20).Select(i => Make("Box Position " + (i + 1), -11 + i, 4.2f, 6).transform).ToArray();
		// Starts as 22 null entries; no object is placed in them here.
		room.textBox = new GameObject[22];
		// The fan blade sits just above the fan's top face (y 0.8). It has no collider.
		room.aniFanBlade = Make("Fan Blade", 7, 1, 2, 2, 0.2f, 2).Paint("fan blade").Add<Animation>();
		Make("Fan", 7, -0.2f, 2, 1.5f, 2, 1.5f, "Fan").Solid().Paint("fan");
		room.hydrant = Hydrant(-9, -0.2f, 7.5f);
		room.partHydrant = Emitter<ParticleAnimator>("Hydrant Water", -9, 1.5f, 7.5f);
		room.sfxHydrant = Clip("hydrant");
		room.sfxClick = Clip("click");
		room.sfxTouch = Clip("touch");
		Make("Floor", -1.4f, -1.7f, 0, 30, 1, 20).Solid();
		Make("Box Shelf", -1.4f, 3.25f, 6, 24, 0.5f, 2).Solid();
		Make("Back Wall", -1.4f, 5, 10, 30, 14, 4).Solid();
		// The doors land at x 9.6 and -12.4.
		Doors(-1.4f, 0.3f, 7.8f, 11);
	}

	static void Room7SwimmingPool()
	{
		Room7SwimmingPool room = Camera(0, 5, -18).Add<Room7SwimmingPool>();
		room.aLowAlphabet = Letters('a');
		room.aUpAlphabet = Letters('A');
		room.bubbleFountain = Emitter<ParticleAnimator>("Bubble Fountain", 0, 0.5f, 0);
		// Index 0 sits 1 above the fountain; index 1 is the pop spot.
		room.bubblePos = new[] { Make("Bubble Spot", 0, 1.5f, 0), Make("Pop Spot", 6, 8, -2) };
		room.rm3Bubble = new[] { "Bubble Blue", "Bubble Pink" }.Select(n =>
		{
			// Bubbles are bodies without gravity, each with a mass of 10.
			GameObject bubble = Make(n, 0, 0, 0, 0.2f, 0.2f, 0.2f).Body(false).Paint(n);
			bubble.rigidbody.mass = 10;
			return bubble.Prefab();
		}).ToArray();
		room.rm3Hydrant = Hydrant(-8, 1, 8.5f);
		// Here the field takes the ParticleEmitter itself; the other rooms' hydrant water is a
		// ParticleAnimator.
		room.rm3ParticleHydrant = Emitter<ParticleEmitter>("Hydrant Water", -8, 2.5f, 8.5f);
		room.sfxBoing = Clip("boing");
		room.sfxBubblePop = Clips("pop 1", "pop 2");
		room.sfxCreateBubble = Clip("create bubble");
		room.sfxHydrant = Clip("hydrant");
		// The walls below enclose x -9 to 9, y 0 to 12 and z -6 to 9. For example, the front
		// wall's centre is at -17 and it is 22 deep, so its inner face is at -6.
		Make("Pool Floor", 0, -0.5f, 0, 20, 1, 40).Solid();
		Make("Pool Ceiling", 0, 12.5f, 0, 20, 1, 40).Solid();
		Make("Pool Left", -9.5f, 6, 0, 1, 14, 40).Solid();
		Make("Pool Right", 9.5f, 6, 0, 1, 14, 40).Solid();
		Make("Pool Back", 0, 6, 11, 20, 14, 4).Solid();
		Make("Pool Front", 0, 6, -17, 20, 14, 22).Solid();
		// The doors land at x 8 and -8, at z -4.
		Doors(0, 1.5f, -4, 8);
	}
}
