// Stand-in for the Unity engine (UnityEngine): renderers, materials, textures, particles, animation
// and the camera. Nothing is drawn: these hold the state that the player's screen listing shows.
using System;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public int renderQueue = 2000;
		public Material(string name) { this.name = name; }
		internal Material Clone() { return new Material(name + " (Instance)") { mainTexture = mainTexture, color = color, renderQueue = renderQueue }; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[0];
		[NonSerialized] bool instanced;

		public Material sharedMaterial
		{
			get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; }
			set { if (sharedMaterials.Length == 0) sharedMaterials = new Material[1]; sharedMaterials[0] = value; instanced = false; }
		}
		// Like Unity, the first use of `material` gives this renderer its own copy.
		public Material material
		{
			get
			{
				if (!instanced && sharedMaterial) sharedMaterial = sharedMaterial.Clone();
				instanced = true;
				return sharedMaterial;
			}
			set { sharedMaterial = value; instanced = true; }
		}
		public Material[] materials
		{
			// Gives the shared materials without copying them, whereas Unity's getter first gives
			// the renderer its own instances.
			get { return (Material[])sharedMaterials.Clone(); }
			set { sharedMaterials = (Material[])value.Clone(); }
		}
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true, isPlaying;
		public float startSize = 1;
		public void Play() { isPlaying = true; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public Vector3 localVelocity;
		public int particleCount;
		public void Emit(int count) { particleCount += count; }
	}

	public class ParticleAnimator : Component
	{
		public Vector3 force;
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		/// <summary>
		/// Always reports success, while Unity's Play returns false when there is no default clip.
		/// </summary>
		public bool Play() { isPlaying = true; return true; }
		public void Stop() { isPlaying = false; }
	}

	// A perspective camera along its transform (60 degree field of view).
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject g in Host.Live()) if (g.tag == "MainCamera" && g.GetComponent<Camera>()) return g.GetComponent<Camera>();
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 local = new Vector3((position.x / Screen.width * 2 - 1) * TanHalf * Aspect, (position.y / Screen.height * 2 - 1) * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			// Points behind the camera get x and y of zero here, whereas Unity still computes
			// both.
			if (local.z <= 0) return new Vector3(0, 0, local.z);
			return new Vector3((local.x / (local.z * TanHalf * Aspect) + 1) / 2 * Screen.width,
				(local.y / (local.z * TanHalf) + 1) / 2 * Screen.height, local.z);
		}
	}
}
