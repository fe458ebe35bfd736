// Stand-in for the engine's rendering types: Camera projection, renderers with their bounds and
// per-renderer materials, line renderers, textures (PNG in and out), the web camera, particle
// systems and animators. Nothing is drawn; each keeps the state the scripts set and read.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public enum CameraClearFlags { Skybox = 1, Color = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5f;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled)
						return c;
				return null;
			}
		}

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float tan = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float aspect = rect.width * Screen.width / (rect.height * Screen.height);
			float z = Math.Abs(l.z) < 1e-6f ? 1e-6f : l.z;
			return new Vector3(l.x / (z * tan * aspect) * 0.5f + 0.5f, l.y / (z * tan) * 0.5f + 0.5f, l.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3((rect.x + v.x * rect.width) * Screen.width, (rect.y + v.y * rect.height) * Screen.height, v.z);
		}
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		/// <summary>Reads a PNG (8-bit grey, RGB or RGBA, not interlaced) and takes its size.</summary>
		public bool LoadImage(byte[] data)
		{
			// JPG data gives false here, unlike Unity, which decodes JPG as well as PNG.
			if (data == null || data.Length < 8 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G')
				return false;
			int w = 0, h = 0, type = 0;
			MemoryStream idat = new MemoryStream();
			for (int pos = 8; pos + 8 <= data.Length;)
			{
				int len = data[pos] << 24 | data[pos + 1] << 16 | data[pos + 2] << 8 | data[pos + 3];
				string chunk = System.Text.Encoding.ASCII.GetString(data, pos + 4, 4);
				if (chunk == "IHDR")
				{
					w = Big(data, pos + 8);
					h = Big(data, pos + 12);
					type = data[pos + 17];
					if (data[pos + 16] != 8 || data[pos + 20] != 0)
						return false;
				}
				else if (chunk == "IDAT")
					idat.Write(data, pos + 8, len);
				pos += 12 + len;
			}
			int channels = type == 0 ? 1 : type == 2 ? 3 : type == 4 ? 2 : type == 6 ? 4 : 0;
			if (channels == 0 || w <= 0 || h <= 0)
				return false;
			idat.Position = 0;
			byte[] raw = new byte[(w * channels + 1) * h];
			using (ZLibStream z = new ZLibStream(idat, CompressionMode.Decompress))
				z.ReadExactly(raw);
			int stride = w * channels;
			byte[] prev = new byte[stride], cur = new byte[stride];
			width = w;
			height = h;
			pixels = new Color[w * h];
			for (int y = 0; y < h; y++)
			{
				int filter = raw[y * (stride + 1)];
				for (int i = 0; i < stride; i++)
				{
					int a = i >= channels ? cur[i - channels] : 0, b = prev[i], c = i >= channels ? prev[i - channels] : 0;
					int x = raw[y * (stride + 1) + 1 + i];
					int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
					int pred = filter == 1 ? a : filter == 2 ? b : filter == 3 ? (a + b) / 2
						: filter == 4 ? (pa <= pb && pa <= pc ? a : pb <= pc ? b : c) : 0;
					cur[i] = (byte)(x + pred);
				}
				for (int x = 0; x < w; x++)
				{
					int o = x * channels;
					float g = cur[o] / 255f;
					pixels[(h - 1 - y) * w + x] = channels == 1 ? new Color(g, g, g, 1) : channels == 2 ? new Color(g, g, g, cur[o + 1] / 255f)
						: new Color(g, cur[o + 1] / 255f, cur[o + 2] / 255f, channels == 4 ? cur[o + 3] / 255f : 1f);
				}
				byte[] t = prev;
				prev = cur;
				cur = t;
			}
			return true;
		}

		static int Big(byte[] d, int i) { return d[i] << 24 | d[i + 1] << 16 | d[i + 2] << 8 | d[i + 3]; }

		/// <summary>Writes the pixels as an RGBA PNG.</summary>
		public byte[] EncodeToPNG()
		{
			MemoryStream raw = new MemoryStream();
			using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
				for (int y = height - 1; y >= 0; y--)
				{
					z.WriteByte(0);
					for (int x = 0; x < width; x++)
					{
						Color c = pixels[y * width + x];
						z.Write(new[] { B(c.r), B(c.g), B(c.b), B(c.a) });
					}
				}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			Put(header, 0, width);
			Put(header, 4, height);
			header[8] = 8;
			header[9] = 6;
			Chunk(png, "IHDR", header);
			Chunk(png, "IDAT", raw.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static byte B(float v) { return (byte)Math.Round(Mathf.Clamp01(v) * 255f); }

		static void Put(byte[] d, int i, int v)
		{
			d[i] = (byte)(v >> 24);
			d[i + 1] = (byte)(v >> 16);
			d[i + 2] = (byte)(v >> 8);
			d[i + 3] = (byte)v;
		}

		static void Chunk(Stream s, string type, byte[] body)
		{
			byte[] head = new byte[8];
			Put(head, 0, body.Length);
			System.Text.Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
			s.Write(head);
			s.Write(body);
			uint crc = 0xffffffff;
			for (int i = 4; i < 8 + body.Length; i++)
			{
				crc ^= i < 8 ? head[i] : body[i - 8];
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
			}
			byte[] tail = new byte[4];
			Put(tail, 0, (int)~crc);
			s.Write(tail);
		}
	}

	public struct WebCamDevice
	{
		public string name;
		public bool isFrontFacing;
	}

	public class WebCamTexture : Texture
	{
		/// <summary>The phone's cameras; set by the host.</summary>
		public static WebCamDevice[] devices = new WebCamDevice[0];
		public int requestedWidth, requestedHeight;
		public string deviceName;
		public bool isPlaying;

		public WebCamTexture(string deviceName) { this.deviceName = deviceName; }

		/// <summary>
		/// Play only sets the flag, so no frames arrive and width and height stay 0, unlike Unity,
		/// which fills the texture from the camera.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Texture mainTexture;

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public void SetColor(string property, Color value) { colors[property] = value; }
		public Color GetColor(string property) { return colors.TryGetValue(property, out Color c) ? c : new Color(0, 0, 0, 0); }
		internal Material Copy() { Material m = new Material { name = name, mainTexture = mainTexture }; foreach (var p in colors) m.colors[p.Key] = p.Value; return m; }
	}

	public class Renderer : Component
	{
		public Material[] sharedMaterials = { new Material() };
		Material[] own;

		/// <summary>Each renderer gets its own copies the first time its materials are read.</summary>
		public Material[] materials
		{
			get
			{
				if (own == null)
					own = Array.ConvertAll(sharedMaterials, m => m.Copy());
				return own;
			}
		}

		public Material material { get { return materials[0]; } }

		/// <summary>The world box of a unit mesh under this transform.</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = -min;
				for (int i = 0; i < 8; i++)
				{
					Vector3 p = transform.TransformPoint(new Vector3((i & 1) - 0.5f, (i >> 1 & 1) - 0.5f, (i >> 2 & 1) - 0.5f));
					min = Vector3.Min(min, p);
					max = Vector3.Max(max, p);
				}
				return new Bounds((min + max) * 0.5f, max - min);
			}
		}
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public float startWidth, endWidth;
		public readonly List<Vector3> points = new List<Vector3>();

		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }

		public void SetVertexCount(int count)
		{
			while (points.Count < count)
				points.Add(Vector3.zero);
			if (points.Count > count)
				points.RemoveRange(count, points.Count - count);
		}

		public void SetPosition(int index, Vector3 position) { points[index] = position; }
	}

	public class Animation : Behaviour { }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
	}

	public enum ParticleSystemShapeType { Sphere, MeshRenderer, SkinnedMeshRenderer }

	public class ParticleSystem : Component
	{
		public struct Particle
		{
			public Vector3 position;
			public float size;
		}

		public class ShapeModule
		{
			public ParticleSystemShapeType shapeType;
			public SkinnedMeshRenderer skinnedMeshRenderer;
			public MeshRenderer meshRenderer;
		}

		static readonly List<ParticleSystem> systems = new List<ParticleSystem>();
		public float duration = 1f;
		public float emissionRate = 10f;
		public Color startColor = Color.white;
		public bool isPlaying;
		ShapeModule shapeModule = new ShapeModule();
		List<Particle> alive = new List<Particle>();
		float owed;

		public ParticleSystem() { systems.Add(this); }

		public ShapeModule shape { get { return shapeModule; } }
		public int particleCount { get { return alive.Count; } }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void Clear() { alive.Clear(); }

		/// <summary>Emits what the rate gives over t seconds, around this transform.</summary>
		public void Simulate(float t)
		{
			// Particles only pile up here, never aging, moving or vanishing, and each call adds to
			// those already there, unlike Unity's Simulate, which by default restarts the system
			// first.
			for (owed += emissionRate * t; owed >= 1f; owed -= 1f)
				alive.Add(new Particle { position = transform.position + new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f), Random.Range(-0.5f, 0.5f)), size = 0.1f });
		}

		/// <summary>Playing systems emit as game time goes; called once a frame by the engine.</summary>
		internal static void Advance(float dt)
		{
			systems.RemoveAll(p => p.destroyed);
			foreach (ParticleSystem p in systems.ToArray())
				if (p.isPlaying && p.gameObject.activeInHierarchy)
					p.Simulate(dt);
		}

		public int GetParticles(Particle[] particles)
		{
			int n = Math.Min(particles.Length, alive.Count);
			alive.CopyTo(0, particles, 0, n);
			return n;
		}

		public void SetParticles(Particle[] particles, int size)
		{
			alive = new List<Particle>(particles).GetRange(0, size);
		}
	}
}
