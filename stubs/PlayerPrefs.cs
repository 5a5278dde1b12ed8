// Stand-in for Unity's PlayerPrefs: strings and ints kept in a text file, one "key<TAB>kind<TAB>value"
// line each. The file is the environment variable PLAYERPREFS, else playerprefs.txt in the
// current folder; it is read at first use (and again when that path changes) and written by Save.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedPath;

		internal static string Path { get { return Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt"; } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null && loadedPath == Path) return values;
				loadedPath = Path;
				values = new Dictionary<string, object>();
				if (File.Exists(loadedPath))
					foreach (var line in File.ReadAllLines(loadedPath))
					{
						var parts = line.Split('\t');
						if (parts.Length == 3) values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
					}
				return values;
			}
		}

		public static void SetString(string key, string value) { Values[key] = value; }
		public static string GetString(string key) { return Values.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static int GetInt(string key) { return Values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void Save()
		{
			File.WriteAllLines(Path, Values.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value));
		}
	}
}
