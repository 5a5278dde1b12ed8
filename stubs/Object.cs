// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour):
// only what the game's scripts use. Unity itself can't be had here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] string objectName;
		[NonSerialized] internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original)
		{
			// Only a GameObject can be copied, as anything else fails the cast, where Unity also
			// takes a component. The copy keeps the original's name where Unity appends (Clone),
			// and its scripts get Awake at the next Host.Frame instead of during the call.
			return GameObject.Clone((GameObject)original, null, new Dictionary<object, object>());
		}
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var copy = (GameObject)Instantiate(original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
		public static void Destroy(Object obj) { if (obj) Host.destroyQueue.Add(obj); }
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool activeSelf = true;
		[NonSerialized] internal bool inScene;
		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			inScene = true;
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool active
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
			set { activeSelf = value; }
		}
		public void SetActiveRecursively(bool state)
		{
			activeSelf = state;
			foreach (var child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		void Attach(Component c) { c.owner = this; components.Add(c); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.type) == null) AddComponent(req.type);
			var c = (Component)Activator.CreateInstance(type);
			Attach(c);
			return c;
		}
		public Component AddComponent(string typeName) { return AddComponent(Host.FindType(typeName)); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(string typeName) { return GetComponent(Host.FindType(typeName)); }
		public T GetComponentInChildren<T>() where T : Component
		{
			if (!active) return null;
			var own = GetComponent<T>();
			if (own != null) return own;
			foreach (var child in transform.children)
			{
				var found = child.gameObject.GetComponentInChildren<T>();
				if (found != null) return found;
			}
			return null;
		}

		/// <summary>
		/// This sends to the object whether or not it is active, while Unity sends no messages to
		/// inactive objects.
		/// </summary>
		public void SendMessage(string methodName, SendMessageOptions options) { Host.Send(this, methodName, null, false, options == SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Host.Send(this, methodName, value, true, options == SendMessageOptions.RequireReceiver); }

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		static IEnumerable<GameObject> Live { get { return Host.objects.Where(o => o.active && !o.destroyed).ToList(); } }
		/// <summary>
		/// Only an exact name is matched, without Unity's slash-separated paths, and a tag that is
		/// not defined just finds nothing here, where Unity throws.
		/// </summary>
		public static GameObject Find(string name) { return Live.FirstOrDefault(o => o.name == name); }
		public static GameObject FindWithTag(string tag) { return Live.FirstOrDefault(o => o.tag == tag); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return Live.Where(o => o.tag == tag).ToArray(); }

		// A copy of original and its children, outside any parent; references inside the copied
		// hierarchy point at the copies.
		internal static GameObject Clone(GameObject original, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(original.name) { tag = original.tag, activeSelf = original.activeSelf };
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localRotation = original.transform.localRotation;
			var pairs = new List<KeyValuePair<Component, Component>>();
			foreach (var c in original.components)
			{
				if (c is Transform || c.destroyed) continue;
				var n = (Component)Activator.CreateInstance(c.GetType());
				copy.Attach(n);
				map[c] = n;
				pairs.Add(new KeyValuePair<Component, Component>(c, n));
			}
			foreach (var child in original.transform.children.ToList()) Clone(child.gameObject, copy.transform, map);
			foreach (var pair in pairs)
				for (var t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsNotSerialized && !f.IsInitOnly)
						{
							var v = f.GetValue(pair.Key);
							f.SetValue(pair.Value, v != null && map.TryGetValue(v, out var mapped) ? mapped : v);
						}
			return copy;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;

		public GameObject gameObject
		{
			get
			{
				if (destroyed) throw new MissingReferenceException("The " + GetType().Name + " has been destroyed but you are still trying to access it.");
				return owner;
			}
		}
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string typeName) { return gameObject.GetComponent(typeName); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
		public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }

		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }
		public Camera camera { get { return gameObject.camera; } }
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field: changing it calls no OnEnable or OnDisable, as Unity's property does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool awoken, started;

		/// <summary>
		/// An inactive object's routine silently never runs here, where Unity logs an error.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal float resumeAt;
		internal int resumeFrame;
		internal Coroutine waitFor;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
