// Part of a stand-in for the Unity engine (not Unity itself): scene objects and their components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		/// <summary>
		/// Only a null reference converts to false here, while in Unity a destroyed object also
		/// converts to false.
		/// </summary>
		public static implicit operator bool(Object o) => o != null;

		// A GameObject is cloned into the scene: same name and tag, a copy of each component, at position,
		// active, no parent. Anything else is copied as it is.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			if (original == null) throw new System.ArgumentException("The Object you want to instantiate is null.");
			if (!(original is GameObject g)) return (Object)original.MemberwiseClone();
			// Rotation is ignored and children aren't cloned, unlike Unity, which copies the whole
			// hierarchy.
			var c = new GameObject(g.name) { tag = g.tag };
			c.components.Clear();
			foreach (var k in g.components) {
				var n = (Component)k.MemberwiseClone();
				n.gameObject = c;
				if (n is Renderer r && r.material != null) r.material = r.material.Copy();
				c.components.Add(n);
			}
			c.transform.position = position;
			c.transform.parent = null;
			return c;
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		bool on = true;
		public string tag { get; set; } = "Untagged";

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => on;
		public void SetActive(bool value) => on = value;
		public bool active { get => on; set => on = value; }
		public Renderer renderer => GetComponent<Renderer>();
		public GUIText guiText => GetComponent<GUIText>();

		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			foreach (var c in components) if (c is T t) return t;
			return null;
		}

		public void SendMessage(string methodName, SendMessageOptions options) => Engine.Send(this, methodName, false, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => Engine.Send(this, methodName, true, value, options);

		// Active objects only, in creation order.
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.on && g.name == name);
		/// <summary>
		/// An undefined tag gives an empty array here, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(g => g.on && g.tag == tag).ToArray();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => gameObject.SendMessage(methodName, value, options);
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Transform parent { get; set; }
	}

	public class Behaviour : Component {
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Renderer : Component {
		public bool enabled { get; set; } = true;
		public Material material { get; set; } = new Material();
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object {
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string name, Texture texture) => textures[name] = texture;
		public Texture mainTexture {
			get => textures.TryGetValue("_MainTex", out var t) ? t : null;
			set => textures["_MainTex"] = value;
		}
		internal Material Copy() {
			var m = (Material)MemberwiseClone();
			m.textures = new Dictionary<string, Texture>(textures);
			return m;
		}
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class GUISkin : Object { }

	// Screen rectangles are in pixels, y up from the bottom; they ignore the active state.
	public abstract class GUIElement : Behaviour {
		public abstract Rect GetScreenRect();
		// Edges included; an empty rectangle hits nothing.
		public bool HitTest(Vector3 p) {
			var r = GetScreenRect();
			return r.width > 0 && r.height > 0 && p.x >= r.xMin && p.x <= r.xMax && p.y >= r.yMin && p.y <= r.yMax;
		}
	}

	public class GUITexture : GUIElement {
		public Texture texture { get; set; }
		public Rect pixelInset { get; set; }
		public override Rect GetScreenRect() {
			var p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : GUIElement {
		public string text { get; set; } = "";
		public int fontSize { get; set; }
		public override Rect GetScreenRect() {
			var p = transform.position;
			// Unity measures the glyphs, but here the width is half the font size per character. A
			// fontSize of 0 gives an empty rect here, where Unity uses the font's default size.
			return new Rect(p.x * Screen.width, p.y * Screen.height - fontSize, (text ?? "").Length * fontSize / 2, fontSize);
		}
	}
}
