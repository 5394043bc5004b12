// Stand-in for the Unity engine: objects, components and the hierarchy, as far as the game's scripts use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		static int nextId;
		readonly int instanceId = ++nextId;
		public string name;
		internal bool destroyed;

		public int GetInstanceID() { return instanceId; }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (!ReferenceEquals(obj, null)) Host.pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			while (go.transform.parent != null) go = go.transform.parent.gameObject;
			go.keep = true;
		}

		/// <summary>
		/// Only a GameObject can be copied here, and passing a component fails the cast. Unity also
		/// copies a component's GameObject and returns the copied component.
		/// </summary>
		public static Object Instantiate(Object original) { return ((GameObject)original).Clone(); }

		public static Object[] FindSceneObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in Host.Active())
			{
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
			}
			return found.ToArray();
		}

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool an = ReferenceEquals(a, null) || a.destroyed, bn = ReferenceEquals(b, null) || b.destroyed;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : ReferenceEquals(o, null) && destroyed; }
		public override int GetHashCode() { return instanceId; }
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true, keep;
		public readonly Transform transform;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene) Host.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// The new component gets no Awake or OnEnable here. Unity sends them at once when the
			// object is active.
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public bool active { get { return activeSelf; } set { SetActive(value, false); } }
		internal bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActiveRecursively(bool state) { SetActive(state, true); }

		void SetActive(bool state, bool recursive)
		{
			var tree = transform.Subtree();
			var was = tree.ConvertAll(t => t.gameObject.activeInHierarchy);
			foreach (Transform t in tree) if (recursive || t == transform) t.gameObject.activeSelf = state;
			for (int i = 0; i < tree.Count; i++)
			{
				GameObject go = tree[i].gameObject;
				if (was[i] && !go.activeInHierarchy) go.Deactivated();
				else if (!was[i] && go.activeInHierarchy) go.Activated();
			}
		}

		// Awake once, then OnEnable on enabled behaviours: when the object first becomes active, and on each activation.
		internal void Activated()
		{
			foreach (Component c in components.ToArray())
			{
				if (c.destroyed) continue;
				if (!c.awoken) { c.awoken = true; Host.Send(c, "Awake"); }
				if (c is Behaviour b && b.enabled && !c.destroyed) Host.Send(c, "OnEnable");
			}
		}
		internal void Deactivated()
		{
			foreach (Component c in components.ToArray()) if (c is Behaviour b && b.enabled && c.awoken) Host.Send(c, "OnDisable");
		}

		public static GameObject Find(string name)
		{
			// This matches the exact name only. Unity also accepts a path with slashes to reach a
			// child.
			foreach (GameObject go in Host.Active()) if (go.name == name) return go;
			return null;
		}

		public T GetComponent<T>() where T : class { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T[] GetComponentsInChildren<T>() where T : class
		{
			var found = new List<T>();
			foreach (Transform t in transform.Subtree())
				if (t.gameObject.activeInHierarchy)
					foreach (Component c in t.gameObject.components) if (!c.destroyed && c is T tc) found.Add(tc);
			return found.ToArray();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		// Copies the object, its components and its children; references inside the copied tree point at the copies.
		internal GameObject Clone()
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(map, null);
			foreach (Object o in map.Values)
			{
				if (!(o is Component c) || c is Transform) continue;
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object r && map.TryGetValue(r, out Object mapped)) f.SetValue(c, mapped);
			}
			foreach (Transform t in copy.transform.Subtree()) if (t.gameObject.activeInHierarchy) t.gameObject.Activated();
			return copy;
		}

		GameObject CopyTree(Dictionary<Object, Object> map, Transform parent)
		{
			// The copy keeps the original's name. Unity appends (Clone) to it.
			var copy = new GameObject(name) { activeSelf = activeSelf };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = c.Copy(copy);
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in transform.children.ToArray()) child.gameObject.CopyTree(map, copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
		public new string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal Component Copy(GameObject owner)
		{
			// This copies every field, private ones included. Unity copies only serialized fields
			// and leaves the others as a new instance has them.
			var c = (Component)MemberwiseClone();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T[] GetComponents<T>() where T : class
		{
			var found = new List<T>();
			foreach (Component c in gameObject.components) if (!c.destroyed && c is T tc) found.Add(tc);
			return found.ToArray();
		}
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
				foreach (Component c in t.gameObject.components.ToArray())
					received |= Host.Send(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (!destroyed && awoken && gameObject.activeInHierarchy) Host.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();
		Quaternion _rotation = Quaternion.identity;
		/// <summary>
		/// This is a plain position with no parent offset, so moving or turning a parent leaves its
		/// children where they are. In Unity, children move with their parent.
		/// </summary>
		public Vector3 position;

		public Quaternion rotation { get { return _rotation; } set { _rotation = value.Normalized(); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (_parent != null) _parent.children.Remove(this);
				_parent = value;
				if (value != null) value.children.Add(this);
			}
		}
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		internal List<Transform> Subtree()
		{
			var list = new List<Transform> { this };
			for (int i = 0; i < list.Count; i++) list.AddRange(list[i].children);
			return list;
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		// The pixels are held only once one is set: the scenes' full-screen placeholders never are.
		public void SetPixel(int x, int y, Color color) { (pixels = pixels ?? new Color[width * height])[y * width + x] = color; }
		/// <summary>
		/// This does nothing here. In Unity it makes the SetPixel changes take effect on the
		/// texture used for drawing.
		/// </summary>
		public void Apply() { }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		readonly Dictionary<string, Matrix4x4> matrices = new Dictionary<string, Matrix4x4>();
		public Material(string contents) { name = contents.Split('"').Length > 1 ? contents.Split('"')[1] : contents; }
		public void SetMatrix(string propertyName, Matrix4x4 matrix) { matrices[propertyName] = matrix; }
		public Matrix4x4 GetMatrix(string propertyName) { return matrices[propertyName]; }
	}

	public static class RenderSettings
	{
		public static Material skybox;
		public static Color ambientLight;
	}

	public class GUIStyle { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material("Default") };
	}
	public class MeshRenderer : Renderer { }
	public class Rigidbody : Component { }
	public class Collider : Component { }
	public class SphereCollider : Collider { public float radius = 0.5f; }
	public class LensFlare : Behaviour { public float brightness = 1; }

	public class AnimationState
	{
		public float speed = 1, length;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		readonly Queue<AnimationState> queue = new Queue<AnimationState>();
		AnimationState current;
		float start;

		public void AddClip(string name, float length) { clips[name] = new AnimationState { length = length }; }
		public AnimationState this[string name] { get { return clips[name]; } }

		public bool Play(string name, PlayMode mode)
		{
			queue.Clear();
			// An unknown clip name throws here. Unity's Play returns false instead.
			current = clips[name];
			start = Time.time;
			return true;
		}
		public AnimationState PlayQueued(string name)
		{
			if (!isPlaying) Play(name, PlayMode.StopAll);
			else queue.Enqueue(clips[name]);
			return clips[name];
		}
		public bool isPlaying
		{
			get
			{
				while (current != null && Time.time >= start + current.length / current.speed)
				{
					start += current.length / current.speed;
					current = queue.Count > 0 ? queue.Dequeue() : null;
				}
				return current != null;
			}
		}
	}

	public enum PlayMode { StopAll }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera mainCamera
		{
			get
			{
				// This returns the first enabled camera on an active object, whatever its tag.
				// Unity's main camera is the enabled one tagged MainCamera.
				foreach (GameObject go in Host.Active())
					foreach (Component c in go.components) if (c is Camera cam && cam.enabled && !c.destroyed) return cam;
				return null;
			}
		}

		float TanHalf { get { return Mathf.Tan(fieldOfView * Mathf.PI / 360); } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			var local = new Vector3((position.x / Screen.width * 2 - 1) * TanHalf * aspect, (position.y / Screen.height * 2 - 1) * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((local.x / (local.z * TanHalf * aspect) + 1) / 2 * Screen.width, (local.y / (local.z * TanHalf) + 1) / 2 * Screen.height, local.z);
		}
	}
}
