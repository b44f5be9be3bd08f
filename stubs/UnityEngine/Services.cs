// Stand-in for the Unity engine: saved preferences, the application, logging, scene loading,
// the profiler and the attributes the scripts use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	// Kept in a plain file in the working folder, so saved data outlives the program.
	public static class PlayerPrefs
	{
		const string File = "PlayerPrefs.txt";
		internal static Dictionary<string, int> values;

		static Dictionary<string, int> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, int>();
					if (System.IO.File.Exists(File))
					{
						foreach (string line in System.IO.File.ReadAllLines(File))
						{
							string[] pair = line.Split('=');
							values[pair[0]] = int.Parse(pair[1]);
						}
					}
				}
				return values;
			}
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		public static void Save()
		{
			System.IO.File.WriteAllLines(File, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application
	{
		// The game's id, under one of the publisher prefixes that URLButton knows.
		public static string bundleIdentifier = "com.games3dhere.citydriver";

		public static bool isPlaying
		{
			get { return true; }
		}

		// There is no browser or store here: the address is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}

		// The renderer is not rebuilt: a blank file is written under the name asked for.
		public static void CaptureScreenshot(string filename, int superSize)
		{
			System.IO.File.WriteAllBytes(filename, new byte[0]);
			Console.WriteLine("Screenshot " + filename + " written blank: there is no renderer here");
		}
	}

	public static class Debug
	{
		public static bool isDebugBuild;

		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class AsyncOperation
	{
		public float progress;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class SerializeField : Attribute
	{
	}

	public class ContextMenu : Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// No scene files exist: the scene asked for is printed, and its progress rises frame by frame
	// to 0.9, where Unity waits for activation.
	public static class SceneManager
	{
		static List<AsyncOperation> loading = new List<AsyncOperation>();

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			Console.WriteLine("Loading scene " + sceneName);
			AsyncOperation operation = new AsyncOperation();
			loading.Add(operation);
			return operation;
		}

		internal static void Progress()
		{
			foreach (AsyncOperation operation in loading)
			{
				operation.progress = Math.Min(0.9f, operation.progress + 0.1f);
			}
		}
	}
}

namespace UnityEngine.Profiling
{
	public static class Profiler
	{
		public static int maxNumberOfSamplesPerFrame;
	}
}
