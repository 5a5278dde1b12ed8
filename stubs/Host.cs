// Stand-in for the Unity player loop, the host's part: the scene table, one frame at a time,
// messages, coroutines, destroys, scene loads and the screen as text. Unity itself can't be had
// here; the example and the tests drive the scripts through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Host
	{
		public const float FrameTime = 1f / 30;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		// An async load ends at the end of the 30th frame after it, as a load takes a while on a phone.
		public const int LoadFrames = 30;
		static int pendingLevel = -1, loadFrame;
		static AsyncOperation pendingOperation;
		internal static int frame;

		// Set by the host before a frame; read by Input and GUI in it.
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		public static Vector2? click;
		public static string typed = "";

		public static bool quit;
		public static readonly List<string> drawn = new List<string>();

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		/// <summary>Starts afresh: no scenes, no objects, time at 0.</summary>
		public static void Reset()
		{
			Unload();
			scenes.Clear();
			pendingLevel = -1; frame = 0; quit = false;
			Time.time = 0; Time.deltaTime = 0; Time.timeScale = 1;
			UnityEngine.Screen.width = 800; UnityEngine.Screen.height = 480;
			Application.loadedLevel = 0; Application.loadedLevelName = null;
			ClearInput();
		}

		public static void ClearInput()
		{
			touches = new Touch[0]; keysDown.Clear(); keysUp.Clear(); click = null; typed = "";
		}

		/// <summary>Keeps a built object out of the scene, as a prefab to copy from.</summary>
		public static GameObject Prefab(GameObject root)
		{
			objects.Remove(root);
			root.inScene = false;
			foreach (var child in root.transform.children) Prefab(child.gameObject);
			return root;
		}

		public static void LoadLevel(int index)
		{
			Unload();
			pendingLevel = -1;
			drawn.Clear();
			Application.loadedLevel = index;
			Application.loadedLevelName = scenes[index].Key;
			scenes[index].Value();
			foreach (var b in Active<MonoBehaviour>()) Send(b, "OnLevelWasLoaded", index, true);
		}

		// Every scene object is destroyed; static fields are kept.
		static void Unload()
		{
			foreach (var o in objects.ToList()) Gone(o);
			objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); Camera.visible.Clear(); Physics.inside.Clear();
		}

		// The scene loads at the end of the frame that asks for it, or that many frames after it.
		internal static AsyncOperation RequestLoad(int index, int frames)
		{
			pendingLevel = index;
			loadFrame = frame + frames;
			return pendingOperation = new AsyncOperation();
		}
		internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.Key == name); }

		// The components of type T on active objects, in creation order.
		internal static List<T> Active<T>()
		{
			return objects.Where(o => o.active).SelectMany(o => o.components.OfType<T>()).ToList();
		}
		static bool Live(MonoBehaviour b) { return !b.destroyed && b.owner.active && !b.owner.destroyed; }

		/// <summary>One frame of the game, with the input set before it.</summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var b in Active<MonoBehaviour>()) if (!b.awoken) { b.awoken = true; Send(b, "Awake", null, false); }
			foreach (var b in Active<MonoBehaviour>())
				if (!b.started && b.enabled && Live(b))
				{
					b.started = true;
					Send(b, "Start", null, false);
					Send(b, "Main", null, false);
				}
			if (click.HasValue) Physics.MouseDown(click.Value);
			foreach (var name in new[] { "FixedUpdate", "Update" })
				foreach (var b in Active<MonoBehaviour>()) if (b.started && b.enabled && Live(b)) Send(b, name, null, false);
			foreach (var c in Active<Component>())
			{
				(c as Animation)?.Advance();
				(c as AudioSource)?.Advance();
			}
			RunCoroutines();
			Physics.Triggers();
			Camera.Visibility();
			drawn.Clear();
			foreach (var b in Active<MonoBehaviour>()) if (b.started && b.enabled && Live(b)) Send(b, "OnGUI", null, false);
			EndFrame();
		}

		static void EndFrame()
		{
			foreach (var o in destroyQueue.ToList())
			{
				if (o is GameObject go) DestroyObject(go);
				else if (o is Component c && c.owner != null) { Gone(c); c.owner.components.Remove(c); }
			}
			destroyQueue.Clear();
			if (pendingLevel < 0) return;
			if (frame < loadFrame) pendingOperation.progress = 1 - (float)(loadFrame - frame) / LoadFrames;
			else
			{
				LoadLevel(pendingLevel);
				pendingOperation.progress = 1;
			}
		}

		static void DestroyObject(GameObject go)
		{
			if (go.destroyed) return;
			foreach (var child in go.transform.children.ToList()) DestroyObject(child.gameObject);
			Gone(go);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
		}

		// A script that has awoken gets OnDestroy as it goes, alone or with its object.
		static void Gone(GameObject go)
		{
			foreach (var c in go.components.ToList()) Gone(c);
			go.destroyed = true;
		}
		static void Gone(Component c)
		{
			if (c is MonoBehaviour b && b.awoken && !b.destroyed) Send(b, "OnDestroy", null, false);
			c.destroyed = true;
		}

		// --- messages -------------------------------------------------------------------------

		internal static void Send(GameObject target, string name, object value, bool hasValue, bool require = false)
		{
			bool received = false;
			foreach (var b in target.components.OfType<MonoBehaviour>().ToList())
				received |= Send(b, name, value, hasValue);
			if (require && !received) throw new InvalidOperationException("SendMessage " + name + " has no receiver!");
		}

		// Calls every method of that name on the script, with the value or with none; one that
		// returns IEnumerator runs as a coroutine. An exception is printed, as Unity does.
		internal static bool Send(MonoBehaviour b, string name, object value, bool hasValue)
		{
			var type = b.GetType();
			if (!methods.TryGetValue((type, name), out var found))
			{
				var list = new List<MethodInfo>();
				for (var t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !list.Any(k => k.GetBaseDefinition() == m.GetBaseDefinition())));
				methods[(type, name)] = found = list.ToArray();
			}
			foreach (var m in found)
			{
				var args = m.GetParameters().Length == 0 ? null : new[] { hasValue ? value : null };
				try
				{
					var result = m.Invoke(b, args);
					if (result is IEnumerator routine) StartCoroutine(b, routine);
				}
				catch (TargetInvocationException e)
				{
					Debug.Log(e.InnerException.GetType().Name + " in " + type.Name + "." + name + ": " + e.InnerException.Message);
				}
			}
			return found.Length > 0;
		}

		internal static Type FindType(string name)
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				var t = assembly.GetType(name) ?? assembly.GetType("UnityEngine." + name);
				if (t != null) return t;
			}
			throw new ArgumentException("No script or component named " + name);
		}

		// --- coroutines -----------------------------------------------------------------------

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			if (owner.destroyed || !owner.owner.active) { co.done = true; return co; }
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static void Step(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e)
			{
				Debug.Log(e.GetType().Name + " in a coroutine of " + co.owner.GetType().Name + ": " + e.Message);
				more = false;
			}
			if (!more) { co.done = true; coroutines.Remove(co); return; }
			co.waitFor = co.routine.Current as Coroutine;
			co.resumeAt = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			co.resumeFrame = frame + 1;
		}

		static void RunCoroutines()
		{
			foreach (var co in coroutines.ToList())
			{
				if (co.done) continue;
				if (!Live(co.owner)) { co.done = true; coroutines.Remove(co); continue; }
				if (frame < co.resumeFrame || Time.time < co.resumeAt - 1e-5f || co.waitFor != null && !co.waitFor.done) continue;
				Step(co);
			}
		}

		// --- the screen as text -----------------------------------------------------------------

		/// <summary>What is shown and heard now: the scene, GUI textures and texts, playing clips,
		/// sounds, emitters, what OnGUI drew, and the renderers in the main camera's view. Rects and
		/// offsets count in screen points from the bottom left.</summary>
		public static string Screen()
		{
			var text = new StringBuilder("scene " + Application.loadedLevel + " " + Application.loadedLevelName + "\n");
			foreach (var o in objects.Where(o => o.active))
			{
				var tex = o.GetComponent<GUITexture>();
				if (tex != null && tex.enabled && tex.texture != null)
					text.Append("  texture " + tex.texture.name + " " + tex.GetScreenRect() + (tex.color.a < 1 ? " alpha " + tex.color.a : "") + "\n");
				var label = o.GetComponent<GUIText>();
				if (label != null && label.enabled) text.Append("  text " + o.name + ": " + label.text + " at " + Pair(label.pixelOffset, "0") + "\n");
				var animation = o.GetComponent<Animation>();
				if (animation != null && animation.isPlaying) text.Append("  clip " + o.name + ": " + string.Join(", ", animation.Playing) + "\n");
				var audio = o.GetComponent<AudioSource>();
				if (audio != null)
					foreach (var clip in audio.sounding.Select(s => s.clip).Prepend(audio.isPlaying ? audio.clip : null).Where(c => c != null))
						text.Append("  sound " + o.name + ": " + clip.name + " volume " + audio.volume.ToString("0.##") + "\n");
				var emitter = o.GetComponent<ParticleEmitter>();
				if (emitter != null && emitter.emit) text.Append("  emitting " + o.name + "\n");
			}
			foreach (var d in drawn) text.Append("  gui " + d + "\n");
			foreach (var r in Active<Renderer>().Where(r => r.enabled && Camera.visible.Contains(r)))
			{
				var t = r.owner.transform;
				text.Append("  seen " + r.owner.name + " " + t.position);
				if (Math.Abs(t.rotation.w) < 0.99999f) text.Append(" rotation " + t.eulerAngles);
				foreach (var offset in r.material.offsets) text.Append(" offset " + Pair(offset.Value, "0.00"));
				text.Append("\n");
			}
			return text.ToString();
		}

		static string Pair(Vector2 v, string format) { return "(" + v.x.ToString(format) + ", " + v.y.ToString(format) + ")"; }
	}

	public sealed class AsyncOperation
	{
		public float progress;
	}
}
