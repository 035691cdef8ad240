// Stands in for the Unity engine: GameObject, Component, Behaviour and MonoBehaviour (messages and
// coroutines), with the scene placeholders that stand for the editor-made scene.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfFlag = true;
		/// <summary>Made by GameObject.Find for a scene object that is not written; GetComponent adds what is asked.</summary>
		internal bool placeholder;
		readonly Transform transformComponent;

		public string tag = "Untagged";

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool register)
		{
			this.name = name;
			transformComponent = new Transform();
			transformComponent.gameObject = this;
			components.Add(transformComponent);
			if (register) EngineHost.register(this);
		}

		public Transform transform { get { return transformComponent; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfFlag; } }

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeSelfFlag) return false;
				Transform p = transformComponent.parentTransform;
				return p == null || p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			if (destroyed || activeSelfFlag == value) return;
			EngineHost.changeActivation(this, () => activeSelfFlag = value);
		}

		/// <summary>The scene object of that name (an active one first); a placeholder at the root if the scene holds none.</summary>
		public static GameObject Find(string name)
		{
			return EngineHost.findOrMakePlaceholder(name);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T) return (T)(object)c;
			if (placeholder && typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract)
				return (T)(object)AddComponent(typeof(T));
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (Component c in components)
				if (c is T) list.Add((T)(object)c);
			return list.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds the component (and what it requires); on an active object Awake and OnEnable run at once.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				bool present = false;
				foreach (Component c in components) present |= r.m_Type0.IsInstanceOfType(c);
				if (!present) AddComponent(r.m_Type0);
			}
			var added = (Component)Activator.CreateInstance(type, true);
			added.gameObject = this;
			components.Add(added);
			if (activeInHierarchy) EngineHost.awaken(added);
			return added;
		}

		/// <summary>Calls that method (any access) on each component of this object.</summary>
		public void SendMessage(string methodName) { EngineHost.sendMessage(this, methodName, null); }

		public void SendMessage(string methodName, object value) { EngineHost.sendMessage(this, methodName, new[] { value }); }
	}

	public class Component : Object
	{
		internal bool awakened;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool enabledFlag = true;

		/// <summary>OnEnable / OnDisable run when this changes on an active object.</summary>
		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (enabledFlag == value) return;
				enabledFlag = value;
				if (!destroyed && awakened && gameObject.activeInHierarchy)
					EngineHost.callMessage(this, value ? "OnEnable" : "OnDisable");
			}
		}

		public bool isActiveAndEnabled { get { return !destroyed && enabledFlag && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine up to its first yield now, then steps it once a frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) return null;
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var co = new Coroutine(this, routine);
			EngineHost.coroutines.Add(co);
			EngineHost.stepCoroutine(co);
			return co;
		}
	}

	/// <summary>A running routine, stepped once a frame.</summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal int lastStepFrame = -1;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}
}
