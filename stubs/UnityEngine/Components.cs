// Stands in for the Unity engine's built-in components: renderers, colliders, Light,
// ParticleSystem, AudioSource and Camera. They keep the values set and draw or sound
// nothing; an AudioSource plays for its clip's length in frame time.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] shared = new Material[0];
		bool ownMaterials;

		public Material sharedMaterial
		{
			get { return shared.Length > 0 ? shared[0] : null; }
			set { shared = new[] { value }; ownMaterials = false; }
		}

		public Material[] sharedMaterials
		{
			get { return (Material[])shared.Clone(); }
			set { shared = (Material[])value.Clone(); ownMaterials = false; }
		}

		/// <summary>The renderer's own copy of its first material, made on first access.</summary>
		public Material material
		{
			get
			{
				makeOwnMaterials();
				return shared.Length > 0 ? shared[0] : null;
			}
			set
			{
				shared = new[] { value };
				ownMaterials = true;
			}
		}

		/// <summary>The renderer's own copies of its materials (a new array each time).</summary>
		public Material[] materials
		{
			get
			{
				makeOwnMaterials();
				return (Material[])shared.Clone();
			}
			set
			{
				shared = (Material[])value.Clone();
				ownMaterials = true;
			}
		}

		void makeOwnMaterials()
		{
			if (ownMaterials) return;
			ownMaterials = true;
			for (int i = 0; i < shared.Length; i++)
			{
				if (shared[i] == null) continue;
				var copy = new Material(shared[i]);
				copy.name = shared[i].name + " (Instance)";
				shared[i] = copy;
			}
		}
	}

	public class MeshRenderer : Renderer { }

	public class Collider : Component
	{
		public bool enabled = true;

		/// <summary>World bounds (rotation left out): a unit box scaled and moved with the object.</summary>
		public virtual Bounds bounds
		{
			get { return worldBounds(new Bounds(Vector3.zero, Vector3.one)); }
		}

		internal Bounds worldBounds(Bounds local)
		{
			Vector3 s = transform.lossyScale;
			s = new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
			return new Bounds(transform.position + Vector3.Scale(local.center, s), Vector3.Scale(local.size, s));
		}
	}

	public class MeshCollider : Collider { }

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		public override Bounds bounds { get { return worldBounds(new Bounds(center, size)); } }
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class ParticleSystem : Component
	{
		public float duration = 5f;
		public bool loop = true;
	}

	public class AudioSource : Behaviour
	{
		internal static readonly List<AudioSource> playing = new List<AudioSource>();

		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public float time;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			if (clip == null) return;
			time = 0f;
			isPlaying = true;
			if (!playing.Contains(this)) playing.Add(this);
		}

		public void Stop()
		{
			isPlaying = false;
			time = 0f;
			playing.Remove(this);
		}

		/// <summary>Moves each playing source on by a frame; a clip ends (or loops) when its length has passed.</summary>
		internal static void advanceAll(float seconds)
		{
			foreach (AudioSource a in playing.ToArray())
			{
				if (a.destroyed || a.clip == null || !a.isActiveAndEnabled) { a.Stop(); continue; }
				a.time += seconds;
				if (a.time < a.clip.length) continue;
				if (a.loop && a.clip.length > 0f) a.time %= a.clip.length;
				else a.Stop();
			}
		}
	}

	/// <summary>Orthographic, looking straight down at the grid: world x to the right, world z up the screen.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 6f;
		public float nearClipPlane = 0.3f;
		public Rect rect = new Rect(0, 0, 1, 1);

		/// <summary>The first enabled camera of the scene; a default one is made when there is none.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in EngineHost.objects)
				{
					if (!go.activeInHierarchy) continue;
					foreach (Component c in go.components)
						if (c is Camera && ((Camera)c).enabled) return (Camera)c;
				}
				var made = new GameObject("Main Camera");
				made.tag = "MainCamera";
				made.transform.position = new Vector3(8f, 20f, 5f);
				made.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
				return made.AddComponent<Camera>();
			}
		}

		public Rect pixelRect
		{
			get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); }
		}

		public float aspect { get { Rect r = pixelRect; return r.width / r.height; } }

		/// <summary>The ray from the near plane through the screen point, straight along the view.</summary>
		public Ray ScreenPointToRay(Vector3 screenPoint)
		{
			Rect r = pixelRect;
			float u = (screenPoint.x - r.x) / r.width * 2f - 1f;
			float v = (screenPoint.y - r.y) / r.height * 2f - 1f;
			Quaternion rot = transform.rotation;
			var local = new Vector3(u * orthographicSize * aspect, v * orthographicSize, nearClipPlane);
			return new Ray(transform.position + rot * local, rot * Vector3.forward);
		}

		/// <summary>Screen pixels of a world point; z is its distance in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Rect r = pixelRect;
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float u = local.x / (orthographicSize * aspect);
			float v = local.y / orthographicSize;
			return new Vector3(r.x + (u + 1f) * 0.5f * r.width, r.y + (v + 1f) * 0.5f * r.height, local.z);
		}
	}
}
