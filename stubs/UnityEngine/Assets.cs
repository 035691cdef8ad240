// Stands in for the Unity engine's assets: Material, Shader, Texture2D, Sprite, TextAsset,
// AudioClip, Mesh and Resources (which reads Resources/<path> beside the program). They keep the
// values set on them and draw nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, int> propertyIds = new Dictionary<string, int>();
		static readonly Dictionary<string, Shader> shaders = new Dictionary<string, Shader>();

		public static int PropertyToID(string name)
		{
			int id;
			if (!propertyIds.TryGetValue(name, out id)) propertyIds[name] = id = propertyIds.Count + 1;
			return id;
		}

		public static Shader Find(string name)
		{
			Shader s;
			if (!shaders.TryGetValue(name, out s)) shaders[name] = s = new Shader { name = name };
			return s;
		}
	}

	public class Material : Object
	{
		readonly Dictionary<int, Color> colors = new Dictionary<int, Color>();
		readonly Dictionary<int, Texture> textures = new Dictionary<int, Texture>();
		readonly Dictionary<int, float> floats = new Dictionary<int, float>();

		public Shader shader;

		public Material(Shader shader)
		{
			this.shader = shader;
			name = "";
		}

		/// <summary>A copy of the source's shader and property values.</summary>
		public Material(Material source)
		{
			shader = source.shader;
			name = source.name;
			colors = new Dictionary<int, Color>(source.colors);
			textures = new Dictionary<int, Texture>(source.textures);
			floats = new Dictionary<int, float>(source.floats);
		}

		internal override Object cloneAsset() { return new Material(this); }

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public void SetColor(string name, Color value) { colors[Shader.PropertyToID(name)] = value; }
		public void SetColor(int nameID, Color value) { colors[nameID] = value; }

		public Color GetColor(string name) { return GetColor(Shader.PropertyToID(name)); }
		public Color GetColor(int nameID)
		{
			Color c;
			return colors.TryGetValue(nameID, out c) ? c : Color.white;
		}

		public void SetTexture(string name, Texture value) { textures[Shader.PropertyToID(name)] = value; }
		public Texture GetTexture(string name)
		{
			Texture t;
			return textures.TryGetValue(Shader.PropertyToID(name), out t) ? t : null;
		}

		public void SetFloat(string name, float value) { floats[Shader.PropertyToID(name)] = value; }
		public float GetFloat(string name)
		{
			float f;
			return floats.TryGetValue(Shader.PropertyToID(name), out f) ? f : 0f;
		}
	}

	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, DXT1 = 10, DXT5 = 12 }
	public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
	public enum TextureWrapMode { Repeat = 0, Clamp = 1 }

	public class Texture : Object
	{
		internal int texWidth, texHeight;
		public int width { get { return texWidth; } }
		public int height { get { return texHeight; } }
		public FilterMode filterMode = FilterMode.Bilinear;
		public TextureWrapMode wrapMode;
		public int anisoLevel = 1;
	}

	/// <summary>Keeps its pixels (RGBA, row by row from the bottom); nothing is drawn.</summary>
	public class Texture2D : Texture
	{
		Color[] pixels;
		public TextureFormat format;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height, format, mipmap, false) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear)
		{
			this.format = format;
			setSize(width, height);
		}

		void setSize(int w, int h)
		{
			texWidth = w;
			texHeight = h;
			pixels = new Color[w * h];
		}

		internal override Object cloneAsset()
		{
			var copy = (Texture2D)MemberwiseClone();
			copy.pixels = (Color[])pixels.Clone();
			return copy;
		}

		public Color[] GetPixels() { return (Color[])pixels.Clone(); }

		public void SetPixels(Color[] colors)
		{
			if (colors.Length != pixels.Length) throw new ArgumentException("Array size must be at least width*height");
			Array.Copy(colors, pixels, pixels.Length);
		}

		public Color32[] GetPixels32()
		{
			var result = new Color32[pixels.Length];
			for (int i = 0; i < pixels.Length; i++) result[i] = pixels[i];
			return result;
		}

		public void SetPixels32(Color32[] colors)
		{
			if (colors.Length != pixels.Length) throw new ArgumentException("Array size must be at least width*height");
			for (int i = 0; i < pixels.Length; i++) pixels[i] = colors[i];
		}

		public Color GetPixel(int x, int y)
		{
			x = Mathf.Clamp(x, 0, width - 1);
			y = Mathf.Clamp(y, 0, height - 1);
			return pixels[y * width + x];
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color;
		}

		/// <summary>New size, pixels undefined (blank), as the engine does.</summary>
		public bool Resize(int width, int height)
		{
			setSize(width, height);
			return true;
		}

		public bool Resize(int width, int height, TextureFormat format, bool hasMipMap)
		{
			this.format = format;
			return Resize(width, height);
		}

		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Compress(bool highQuality) { }

		/// <summary>
		/// Takes the size of a PNG or JPEG image (its pixels stay blank: nothing is drawn); false if the
		/// bytes are no image.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			int w, h;
			if (!imageSize(data, out w, out h)) return false;
			setSize(w, h);
			return true;
		}

		internal static bool imageSize(byte[] d, out int w, out int h)
		{
			w = h = 0;
			if (d == null) return false;
			if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
			{
				w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
				h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
				return true;
			}
			if (d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < d.Length && d[i] == 0xFF)
				{
					byte marker = d[i + 1];
					int len = (d[i + 2] << 8) | d[i + 3];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						h = (d[i + 5] << 8) | d[i + 6];
						w = (d[i + 7] << 8) | d[i + 8];
						return true;
					}
					i += 2 + len;
				}
			}
			return false;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		public Vector2 pivot { get; private set; }
		public float pixelsPerUnit { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, rect = rect, pivot = pivot, pixelsPerUnit = pixelsPerUnit, name = texture != null ? texture.name : "" };
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
	}

	public class TextAsset : Object
	{
		readonly byte[] data;

		public TextAsset(byte[] data) { this.data = data; }

		public byte[] bytes { get { return data; } }

		public string text
		{
			get
			{
				string s = Encoding.UTF8.GetString(data);
				return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
			}
		}

		public override string ToString() { return text; }
	}

	/// <summary>Blank audio of a set length.</summary>
	public class AudioClip : Object
	{
		public int samples { get; private set; }
		public int channels { get; private set; }
		public int frequency { get; private set; }

		public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
		}

		/// <summary>From a WAV file's header (the length); other formats give a clip of no length.</summary>
		internal static AudioClip fromFile(string name, byte[] d)
		{
			var clip = new AudioClip { name = name, channels = 1, frequency = 44100 };
			if (d.Length >= 44 && Encoding.ASCII.GetString(d, 0, 4) == "RIFF" && Encoding.ASCII.GetString(d, 8, 4) == "WAVE")
			{
				int pos = 12, blockAlign = 1;
				while (pos + 8 <= d.Length)
				{
					string id = Encoding.ASCII.GetString(d, pos, 4);
					int size = BitConverter.ToInt32(d, pos + 4);
					if (id == "fmt ")
					{
						clip.channels = BitConverter.ToInt16(d, pos + 10);
						clip.frequency = BitConverter.ToInt32(d, pos + 12);
						blockAlign = Math.Max(1, (int)BitConverter.ToInt16(d, pos + 20));
					}
					else if (id == "data")
					{
						clip.samples = size / blockAlign;
						break;
					}
					pos += 8 + size + (size & 1);
				}
			}
			return clip;
		}
	}

	public class Mesh : Object
	{
		public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		static string root { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"); } }

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		/// <summary>Resources/&lt;path&gt;.* beside the program: .txt/.bytes... a TextAsset, an image a Texture2D (or Sprite), audio an AudioClip.</summary>
		public static Object Load(string path, Type type)
		{
			string dir = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
			string name = Path.GetFileName(path);
			if (!Directory.Exists(dir)) return null;
			foreach (string file in Directory.GetFiles(dir, name + ".*"))
			{
				if (Path.GetFileNameWithoutExtension(file) != name) continue;
				Object asset = loadFile(file, type);
				if (asset != null) return asset;
			}
			return null;
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			var list = new List<T>();
			string dir = Path.Combine(root, path);
			if (Directory.Exists(dir))
			{
				var files = Directory.GetFiles(dir);
				Array.Sort(files, StringComparer.Ordinal);
				foreach (string file in files)
				{
					var asset = loadFile(file, typeof(T)) as T;
					if (asset != null) list.Add(asset);
				}
			}
			return list.ToArray();
		}

		static Object loadFile(string file, Type type)
		{
			string key = file + "|" + type.FullName;
			Object asset;
			if (cache.TryGetValue(key, out asset) && asset) return asset;
			string name = Path.GetFileNameWithoutExtension(file);
			string ext = Path.GetExtension(file).ToLowerInvariant();
			asset = null;
			switch (ext)
			{
				case ".txt": case ".bytes": case ".json": case ".xml": case ".csv": case ".html": case ".htm": case ".yaml":
					asset = new TextAsset(File.ReadAllBytes(file));
					break;
				case ".png": case ".jpg": case ".jpeg":
					var tex = new Texture2D(2, 2);
					tex.LoadImage(File.ReadAllBytes(file));
					tex.name = name;
					asset = tex;
					if (type == typeof(Sprite))
						asset = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
					break;
				case ".wav": case ".ogg": case ".mp3":
					asset = AudioClip.fromFile(name, File.ReadAllBytes(file));
					break;
			}
			if (asset == null || !type.IsInstanceOfType(asset)) return null;
			asset.name = name;
			cache[key] = asset;
			return asset;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			cache.Clear();
			return new AsyncOperation();
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
	}
}
