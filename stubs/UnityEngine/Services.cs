// Stand-in for the Unity engine (not Unity): PlayerPrefs kept in a file, and WWW over HttpClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	// Kept in memory; Save writes them to a file in the working directory, read back at the next start.
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> keys = File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static void SetInt(string key, int value) => keys[key] = value.ToString();
		public static int GetInt(string key) => keys.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0;
		public static void SetString(string key, string value) => keys[key] = value;
		public static string GetString(string key) => keys.TryGetValue(key, out string v) ? v : "";
		public static bool HasKey(string key) => keys.ContainsKey(key);
		public static void DeleteKey(string key) => keys.Remove(key);
		public static void DeleteAll() => keys.Clear();
		public static void Save() => File.WriteAllLines(FileName, keys.Select(k => k.Key + "\t" + k.Value));
	}

	// Fetches its URL over HTTP (HttpClient honours the usual proxy settings). A failed fetch is printed and
	// leaves text empty.
	public class WWW
	{
		readonly string url;
		readonly Task<byte[]> fetch;

		public WWW(string url)
		{
			this.url = url;
			fetch = Get(url);
		}

		static async Task<byte[]> Get(string url)
		{
			try
			{
				using HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
				return await client.GetByteArrayAsync(url);
			}
			catch (Exception e)
			{
				Player.Log("WWW " + url + ": " + e.Message);
				return new byte[0];
			}
		}

		public string text => Encoding.UTF8.GetString(fetch.Result);

		// Its size is read from the PNG's header.
		public Texture2D texture
		{
			get
			{
				byte[] png = fetch.Result;
				int Read(int at) => png.Length < at + 4 ? 0 : png[at] << 24 | png[at + 1] << 16 | png[at + 2] << 8 | png[at + 3];
				return new Texture2D(Read(16), Read(20)) { name = Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath) };
			}
		}
	}
}
