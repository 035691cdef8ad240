// Stands in for the Unity engine's assets: Material, Shader, Texture2D, Sprite, TextAsset,
// AudioClip and Resources (which reads Resources/<path> beside the program). They keep the
// values set on them and draw nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Imitates the engine's asset classes as plain objects that keep the values set on them and
	/// draw nothing, with Resources reading text and WAV files from a Resources folder beside the
	/// program and caching them per file and type.
	/// </summary>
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

		/// <summary>
		/// Makes and keeps a shader for any name, where the engine gives null for a shader it
		/// cannot find.
		/// </summary>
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

		public Color color = Color.white;
		public Texture mainTexture;

		/// <summary>
		/// The shader argument is ignored here.
		/// </summary>
		public Material(Shader shader)
		{
			name = "";
		}

		/// <summary>A copy of the source's property values.</summary>
		public Material(Material source)
		{
			name = source.name;
			color = source.color;
			mainTexture = source.mainTexture;
			colors = new Dictionary<int, Color>(source.colors);
		}

		internal override Object cloneAsset() { return new Material(this); }

		public void SetColor(int nameID, Color value) { colors[nameID] = value; }
	}

	public enum TextureFormat { RGB24 = 3, ARGB32 = 5 }
	public enum FilterMode { Bilinear = 1 }
	public enum TextureWrapMode { Clamp = 1 }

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

		public Texture2D(int width, int height) { setSize(width, height); }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) { setSize(width, height); }

		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) { setSize(width, height); }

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

		public void SetPixels32(Color32[] colors)
		{
			if (colors.Length != pixels.Length) throw new ArgumentException("Array size must be at least width*height");
			for (int i = 0; i < pixels.Length; i++) pixels[i] = colors[i];
		}

		/// <summary>New size, pixels undefined (blank), as the engine does.</summary>
		public bool Resize(int width, int height)
		{
			setSize(width, height);
			return true;
		}

		public void Apply() { }
		public void Compress(bool highQuality) { }

		/// <summary>
		/// Takes the size of a PNG image (the gallery's placeholders; its pixels stay blank: nothing is
		/// drawn); false if the bytes are no PNG image.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			int w, h;
			if (!imageSize(data, out w, out h)) return false;
			setSize(w, h);
			return true;
		}

		static bool imageSize(byte[] d, out int w, out int h)
		{
			w = h = 0;
			// Only PNG bytes are read here; JPEG bytes give false, though the engine loads both.
			if (d == null || d.Length < 24 || d[0] != 0x89 || d[1] != 'P' || d[2] != 'N' || d[3] != 'G') return false;
			w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
			h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
			return true;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }

		/// <summary>
		/// Rect, pivot and pixelsPerUnit are ignored; the sprite keeps only the texture and its
		/// name.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, name = texture != null ? texture.name : "" };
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
		public float length { get; private set; }

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = frequency > 0 ? (float)lengthSamples / frequency : 0f };
		}

		/// <summary>From a WAV file's header (the length); other bytes give a clip of no length.</summary>
		internal static AudioClip fromFile(string name, byte[] d)
		{
			var clip = new AudioClip { name = name };
			if (d.Length >= 44 && Encoding.ASCII.GetString(d, 0, 4) == "RIFF" && Encoding.ASCII.GetString(d, 8, 4) == "WAVE")
			{
				int pos = 12, bytesPerSecond = 0;
				while (pos + 8 <= d.Length)
				{
					string id = Encoding.ASCII.GetString(d, pos, 4);
					int size = BitConverter.ToInt32(d, pos + 4);
					if (id == "fmt ")
						bytesPerSecond = BitConverter.ToInt32(d, pos + 16);
					else if (id == "data")
					{
						if (bytesPerSecond > 0) clip.length = (float)size / bytesPerSecond;
						break;
					}
					pos += 8 + size + (size & 1);
				}
			}
			return clip;
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		static string root { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources"); } }

		/// <summary>Resources/&lt;path&gt;.* beside the program: .txt or .bytes a TextAsset, .wav an AudioClip.</summary>
		public static T Load<T>(string path) where T : Object
		{
			string dir = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
			string name = Path.GetFileName(path);
			if (!Directory.Exists(dir)) return null;
			foreach (string file in Directory.GetFiles(dir, name + ".*"))
			{
				if (Path.GetFileNameWithoutExtension(file) != name) continue;
				var asset = loadFile(file, typeof(T)) as T;
				if (asset != null) return asset;
			}
			return null;
		}

		static Object loadFile(string file, Type type)
		{
			string key = file + "|" + type.FullName;
			Object asset;
			if (cache.TryGetValue(key, out asset) && asset) return asset;
			string name = Path.GetFileNameWithoutExtension(file);
			string ext = Path.GetExtension(file).ToLowerInvariant();
			asset = null;
			if (ext == ".txt" || ext == ".bytes")
				asset = new TextAsset(File.ReadAllBytes(file));
			else if (ext == ".wav")
				asset = AudioClip.fromFile(name, File.ReadAllBytes(file));
			if (asset == null || !type.IsInstanceOfType(asset)) return null;
			asset.name = name;
			cache[key] = asset;
			return asset;
		}
	}
}
