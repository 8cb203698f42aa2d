// Stand-in for the Unity engine (UnityEngine): objects, game objects, components, transforms and
// behaviours, with Unity's "destroyed is null" rule, Find, Instantiate and Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		[NonSerialized] internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = !a, bGone = !b;
			return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Equals only compares references here, so a destroyed object does not equal null, whereas
		/// Unity's Equals treats it as null just as the == operator does.
		/// </summary>
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Host.Copy(original, position, rotation); }
		public static void Destroy(Object obj) { if (obj) Host.destroyQueue.Add(obj); }
		public static void DontDestroyOnLoad(Object target) { ((target as Component) ? ((Component)target).gameObject : (GameObject)target).kept = true; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, kept;
		public string tag = "Untagged";
		public bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			Host.scene.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Host.Added(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className) ?? a.GetType("UnityEngine." + className)).First(t => t != null);
			return AddComponent(type);
		}

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && c); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>
		/// A name containing '/' is compared with the whole name in this stub, while Unity reads it
		/// as a path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Host.Live().FirstOrDefault(g => g.name == name); }
		/// <summary>
		/// In this stub a tag that is not defined gives null here and an empty array below, unlike
		/// Unity, which throws for an undefined tag.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Host.Live().FirstOrDefault(g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Host.Live().Where(g => g.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public HingeJoint hingeJoint { get { return GetComponent<HingeJoint>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started;
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		Vector3 worldPosition;
		Quaternion worldRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		[NonSerialized] internal Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		// Moving or turning a transform carries its children with it.
		public Vector3 position
		{
			get { return worldPosition; }
			set { Vector3 delta = value - worldPosition; foreach (Transform t in Tree()) t.worldPosition += delta; }
		}
		public Quaternion rotation
		{
			get { return worldRotation; }
			set
			{
				Quaternion turn = value * Quaternion.Inverse(worldRotation);
				foreach (Transform t in Tree().Skip(1))
				{
					t.worldPosition = worldPosition + turn * (t.worldPosition - worldPosition);
					t.worldRotation = turn * t.worldRotation;
				}
				worldRotation = value;
			}
		}
		public Quaternion localRotation
		{
			get { return parentTransform ? Quaternion.Inverse(parentTransform.rotation) * rotation : rotation; }
			set { rotation = parentTransform ? parentTransform.rotation * value : value; }
		}
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
			}
		}
		public Vector3 lossyScale { get { return parentTransform ? Vector3.Scale(parentTransform.lossyScale, localScale) : localScale; } }

		public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles); }
		public void LookAt(Vector3 target)
		{
			Vector3 forward = target - position, up = Vector3.up;
			if (Vector3.Cross(up, forward.normalized).magnitude < 1e-3f) up = rotation * Vector3.up;
			rotation = Quaternion.LookRotation(forward, up);
		}
		public void DetachChildren() { foreach (Transform child in children.ToList()) child.parent = null; }

		internal IEnumerable<Transform> Tree() { yield return this; foreach (Transform c in children.ToList()) foreach (Transform t in c.Tree()) yield return t; }
	}
}
