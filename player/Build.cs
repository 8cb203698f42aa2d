// Helpers that build a scene's objects in code, in place of Unity's scene and prefab files.
using System.Linq;
using UnityEngine;

public static class Build
{
	/// <summary>
	/// Creates an object with the given name, world position and scale. The tag is set only when
	/// one is given, so an untagged call leaves the object's default tag. Solid, Body, Paint and
	/// Under return the object they were given, so calls chain, as in Make(...).Body().Paint(...).
	/// </summary>
	public static GameObject Make(string name, float x, float y, float z, float sx = 1, float sy = 1, float sz = 1, string tag = null)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		g.transform.localScale = new Vector3(sx, sy, sz);
		if (tag != null) g.tag = tag;
		return g;
	}

	public static GameObject Solid(this GameObject g, bool trigger = false) { g.AddComponent<Collider>().isTrigger = trigger; return g; }
	/// <summary>
	/// Body calls Solid first, so each body also gets a non-trigger collider. Passing gravity false
	/// gives a body that floats, as the pool room's bubbles do.
	/// </summary>
	public static GameObject Body(this GameObject g, bool gravity = true) { g.Solid().AddComponent<Rigidbody>().useGravity = gravity; return g; }
	/// <summary>
	/// Makes one new material per name, in the order given. For example, Paint("box", "letter")
	/// gives two materials named box and letter.
	/// </summary>
	public static GameObject Paint(this GameObject g, params string[] materials) { g.AddComponent<Renderer>().sharedMaterials = materials.Select(m => new Material(m)).ToArray(); return g; }
	public static GameObject Under(this GameObject g, GameObject parent) { g.transform.parent = parent.transform; return g; }
	/// <summary>
	/// Returns the result of Host.Prefab, not g, so callers store that result.
	/// </summary>
	public static GameObject Prefab(this GameObject g) { return Host.Prefab(g); }
	public static T Add<T>(this GameObject g) where T : Component { return g.AddComponent<T>(); }

	public static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	public static AudioClip[] Clips(params string[] names) { return names.Select(Clip).ToArray(); }
	public static Texture2D Tex(string name) { return new Texture2D { name = name }; }
	/// <summary>
	/// Numbers from 0: Texs("bar", 3) gives bar 0, bar 1 and bar 2.
	/// </summary>
	public static Texture2D[] Texs(string prefix, int count) { return Enumerable.Range(0, count).Select(i => Tex(prefix + " " + i)).ToArray(); }
	public static GUISkin Skin(string name) { return new GUISkin { name = name }; }
	/// <summary>
	/// Gives 26 one-character strings counting up from first: 'a' gives a to z and 'A' gives A to
	/// Z.
	/// </summary>
	public static string[] Letters(char first) { return Enumerable.Range(0, 26).Select(i => ((char)(first + i)).ToString()).ToArray(); }

	public static GameObject Camera(float x, float y, float z, float pitch = 0)
	{
		// Tagged MainCamera, the tag Unity's Camera.main looks up. Program's Look finds the camera
		// that way. The pitch turns the camera around x only.
		GameObject g = Make("Main Camera", x, y, z, tag: "MainCamera");
		g.transform.rotation = Quaternion.Euler(pitch, 0, 0);
		g.Add<Camera>();
		return g;
	}

	// A particle effect kept as a prefab, tagged so that the rooms can clear its copies.
	public static T Particles<T>(string name) where T : Component
	{
		GameObject g = Make(name, 0, 0, 0, tag: "Particle");
		// Any T other than ParticleSystem gets a ParticleEmitter on the same object first, so a
		// ParticleAnimator has an emitter beside it.
		if (typeof(T) != typeof(ParticleSystem)) g.Add<ParticleEmitter>();
		T made = g.Add<T>();
		// Called for its effect only: the result is dropped, and the component made on g is
		// returned.
		g.Prefab();
		return made;
	}

	// A scene emitter, off until the room turns it on.
	public static T Emitter<T>(string name, float x, float y, float z) where T : Component
	{
		GameObject g = Make(name, x, y, z);
		g.Add<ParticleEmitter>().emit = false;
		// Every emitter made here starts with emit false. When T is ParticleEmitter, the emitter
		// just added is returned rather than adding a second one.
		return typeof(T) == typeof(ParticleEmitter) ? g.GetComponent<T>() : g.Add<T>();
	}

	public static GameObject Hydrant(float x, float y, float z)
	{
		GameObject g = Make("Fire Hydrant", x, y, z, 1, 2, 1, "FireHydrant").Body().Paint("FireHydrant");
		g.rigidbody.mass = 20;
		// The texture is loaded by path from Resources and set on the single material that Paint
		// made.
		g.renderer.sharedMaterial.mainTexture = (Texture)Resources.Load("FireHydrant/FireHydrantRed");
		return g;
	}

	// The hub's doors to the next and the previous room.
	public static void Doors(float x, float y, float z, float apart)
	{
		// The two doors sit apart on either side of x. For example, Doors(-0.5f, 1.5f, 0, 8) puts
		// Door Plus at x 7.5 and Door Minus at x -8.5, each 0.2 deep in z.
		Make("Door Plus", x + apart, y, z, 1.5f, 3, 0.2f, "DoorPlus").Solid().Paint("door");
		Make("Door Minus", x - apart, y, z, 1.5f, 3, 0.2f, "DoorMinus").Solid().Paint("door");
	}
}
