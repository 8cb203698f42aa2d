/*
 * Tests the menu scene by calling the Game and Host helpers to click, press and move the mouse,
 * then checking log lines, the loaded level, live objects and on-screen items. Every test calls
 * Game.Start("Menu"). The first test also reads the log and music captured when the menu first
 * came up, through Game.FirstMenuLog and Game.FirstMusic. Timing matters: a room load is checked
 * only after waiting past about two seconds, and the quit sequence is checked at about 0.1, 4 and
 * 9 seconds after Yes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void TheMenuStartsOneKeptMusicPlayerWhoseSongSwitchesInTurnAndWraps()
	{
		// Substring(8) drops the eight-character "[level] " prefix, so "[level] Menu" becomes
		// "Menu". Last takes the most recent level line, so this checks that the menu was the
		// latest level loaded.
		Assert.Equal("Menu", Game.FirstMenuLog.Last(l => l.StartsWith("[level]")).Substring(8));
		// Exactly one track line in the first log means the music was started only once.
		Assert.Single(Game.FirstMenuLog, l => l.StartsWith("[sound] Track "));
		Assert.True(Game.FirstMusic.isPlaying);
		Game.Start("Menu");
		Host.Wait(0.1f);
		GameObject music = Game.Find("Game Music(Clone)");
		// Restarting the menu must not add a second music object beside the one kept from the
		// first start.
		Assert.Single(Host.Live(), g => g.name == "Game Music(Clone)");
		Game.Click("<arrow>");
		Game.Click("<arrow>");
		Game.Click("<arrow>");
		// Three arrow clicks starting on track 1 give 2, 3 and then back to 1, so the tracks cycle
		// through three.
		Assert.Equal(new[] { "[sound] Track 2", "[sound] Track 3", "[sound] Track 1" }, Host.Log.Where(l => l.StartsWith("[sound] Track")));
		Game.Click("<alphabet room>");
		Host.Wait(2.2f);
		Assert.Equal("Room1Alphabet", Host.Level);
		// A destroyed Unity object converts to false, so true here means the menu's music object
		// survived the room load.
		Assert.True(music);
	}

	[Fact]
	public void VolumeSlidersSetTheListenerAndTheMusicAndTheReleasePlaysSelect()
	{
		Game.Start("Menu");
		Host.Wait(0.1f);
		// On-screen order matters: the first slider is the main volume and the last is the music
		// volume.
		GUI.Item main = Host.Screen.First(i => i.kind == "Slider");
		Host.Press(main.rect.x + 1, main.rect.y + 10);
		Host.Move(main.rect.x + main.rect.width, main.rect.y + 10, 0.2f);
		// Dragging from one pixel inside the left edge to the right edge gives a listener volume
		// of 2, so the main slider tops out at 2.
		Assert.Equal(2, AudioListener.volume, 2);
		// The select sound waits for the release and does not play during the drag.
		Assert.Equal(0, Game.Count("[sound] Select"));
		Host.Release();
		Assert.Equal(1, Game.Count("[sound] Select"));
		GUI.Item music = Host.Screen.Where(i => i.kind == "Slider").Last();
		// A press a quarter of the way along the music slider should give 0.25 (0.25 × width on a
		// 0-to-1 slider).
		Host.Press(music.rect.x + music.rect.width * 0.25f, music.rect.y + 10);
		Host.Release();
		Assert.Equal(0.25f, Game.Find("Game Music(Clone)").audio.volume, 2);
	}

	[Fact]
	public void TheDoorButtonTogglesTheDoorOptionAndItsIcon()
	{
		Game.Start("Menu");
		Host.Wait(0.1f);
		Game.Click("<doors on>");
		// The "doors on" icon switches the option to 0 and swaps itself for "doors off". Clicking
		// again restores 1, and each click plays select once, so two clicks give a count of 2.
		Assert.Equal(0, UniversalScript.doorOption);
		Assert.True(Game.Shows("<doors off>"));
		Game.Click("<doors off>");
		Assert.Equal(1, UniversalScript.doorOption);
		Assert.True(Game.Shows("<doors on>"));
		Assert.Equal(2, Game.Count("[sound] Select"));
	}

	[Fact]
	public void QuitAsksAndYesShowsTheLiteMessageInThisLiteVersion()
	{
		Game.Start("Menu");
		Host.Wait(0.1f);
		Game.Click("<stop sign>");
		Assert.True(Game.Shows("Really Quit?"));
		// The dialog hides the menu title and the room icons while it is open.
		Assert.False(Game.Shows("Menu") || Game.Shows("<alphabet room>"));
		Game.Click("Yes");
		Host.Frame();
		Assert.Equal("LiteVersionMessage", Host.Level);
		// Yes loads the message level but does not quit yet.
		Assert.False(Host.Quit);
	}

	[Fact]
	public void NoClosesTheQuitDialogAndBringsTheMenuBack()
	{
		Game.Start("Menu");
		Host.Wait(0.1f);
		Game.Click("<stop sign>");
		Game.Click("No");
		Assert.False(Game.Shows("Really Quit?"));
		Assert.True(Game.Shows("Menu") && Game.Shows("<alphabet room>"));
		Assert.Equal("Menu", Host.Level);
	}

	[Fact]
	public void TheGoodbyeSwapsItsMessagesThenQuits()
	{
		Game.Start("Menu");
		Host.Wait(0.1f);
		Game.Click("<stop sign>");
		Game.Click("Yes");
		Host.Wait(0.1f);
		Assert.True(Game.Find("Lite Message 1"));
		Assert.Null(Game.Find("Lite Message 2"));
		// About four seconds in, the first message has given way to the second. The quit comes
		// only after roughly five more seconds.
		Host.Wait(4);
		Assert.Null(Game.Find("Lite Message 1"));
		Assert.True(Game.Find("Lite Message 2"));
		Assert.False(Host.Quit);
		Host.Wait(5);
		Assert.Contains("[log] Quit Now", Host.Log);
		Assert.True(Host.Quit);
	}

	[Fact]
	public void TheMouseOverABlueBoxThrowsItUpAndGivesItOneLetter()
	{
		Game.Start("Menu");
		GameObject box = Game.Find("Box Blue");
		Vector2 at = Game.ScreenPoint(box);
		// A zero-duration move only hovers over the box and does not click it.
		Host.Move(at.x, at.y, 0);
		Assert.True(box.rigidbody.velocity.y > 5);
		Assert.Equal("Complete", box.tag);
		Material letter = box.renderer.sharedMaterial;
		Assert.Matches("^([A-Z]|[a-z])$", letter.name);
		float speed = box.rigidbody.velocity.y;
		Host.Frame();
		// The vertical speed keeps rising on the next frame, so the box is pushed on every frame,
		// not given a single kick.
		Assert.True(box.rigidbody.velocity.y > speed);
		// Same instance: the letter material is chosen once and is not chosen again on later
		// frames.
		Assert.Same(letter, box.renderer.sharedMaterial);
	}
}
