// Stands in for the Unity engine's player loop: the scene's objects, the frame (Start once, Update,
// coroutine steps, LateUpdate, OnGUI, due destroys, level loads), messages to behaviours (an
// exception a behaviour throws is reported as LogType.Exception and the frame goes on), and the
// driver calls that the start (host/) and the tests use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>Application.LoadLevel(name) calls it at the end of the frame (the start sets it).</summary>
		public static Action<string> levelLoader;
		/// <summary>Application.persistentDataPath reads it.</summary>
		public static string persistentDataPath = defaultPersistentDataPath();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
		static string pendingLevel;
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		static string defaultPersistentDataPath()
		{
			string home = Environment.GetEnvironmentVariable("HOME");
			if (string.IsNullOrEmpty(home)) home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			return Path.Combine(home, ".local/share/game-data");
		}

		/// <summary>Destroys every object (no messages) and clears the scene, Time, Input, coroutines and settings.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			coroutines.Clear();
			pendingDestroys.Clear();
			pendingLevel = null;
			levelLoader = null;
			persistentDataPath = defaultPersistentDataPath();
			Time.reset();
			Input.reset();
			Application.reset();
			AudioSource.playing.Clear();
			Resources.cache.Clear();
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++) RunFrame();
		}

		/// <summary>One frame: Start (once), Update, coroutines, LateUpdate, OnGUI, then the destroys and level load that are due.</summary>
		public static void RunFrame()
		{
			Time.beginFrame();
			Input.beginFrame();

			var behaviours = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);

			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.started && b.awakened && b.isActiveAndEnabled)
				{
					b.started = true;
					callMessage(b, "Start");
				}
			}
			// As in the engine, a behaviour enabled during the Update pass gets its first Update next frame.
			foreach (MonoBehaviour b in behaviours.FindAll(x => x.started && x.isActiveAndEnabled))
				if (b.isActiveAndEnabled) callMessage(b, "Update");

			foreach (Coroutine co in coroutines.ToArray())
				if (co.lastStepFrame != Time.frameCount) stepCoroutine(co);
			coroutines.RemoveAll(co => co.done);

			foreach (MonoBehaviour b in behaviours)
				if (b.started && b.isActiveAndEnabled) callMessage(b, "LateUpdate");
			foreach (MonoBehaviour b in behaviours)
				if (b.started && b.isActiveAndEnabled) callMessage(b, "OnGUI");

			AudioSource.advanceAll(Time.unscaledDeltaTime);

			foreach (var pending in pendingDestroys.ToArray())
			{
				if (pending.Value <= Time.timeAsDouble + 1e-6)
				{
					pendingDestroys.Remove(pending);
					destroyNow(pending.Key);
				}
			}

			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				loadLevel(level);
			}
		}

		public static void SetMousePosition(Vector3 screenPoint) { Input.mousePosition = screenPoint; }

		/// <summary>Input.GetKeyDown(key) is true in the next frame only.</summary>
		public static void PressKeyNextFrame(KeyCode key) { Input.pendingKeys.Add(key); }

		/// <summary>
		/// The object whose enabled collider lies under the screen point (seen through Camera.main on the
		/// x/z grid plane; a box includes its lower edges, not its upper ones); the highest one where
		/// several overlap; null if none.
		/// </summary>
		public static GameObject PickObjectAt(Vector3 screenPoint)
		{
			Vector3 p = Camera.main.ScreenPointToRay(screenPoint).origin;
			GameObject best = null;
			float bestTop = float.NegativeInfinity;
			foreach (GameObject go in objects)
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col == null || !col.enabled) continue;
					Bounds b = col.bounds;
					if (p.x >= b.min.x && p.x < b.max.x && p.z >= b.min.z && p.z < b.max.z && b.max.y > bestTop)
					{
						best = go;
						bestTop = b.max.y;
					}
				}
			}
			return best;
		}

		// ---- the scene ----

		internal static void register(GameObject go)
		{
			objects.Add(go);
			foreach (Transform child in go.transform.children) register(child.gameObject);
		}

		internal static GameObject findOrMakePlaceholder(string name)
		{
			GameObject inactive = null;
			foreach (GameObject go in objects)
			{
				if (go.name != name) continue;
				if (go.activeInHierarchy) return go;
				if (inactive == null) inactive = go;
			}
			if (inactive != null) return inactive;
			var made = new GameObject(name);
			made.placeholder = true;
			return made;
		}

		static List<GameObject> subtree(GameObject root)
		{
			var list = new List<GameObject> { root };
			for (int i = 0; i < list.Count; i++)
				foreach (Transform c in list[i].transform.children) list.Add(c.gameObject);
			return list;
		}

		/// <summary>Applies a change of active flags or parents, then sends Awake/OnEnable or OnDisable where activeInHierarchy changed.</summary>
		internal static void changeActivation(GameObject root, Action change)
		{
			List<GameObject> sub = subtree(root);
			var before = new bool[sub.Count];
			for (int i = 0; i < sub.Count; i++) before[i] = sub[i].activeInHierarchy;
			change();
			for (int i = 0; i < sub.Count; i++)
			{
				bool after = sub[i].activeInHierarchy;
				if (after && !before[i]) onActivated(sub[i]);
				else if (!after && before[i]) onDeactivated(sub[i]);
			}
		}

		/// <summary>Awake and OnEnable for a new tree's active objects (Instantiate).</summary>
		internal static void activateTree(GameObject root)
		{
			foreach (GameObject go in subtree(root))
				if (go.activeInHierarchy) onActivated(go);
		}

		static void onActivated(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed || !go.activeInHierarchy) continue;
				awaken(c);
			}
		}

		internal static void awaken(Component c)
		{
			if (!c.awakened)
			{
				c.awakened = true;
				callMessage(c, "Awake");
			}
			Behaviour b = c as Behaviour;
			if (!c.destroyed && c.gameObject.activeInHierarchy && (b == null || b.enabledFlag))
				callMessage(c, "OnEnable");
		}

		static void onDeactivated(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (c.awakened && (b == null || b.enabledFlag)) callMessage(c, "OnDisable");
			}
			foreach (Coroutine co in coroutines)
				if (co.owner.gameObject == go) co.done = true;
		}

		// ---- destroying ----

		internal static void scheduleDestroy(Object obj, float t)
		{
			pendingDestroys.Add(new KeyValuePair<Object, double>(obj, Time.timeAsDouble + t));
		}

		internal static void destroyNow(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null)
			{
				List<GameObject> sub = subtree(go);
				if (go.activeInHierarchy)
					foreach (GameObject g in sub)
						if (g.activeInHierarchy) onDeactivated(g);
				foreach (GameObject g in sub)
					foreach (Component c in g.components.ToArray())
						if (c.awakened) callMessage(c, "OnDestroy");
				Transform parent = go.transform.parentTransform;
				if (parent != null) parent.children.Remove(go.transform);
				go.transform.parentTransform = null;
				foreach (GameObject g in sub)
				{
					g.destroyed = true;
					foreach (Component c in g.components) markDestroyed(c);
					objects.Remove(g);
				}
			}
			else if (comp != null)
			{
				if (comp is Transform) return;
				Behaviour b = comp as Behaviour;
				if (comp.awakened && comp.gameObject.activeInHierarchy && (b == null || b.enabledFlag))
					callMessage(comp, "OnDisable");
				if (comp.awakened) callMessage(comp, "OnDestroy");
				comp.gameObject.components.Remove(comp);
				markDestroyed(comp);
			}
			else
			{
				obj.destroyed = true;
			}
		}

		static void markDestroyed(Component c)
		{
			c.destroyed = true;
			foreach (Coroutine co in coroutines)
				if (co.owner == c) co.done = true;
			AudioSource a = c as AudioSource;
			if (a != null) AudioSource.playing.Remove(a);
		}

		// ---- levels ----

		internal static void requestLevel(string name) { pendingLevel = name; }

		static void loadLevel(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parentTransform == null) destroyNow(go);
			if (levelLoader != null) levelLoader(name);
			else Debug.Log("LoadLevel: " + name);
		}

		// ---- messages ----

		static MethodInfo findMethod(Type type, string name, int argCount)
		{
			Dictionary<string, MethodInfo> byName;
			if (!methodCache.TryGetValue(type, out byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo>();
			string key = name + "/" + argCount;
			MethodInfo found;
			if (byName.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == argCount && !m.ContainsGenericParameters) { found = m; break; }
				}
				if (found != null) break;
			}
			byName[key] = found;
			return found;
		}

		/// <summary>Calls a parameterless message method if the component has one; an exception is logged, not thrown.</summary>
		internal static void callMessage(Component c, string name)
		{
			MethodInfo m = findMethod(c.GetType(), name, 0);
			if (m != null) invoke(m, c, null);
		}

		internal static void sendMessage(GameObject go, string name, object[] args)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed) continue;
				MethodInfo m = findMethod(c.GetType(), name, args == null ? 0 : args.Length);
				if (m != null) invoke(m, c, args);
			}
		}

		static void invoke(MethodInfo m, object target, object[] args)
		{
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
			}
		}

		// ---- coroutines ----

		/// <summary>Runs the routine to its next yield (the game's routines yield null: one frame).</summary>
		internal static void stepCoroutine(Coroutine co)
		{
			if (co.done) return;
			if (co.owner.destroyed) { co.done = true; return; }
			co.lastStepFrame = Time.frameCount;
			try
			{
				if (!co.routine.MoveNext()) co.done = true;
			}
			catch (Exception e)
			{
				co.done = true;
				Debug.LogException(e);
			}
		}
	}
}
