// Stand-in for Unity's GUI elements, the immediate GUI, assets, renderers, cameras and particle
// emitters. There is no renderer: what would be drawn is kept as state that Host.Screen lists.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Texture2D : Object
	{
		public Texture2D(string name) { this.name = name; }
	}

	public class Font : Object { }

	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AnimationClip : Object
	{
		public float length;
		public AnimationClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class GUITexture : Behaviour
	{
		public Texture2D texture;
		public Color color = new Color(1, 1, 1, 1);
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			var p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
		public bool HitTest(Vector3 screenPosition) { return GetScreenRect().Contains(screenPosition); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Vector2 pixelOffset;

		public Rect GetScreenRect()
		{
			var p = transform.position;
			int size = fontSize > 0 ? fontSize : 16;
			return new Rect(p.x * Screen.width + pixelOffset.x, p.y * Screen.height + pixelOffset.y, text.Length * size / 2, size);
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin
	{
		public Font font;
		public GUIStyle label = new GUIStyle(), button = new GUIStyle(), textField = new GUIStyle();
	}

	// Rects count from the top left, as in Unity's GUI; what is drawn is kept with its rect in
	// screen points from the bottom left.
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		static void Draw(string kind, Rect r, string text)
		{
			Host.drawn.Add(kind + " \"" + text + "\" " + new Rect(r.x, Screen.height - r.y - r.height, r.width, r.height));
		}
		public static void Box(Rect position, string text) { Draw("box", position, text); }
		public static void Label(Rect position, string text) { Draw("label", position, text); }
		public static bool Button(Rect position, string text)
		{
			Draw("button", position, text);
			return Host.click.HasValue && position.Contains(new Vector2(Host.click.Value.x, Screen.height - Host.click.Value.y));
		}
		public static string TextField(Rect position, string text, int maxLength)
		{
			foreach (char c in Host.typed)
				text = c == '\b' ? (text.Length > 0 ? text.Substring(0, text.Length - 1) : text) : text + c;
			if (text.Length > maxLength) text = text.Substring(0, maxLength);
			Draw("field", position, text);
			return text;
		}
	}

	public class Material
	{
		public readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>(), scales = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public void SetTextureScale(string propertyName, Vector2 scale) { scales[propertyName] = scale; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
		public bool isVisible { get { return Camera.visible.Contains(this); } }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	// The camera looks along +z from its position; an object is in view where its position lies
	// within the field of view at its depth.
	public class Camera : Behaviour
	{
		internal static readonly HashSet<Renderer> visible = new HashSet<Renderer>();
		public float fieldOfView = 60;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get { return Host.objects.Where(o => o.active).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		internal bool InView(Vector3 point, out Vector2 screenPoint)
		{
			var d = point - transform.position;
			float half = d.z * (float)Math.Tan(fieldOfView * Math.PI / 360);
			screenPoint = d.z > 0 ? new Vector2((d.x / (half * aspect) + 1) / 2 * Screen.width, (d.y / half + 1) / 2 * Screen.height) : new Vector2(-1, -1);
			return d.z > 0 && Math.Abs(d.x) <= half * aspect && Math.Abs(d.y) <= half;
		}

		// Sends OnBecameVisible and OnBecameInvisible as renderers enter and leave the view.
		internal static void Visibility()
		{
			var cam = main;
			foreach (var r in Host.Active<Renderer>())
			{
				bool seen = cam != null && r.enabled && cam.InView(r.owner.transform.position, out _);
				if (seen && visible.Add(r)) Host.Send(r.owner, "OnBecameVisible", null, false);
				else if (!seen && visible.Remove(r)) Host.Send(r.owner, "OnBecameInvisible", null, false);
			}
			visible.RemoveWhere(r => r.destroyed || !r.owner.active);
		}
	}
}
