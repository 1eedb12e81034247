// Stand-in for the Mad Level Manager plug-in: the current level's name, and each level's booleans and
// completion, kept for the run.
using System.Collections.Generic;
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		public static string currentLevelName => Application.loadedLevelName;
	}

	public static class MadLevelProfile
	{
		static readonly HashSet<string> completed = new HashSet<string>();
		static readonly Dictionary<(string, string), bool> booleans = new Dictionary<(string, string), bool>();

		public static void SetLevelBoolean(string levelName, string property, bool value) => booleans[(levelName, property)] = value;

		public static bool GetLevelBoolean(string levelName, string property) => booleans.TryGetValue((levelName, property), out bool value) && value;

		public static void SetCompleted(string levelName, bool value)
		{
			if (value) completed.Add(levelName); else completed.Remove(levelName);
		}

		public static bool IsCompleted(string levelName) => completed.Contains(levelName);
	}
}
