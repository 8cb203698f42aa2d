// The scene table: each scene of the game built in code, with only the objects, tags, names,
// prefabs and field values that its scripts look up or use.
using System.Linq;
using UnityEngine;
using static Build;

public static partial class Scenes
{
	public static void Register()
	{
		// Program accepts a scene name only if it is one of these keys. Each key builds its scene
		// through the method of the same name.
		Host.Scenes["StartupScene"] = StartupScene;
		Host.Scenes["Menu"] = Menu;
		Host.Scenes["LiteVersionMessage"] = LiteVersionMessage;
		Host.Scenes["Room1Alphabet"] = Room1Alphabet;
		Host.Scenes["Room2Bowling"] = Room2Bowling;
		Host.Scenes["Room3Tops"] = Room3Tops;
		Host.Scenes["Room4BuildingBlocks"] = Room4BuildingBlocks;
		Host.Scenes["Room5Stickers"] = Room5Stickers;
		Host.Scenes["Room6WordRoom"] = Room6WordRoom;
		Host.Scenes["Room7SwimmingPool"] = Room7SwimmingPool;
		Host.Scenes["PlayRoom"] = PlayRoom;
	}

	/// <summary>
	/// A cube of the given size with two materials, box then letter, returned as a prefab.
	/// </summary>
	static GameObject LetterBox(string name, float size) { return Make(name, 0, 0, 0, size, size, size).Paint("box", "letter").Prefab(); }

	static void StartupScene()
	{
		StartupScene s = Camera(0, 0, -20).Add<StartupScene>();
		// Index 0 is the full background and index 1 the lite one. Both sit at the same place.
		s.background = new[] { Make("Background Full", 0, 0, 10, 40, 30, 0.1f).Paint("full background"), Make("Background Lite", 0, 0, 10, 40, 30, 0.1f).Paint("lite background") };
		s.largeBox = LetterBox("Large Box", 1.4f);
		s.mediumBox = LetterBox("Medium Box", 1.1f);
		s.smallBox = LetterBox("Small Box", 0.8f);
		int[] wordStarts = { 5, 8, 17, 22 };
		s.letterPos = Enumerable.Range(0, 26).Select(i =>
		{
			// Letters 0 to 12 form a row at y 3 and letters 13 to 25 a row at y -3.
			int row = i < 13 ? 0 : 1;
			// Letters are 1.4 apart. The first row counts from index 1 and the second from index
			// 13, and each wordStarts entry in the same row at or below i adds 0.8. For example, i
			// 0 gives -11.4, i 5 gives -10 + 4 × 1.4 + 0.8 = -3.6, i 13 gives -10, and i 22 gives
			// -10 + 9 × 1.4 + 2 × 0.8 = 4.2.
			float x = -10 + (i - (row == 0 ? 1 : 13)) * 1.4f + wordStarts.Count(w => w <= i && (w < 13) == (row == 0)) * 0.8f;
			return Make("Letter Position " + i, x, row == 0 ? 3 : -3, 0).transform;
		}).ToArray();
		s.sfxLetterSound = Clip("letter pop");
		s.bubbles = Particles<ParticleSystem>("Bubbles");
	}

	static void Menu()
	{
		Menu menu = Camera(0, 5, -20).Add<Menu>();
		menu.imgArrow = Tex("arrow");
		menu.doorToggleIcon = new[] { Tex("doors off"), Tex("doors on") };
		menu.metalGuiSkin = Skin("metal");
		menu.Select = Clip("Select");
		menu.stopSign = Tex("stop sign");
		// The AudioSource, GameMusic and GuiScript share this one object, which becomes the menu's
		// gameMusic prefab.
		GameObject music = Make("Game Music", 0, 0, 0);
		music.Add<AudioSource>();
		GameMusic gameMusic = music.Add<GameMusic>();
		gameMusic.musicTrack = Clips("Track 1", "Track 2", "Track 3");
		gameMusic.guiInstructionsSkin = Skin("instructions");
		gameMusic.texBackground = Tex("instructions background");
		GuiScript gui = music.Add<GuiScript>();
		// The field numbers do not follow the scene names: roomIcon3 gets the pool room texture,
		// and roomIcon4 to roomIcon6 get the tops, blocks and stickers ones.
		gui.roomIcon1 = Tex("alphabet room"); gui.roomIcon2 = Tex("bowling room"); gui.roomIcon4 = Tex("tops room"); gui.roomIcon5 = Tex("blocks room");
		gui.roomIcon6 = Tex("stickers room"); gui.roomIcon7 = Tex("word room"); gui.roomIcon3 = Tex("pool room");
		gui.sfxOpenDoor = Clip("door open");
		gui.imgLoading = Tex("loading");
		menu.gameMusic = music.Prefab();
		Make("Floor", 0, -0.5f, 0, 40, 1, 20).Solid();
		// Three unit boxes tagged Incomplete, at x 9, 11 and 13. With centres at y 0.5, they rest
		// on the floor's top face at y 0.
		for (int i = 0; i < 3; i++) Make("Box Blue", 9 + 2 * i, 0.5f, 0, tag: "Incomplete").Body().Paint("blue box");
	}

