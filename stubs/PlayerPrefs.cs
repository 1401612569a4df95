// Stand-in for Unity's UnityEngine.PlayerPrefs, which can't run outside Unity:
// keeps the prefs in memory for this process only.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, string> prefs = new Dictionary<string, string>();

		public static string GetString(string key)
		{
			string value;
			return prefs.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void DeleteKey(string key)
		{
			prefs.Remove(key);
		}

		public static void Save()
		{
		}
	}
}
