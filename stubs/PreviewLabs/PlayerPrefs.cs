// Working replacement of the PreviewLabs PlayerPrefs plug-in: int values live in memory, Flush
// writes them to a save file, and the file is read back on first use.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PreviewLabs {
	public static class PlayerPrefs {
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		/// <summary>
		/// The save file; setting it drops what is in memory, so the next use reads that file.
		/// </summary>
		public static string path {
			get { return file; }
			set {
				file = value;
				values = null;
			}
		}

		static Dictionary<string, int> Values() {
			if (values != null) return values;
			values = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file)) {
					int cut = line.LastIndexOf('=');
					values[line.Substring(0, cut)] = int.Parse(line.Substring(cut + 1));
				}
			return values;
		}

		public static bool HasKey(string key) {
			return Values().ContainsKey(key);
		}

		/// <summary>
		/// A missing key reads as 0.
		/// </summary>
		public static int GetInt(string key) {
			return Values().TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value) {
			Values()[key] = value;
		}

		public static void Flush() {
			File.WriteAllLines(file, Values().Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