	static void LiteVersionMessage()
	{
		Camera(0, 0, -10);
		// The script object holds two message panels, one at y 1 and one at y -1.
		Make("Lite Version Message", 0, 0, 0).Add<LiteVersionMessage>().LiteMessage = new[] {
			Make("Lite Message 1", 0, 1, 0, 8, 2, 0.1f).Paint("thanks for playing"),
			Make("Lite Message 2", 0, -1, 0, 8, 2, 0.1f).Paint("get the full version") };
	}

	static void Room1Alphabet()
	{
		Room1Alphabet room = Camera(0, 4, -14).Add<Room1Alphabet>();
		room.aLowAlphabet = Letters('a');
		room.aUpAlphabet = Letters('A');
		// Three letter slots across y 7 at x -5, 0 and 5. Index 3 is the answer position, nearer
		// the camera.
		room.letterPosition = new[] { Make("Letter Position 1", -5, 7, 0), Make("Letter Position 2", 0, 7, 0), Make("Letter Position 3", 5, 7, 0), Make("Answer Position", 0, 1, -6) };
		room.partHydrant = Particles<ParticleAnimator>("Hydrant Spray");
		room.particleCorrect = new[] { Particles<ParticleSystem>("Stars"), Particles<ParticleSystem>("Confetti") };
		room.particleIncorrect = Particles<ParticleSystem>("Puff");
		room.particleTouch = Particles<ParticleAnimator>("Box Sparkles");
		room.particleTouch2 = Particles<ParticleAnimator>("Letter Sparkles");
		// The letter prefab is size 2 and the correct-letter prefab is 1.5. Each uses its tag as
		// its name as well.
		room.prefabLetter = Letter("Letter", 2);
		room.prefabCorrectLetter = Letter("CorrectLetter", 1.5f);
		GameObject boxes = Make("Alphabet Boxes", 0, 0, 0);
		// Four red boxes of mass 50 at x -9, -7.5, 7.5 and 9. They are grouped under one parent,
		// which becomes the rm1Boxes prefab. The mass is set through the object that Under
		// returns.
		foreach (float x in new[] { -9f, -7.5f, 7.5f, 9f }) Make("Box", x, 0.5f, 2, tag: "Box").Body().Paint("red box").Under(boxes).rigidbody.mass = 50;
		room.rm1Boxes = boxes.Prefab();
		room.sfxCheer = Clip("cheer");
		room.sfxCorrect = Clips("correct 1", "correct 2");
		room.sfxBoom = Clip("boom");
		room.sfxLetterTouch = Clip("box touch");
		room.sfxLetterTouch2 = Clip("letter touch");
		room.sfxHydrant = Clip("hydrant");
		room.sfxIncorrect = Clips("incorrect 1", "incorrect 2");
		// This hydrant is not kept in a field. The room's spray is the separate Hydrant Spray
		// prefab.
		Hydrant(-11, 1, 4.5f);
		Make("Floor", 0, -0.5f, 0, 40, 1, 20).Solid();
		Make("Wall", 0, 6, 7, 40, 14, 4).Solid();
		Doors(0, 1.5f, 3.5f, 9.5f);
	}

	static GameObject Letter(string tag, float size)
	{
		// A letter is a body 0.5 deep with a mass of 10 that carries LetterScript.
		GameObject letter = Make(tag, 0, 0, 0, size, size, 0.5f, tag).Body().Paint("letter");
		letter.rigidbody.mass = 10;
		letter.Add<LetterScript>();
		return letter.Prefab();
	}

