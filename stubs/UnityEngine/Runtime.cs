// Stand-in for the Unity engine (UnityEngine): time, log, levels, resources, screen, mouse and sound.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)(Host.frame * (double)Host.FrameTime); } }
		public static float deltaTime { get { return Host.fixedStep ? Host.FixedTime : Host.FrameTime; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Write("[log] " + message); }
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			if (Host.Scenes.ContainsKey(name)) Host.pendingLevel = name;
			else Debug.Log("Level '" + name + "' is not in the scene table");
		}
		public static void Quit() { Host.Write("[quit]"); Host.Quit = true; }
	}

	// Loads the placeholder art copied beside the build: a path without its extension, any case, as in Unity.
	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			string key = path.ToLowerInvariant();
			if (loaded.TryGetValue(key, out Object cached)) return cached;
			string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
			string file = Directory.Exists(folder) ? Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories).FirstOrDefault(f =>
			{
				string relative = Path.GetRelativePath(folder, f).Replace('\\', '/').ToLowerInvariant();
				return Path.ChangeExtension(relative, null) == key;
			}) : null;
			if (file == null) return null;
			string name = Path.GetFileNameWithoutExtension(file);
			Object asset;
			switch (Path.GetExtension(file).ToLowerInvariant())
			{
				case ".mat": asset = new Material(name); break;
				case ".png": asset = new Texture2D { name = name }; break;
				case ".wav": asset = new AudioClip { name = name }; break;
				default: return null;
			}
			return loaded[key] = asset;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is a fixed 1024 × 768, where Unity reports the real window size.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// A desktop host: the mouse, with Unity's origin at the bottom left; no touches.
	public static class Input
	{
		public static Vector3 mousePosition { get { return new Vector3(Host.mouse.x, Screen.height - Host.mouse.y, 0); } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.down; }
		public static bool GetMouseButton(int button) { return button == 0 && Host.held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && Host.up; }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException("index", "no touches on this host"); }
	}

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop;
		[NonSerialized] bool playing;
		public bool isPlaying { get { return playing; } }
		/// <summary>
		/// isPlaying stays true until Stop, even for a clip that does not loop, whereas in Unity it
		/// turns false when such a clip ends.
		/// </summary>
		public void Play() { playing = clip; if (clip) Host.Write("[sound] " + clip.name); }
		public void Stop() { playing = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { PlayClipAtPoint(clip, position, 1); }
		/// <summary>
		/// Position and volume are ignored; only the clip's name is logged.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { if (clip) Host.Write("[sound] " + clip.name); }
	}
}
