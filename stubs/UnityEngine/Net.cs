// Stand-in for the engine's file and network access (UnityEngine.WWW, Caching, Resources): real
// reads over file:// and http://, a download cache on disk, and assets loaded from a Resources
// folder.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };
		readonly Task task;
		long total, read;
		byte[] data;
		string failure;

		public WWW(string url) : this(url, null) { }

		WWW(string url, string cacheFile)
		{
			task = Task.Run(() => Fetch(url, cacheFile));
		}

		async Task Fetch(string url, string cacheFile)
		{
			try
			{
				if (cacheFile != null && File.Exists(cacheFile))
					url = "file://" + cacheFile;
				Stream body;
				if (url.StartsWith("file://"))
				{
					string path = url.Substring("file://".Length);
					if (!File.Exists(path))
						throw new IOException("Couldn't open file " + path);
					body = File.OpenRead(path);
					total = body.Length;
				}
				else
				{
					HttpResponseMessage response = await http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
					if (!response.IsSuccessStatusCode)
						throw new IOException((int)response.StatusCode + " " + response.ReasonPhrase);
					total = response.Content.Headers.ContentLength ?? 0;
					body = await response.Content.ReadAsStreamAsync();
				}
				MemoryStream all = new MemoryStream();
				using (body)
				{
					byte[] buffer = new byte[64 * 1024];
					for (int n; (n = await body.ReadAsync(buffer, 0, buffer.Length)) > 0;)
					{
						all.Write(buffer, 0, n);
						read += n;
					}
				}
				data = all.ToArray();
				if (cacheFile != null && !File.Exists(cacheFile))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(cacheFile));
					File.WriteAllBytes(cacheFile, data);
				}
			}
			catch (Exception e)
			{
				failure = e is HttpRequestException || e is TaskCanceledException ? "Cannot connect to destination host" : e.Message;
			}
		}

		/// <summary>The engine finishes a request between frames; a frame that asks waits for it.</summary>
		public bool isDone
		{
			get
			{
				// Unlike Unity, where isDone stays false while the request runs, this getter
				// always returns true, and a request still running after 5 seconds is reported
				// through a timeout error instead.
				if (!task.Wait(TimeSpan.FromSeconds(5)) && failure == null)
					failure = "Request timeout";
				return true;
			}
		}

		public float progress { get { return task.IsCompleted ? 1f : total > 0 ? (float)read / total : 0f; } }
		public int bytesDownloaded { get { return (int)read; } }
		public string error { get { return isDone ? failure : null; } }
		public byte[] bytes { get { return isDone ? data : null; } }
		public string text { get { return bytes == null ? null : Encoding.UTF8.GetString(bytes); } }

		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			string key = Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(url))) + "_" + version;
			return new WWW(url, Path.Combine(Caching.Folder, key));
		}
	}

	public static class Caching
	{
		internal static string Folder { get { return Path.Combine(Application.persistentDataPath, "Cache"); } }

		public static bool CleanCache()
		{
			if (Directory.Exists(Folder))
				Directory.Delete(Folder, true);
			return true;
		}
	}

	public static class Resources
	{
		/// <summary>The game's Resources folder; set by the host.</summary>
		public static string root = "Resources";

		public static Object Load(string path, Type type)
		{
			// Only a PNG asked for as Texture2D loads here, and any other type or a missing file
			// gives null, unlike Unity, which loads every asset kind from Resources.
			string file = Path.Combine(root, path + ".png");
			if (type != typeof(Texture2D) || !File.Exists(file))
				return null;
			Texture2D tex = new Texture2D(2, 2) { name = Path.GetFileName(path) };
			tex.LoadImage(File.ReadAllBytes(file));
			return tex;
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}
}
