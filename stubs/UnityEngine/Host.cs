// Stand-in for the Unity engine: the host loop. The program that plays the game registers its scenes here,
// sets the input, steps frames and reads back the screen; the scripts' messages are sent by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
		internal static AsyncOperation pendingLoad;
		static readonly Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly List<KeyCode> keys = new List<KeyCode>();
		static readonly List<string> buttons = new List<string>();

		public const float TimeStep = 0.02f;
		public static IReadOnlyList<Drawn> Screen { get { return GUI.screen; } }
		public static string LoadedScene { get { return Application.loadedLevelName; } }

		public static void RegisterScene(string name, System.Action build) { scenes[name] = build; }
		public static bool HasScene(string name) { return scenes.ContainsKey(name); }

		// Forgets every object, the time and the input: a new run.
		public static void Reset()
		{
			objects.Clear(); pendingDestroy.Clear(); keys.Clear(); buttons.Clear(); GUI.screen.Clear();
			Input.axes.Clear();
			Input.mousePosition = Vector3.zero;
			pendingLoad = null;
			Time.time = 0;
			Application.loadedLevelName = null;
			UnityEngine.Screen.showCursor = true;
			RenderSettings.skybox = null;
			// Every run here starts from seed 0, so random draws repeat between runs, unlike
			// Unity, which seeds its generator differently at each launch.
			Random.seed = 0;
		}

		// Takes an object out of the scene, to be copied with Instantiate.
		public static GameObject Prefab(GameObject go)
		{
			foreach (Transform t in go.transform.Subtree()) objects.Remove(t.gameObject);
			return go;
		}

		public static void PressKey(KeyCode key) { keys.Add(key); }
		public static void PressButton(string name) { buttons.Add(name); }
		public static void SetAxis(string name, float value) { Input.axes[name] = value; }
		public static void SetMouse(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

		public static void Load(string name)
		{
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null && !go.keep) DestroyNow(go);
			Application.loadedLevelName = name;
			int first = objects.Count;
			scenes[name]();
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
				if (!go.destroyed && go.activeInHierarchy) go.Activated();
			DestroyDue();
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++) Frame();
		}

		static void Frame()
		{
			// Each frame lasts exactly TimeStep, 0.02 s, here, unlike Unity, where deltaTime is
			// the measured length of the previous frame.
			Time.deltaTime = TimeStep;
			Time.time += TimeStep;
			Input.keysDown.UnionWith(keys);
			Input.buttonsDown.UnionWith(buttons);
			var events = new List<Event>();
			foreach (KeyCode k in keys)
			{
				events.Add(new Event { type = EventType.KeyDown, keyCode = k });
				events.Add(new Event { type = EventType.KeyUp, keyCode = k });
			}
			events.Add(new Event { type = EventType.Repaint });
			keys.Clear(); buttons.Clear();

			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && Live(b)) { b.started = true; Send(b, "Start"); }
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Live(b)) Send(b, "Update");
			foreach (Event e in events)
			{
				Event.current = e;
				if (e.type == EventType.Repaint) GUI.screen.Clear();
				foreach (MonoBehaviour b in Behaviours())
					if (b.started && Live(b)) { GUI.color = Color.white; Send(b, "OnGUI"); }
			}
			DestroyDue();
			if (pendingLoad != null)
			{
				// An asynchronous load here gains 0.25 progress per frame, and the level loads on
				// the frame after progress reaches 1, unlike Unity, where progress follows the
				// real loading work.
				if (pendingLoad.progress >= 1) { string level = pendingLoad.level; pendingLoad = null; Load(level); }
				else pendingLoad.progress = Mathf.Min(1, pendingLoad.progress + 0.25f);
			}
			Input.keysDown.Clear();
			Input.buttonsDown.Clear();
		}

		// OnApplicationQuit to every script, enabled or not.
		public static void Quit()
		{
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray()) Send(c, "OnApplicationQuit");
		}

		static bool Live(Behaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		internal static GameObject[] Active() { return objects.FindAll(go => !go.destroyed && go.activeInHierarchy).ToArray(); }

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in Active())
				foreach (Component c in go.components) if (c is MonoBehaviour b) list.Add(b);
			return list;
		}

		static void DestroyDue()
		{
			foreach (var p in pendingDestroy.ToArray())
				if (p.Value <= Time.time) { pendingDestroy.Remove(p); DestroyNow(p.Key); }
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
				go.destroyed = true;
				objects.Remove(go);
				go.transform.parent = null;
				return;
			}
			var comp = (Component)o;
			if (comp is Transform) { DestroyNow(comp.gameObject); return; }
			if (comp is Behaviour b && b.enabled && comp.awoken && comp.gameObject.activeInHierarchy) Send(comp, "OnDisable");
			if (comp.awoken) Send(comp, "OnDestroy");
			comp.destroyed = true;
			comp.gameObject.components.Remove(comp);
		}

		// Calls the script's method of that name, whatever its access, inherited ones too; false when it has none.
		internal static bool Send(Component c, string name, object arg = null)
		{
			if (!(c is MonoBehaviour)) return false;
			string key = c.GetType().FullName + "." + name;
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = c.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
				methods[key] = m;
			}
			if (m == null) return false;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				// As in the engine, the script's exception is logged and the frame goes on.
				Debug.LogError(e.InnerException);
			}
			return true;
		}
	}
}
