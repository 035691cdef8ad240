// Stands in for the Unity engine: Object (null once destroyed), Destroy and Instantiate (a copy of the object, its children and components, whose references to parts of
// the original point at the copy's parts).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public static implicit operator bool(Object o) { return !isNull(o); }

		public static bool operator ==(Object a, Object b)
		{
			bool an = isNull(a), bn = isNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		static bool isNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		/// <summary>Destroys the object at the end of this frame, or after t seconds of frame time.</summary>
		public static void Destroy(Object obj, float t)
		{
			if (isNull(obj)) return;
			EngineHost.scheduleDestroy(obj, t);
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void DestroyImmediate(Object obj)
		{
			if (isNull(obj)) return;
			EngineHost.destroyNow(obj);
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)instantiate(original, null, null); }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)instantiate(original, position, rotation);
		}

		/// <summary>Copies of assets (materials, textures...); game objects are copied by Instantiate.</summary>
		internal virtual Object cloneAsset()
		{
			return (Object)MemberwiseClone();
		}

		static Object instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (isNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject sourceGo = original as GameObject;
			Component sourceComponent = original as Component;
			if (sourceComponent != null) sourceGo = sourceComponent.gameObject;
			if (sourceGo == null)
			{
				Object asset = original.cloneAsset();
				asset.name = original.name + "(Clone)";
				return asset;
			}

			var map = new Dictionary<Object, Object>();
			GameObject copy = copyTree(sourceGo, map);
			copy.name = sourceGo.name + "(Clone)";
			Transform src = sourceGo.transform, dst = copy.transform;
			dst.localPosition = position ?? src.position;
			dst.localRotation = rotation ?? src.rotation;
			dst.localScale = src.localScale;

			foreach (var pair in map)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
					copyFields((Component)pair.Key, (Component)pair.Value, map);
			}
			EngineHost.register(copy);
			EngineHost.activateTree(copy);
			return sourceComponent != null ? map[sourceComponent] : copy;
		}

		static GameObject copyTree(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name, false);
			copy.activeSelfFlag = source.activeSelf;
			copy.tag = source.tag;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				var nc = (Component)Activator.CreateInstance(c.GetType(), true);
				nc.gameObject = copy;
				copy.components.Add(nc);
				map[c] = nc;
			}
			foreach (Transform child in source.transform)
			{
				GameObject childCopy = copyTree(child.gameObject, map);
				childCopy.transform.parentTransform = copy.transform;
				copy.transform.children.Add(childCopy.transform);
			}
			return copy;
		}

		/// <summary>
		/// Copies what the engine would serialize: the public (or [SerializeField]) fields of the
		/// game's scripts, every field of the engine's own components. References to parts of the
		/// original tree point at the copy's parts; arrays and lists are new.
		/// </summary>
		static void copyFields(Component source, Component target, Dictionary<Object, Object> map)
		{
			bool engineType = source.GetType().Namespace != null && source.GetType().Namespace.StartsWith("UnityEngine");
			for (Type t = source.GetType(); t != typeof(Behaviour) && t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					bool serialized = f.IsPublic || f.IsDefined(typeof(SerializeField), true);
					if (!engineType && !serialized) continue;
					if (!copied(f.FieldType, engineType)) continue;
					f.SetValue(target, remap(f.GetValue(source), map));
				}
			}
			if (source is Behaviour) ((Behaviour)target).enabledFlag = ((Behaviour)source).enabledFlag;
		}

		/// <summary>
		/// Values, strings, references to objects, arrays and (in scripts) lists and [Serializable]
		/// classes are copied; other fields (events, dictionaries...) keep what the new component made.
		/// </summary>
		static bool copied(Type t, bool engineType)
		{
			if (t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsArray) return true;
			if (engineType) return false;
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return true;
			return t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System");
		}

		static object remap(object value, Dictionary<Object, Object> map)
		{
			if (value == null) return null;
			Object o = value as Object;
			if (!ReferenceEquals(o, null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array arr = value as Array;
			if (arr != null)
			{
				Array copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++) copy.SetValue(remap(arr.GetValue(i), map), i);
				return copy;
			}
			Type vt = value.GetType();
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(vt);
				foreach (object item in (IList)value) list.Add(remap(item, map));
				return list;
			}
			return value;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}