	static void Room2Bowling()
	{
		// The camera is pitched 20 degrees about x.
		Room2Bowling room = Camera(6.1f, 10, -13, 20).Add<Room2Bowling>();
		room.wallPosition = Make("Wall Position", 0, 0, 0);
		room.ballsPosition = Make("Balls Position", 0, 0, 0);
		room.particleBoxLetter = Particles<ParticleSystem>("Box Sparkles");
		room.partExplosionBig = Particles<ParticleSystem>("Big Explosion");
		room.sfxRollBall = Clip("roll");
		room.sfxTouchBox = Clip("box touch");
		// The ball group carries the PrefWall tag, as the walls do.
		GameObject balls = Make("Bowling Balls", 0, 0, 0, tag: "PrefWall");
		// One pin explosion prefab is shared by both balls.
		ParticleSystem pinExplosion = Particles<ParticleSystem>("Pin Explosion");
		foreach (Vector3 at in new[] { new Vector3(6.1f, 4.4f, -1), new Vector3(8, 4.4f, -1.5f) })
		{
			GameObject ball = Make("bowling ball", at.x, at.y, at.z, 1.4f, 1.4f, 1.4f, "BowlingBall").Body().Paint("bowling ball").Under(balls);
			BowlingBallScript script = ball.Add<BowlingBallScript>();
			script.pins = Clip("pins"); script.clack = Clip("clack"); script.bump = Clip("bump"); script.partExplosion = pinExplosion;
		}
		room.prefBalls = balls.Prefab();
		GameObject pins = Make("Pin Wall", 0, 0, 0, tag: "PrefWall");
		for (int row = 0; row < 4; row++)
			for (int j = 0; j <= row; j++)
			{
				// Row r holds r + 1 pins, 10 in all, with x = 6.1 + (j - r / 2) × 0.2 and z = 3 +
				// r × 0.9 + j × 0.4. For example, row 0 puts one pin at (6.1, 3); row 1 puts pins
				// at (6.0, 3.9) and (6.2, 4.3); row 3, pin 3 is at (6.4, 6.9).
				GameObject pin = Make("bowling pin", 6.1f + (j - row / 2f) * 0.2f, 4.3f, 3 + row * 0.9f + j * 0.4f, 0.3f, 1.2f, 0.3f).Body().Paint("pin").Under(pins);
				pin.Add<BowlingPinScript>().sfxPin = Clip("pin");
			}
		// Index 0 is the pin wall; indexes 1 to 3 are the PLAY, ABC and FULL walls.
		room.prefWall = new[] { pins.Prefab(), BoxWall("PLAY"), BoxWall("ABC"), BoxWall("FULL") };
		Make("Lane", 6.1f, 3.2f, 3, 6, 1, 30).Solid();
		Make("Back Wall", 6.1f, 5, 11.5f, 10, 6, 1).Solid();
		// The trigger spans z 9 to 10, just before the back wall's face at z 11.
		Make("Return Ball Trigger", 6.1f, 5, 9.5f, 8, 4, 1).Solid(true);
		Make("Ball Stopper Left", 6.1f, 3.95f, -3.5f, 2, 0.5f, 1).Solid();
		Doors(6.1f, 5.2f, 2, 9);
	}

	// A wall of letter boxes, each showing the letter of its name on its face.
	static GameObject BoxWall(string letters)
	{
		GameObject wall = Make(letters + " Wall", 0, 0, 0, tag: "PrefWall");
		for (int j = 0; j < letters.Length; j++)
		{
			// The factor (j % 2 × 2 - 1) is -1 for even j and 1 for odd j, so boxes alternate
			// between x 5.9 and 6.3 while stepping 0.6 in z. For example, PLAY puts P at (5.9, 3)
			// and Y at (6.3, 4.8). Adding a char to a string concatenates them, giving names such
			// as P box.
			GameObject box = Make(letters[j] + " box", 6.1f + (j % 2 * 2 - 1) * 0.2f, 4.1f, 3 + j * 0.6f, 0.5f, 0.8f, 0.5f, "BoxLetter").Body().Paint("letter box").Under(wall);
			box.Add<BowlingBlocks>();
			// The face is 0.26 toward -z from a box 0.5 deep, so it sits 0.01 past the box's front
			// face. It is parented to the box and kept at scale 1.
			GameObject face = Make("Letter Face", box.transform.position.x, 4.1f, box.transform.position.z - 0.26f, tag: "Rm2LetterBox").Paint("letter").Under(box);
			face.Add<LetterScript>();
		}
		return wall.Prefab();
	}
}
