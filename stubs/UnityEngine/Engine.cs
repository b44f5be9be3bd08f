// Stand-in for the Unity engine: what the engine itself does (frames, coroutines, time, input, quit),
// as calls for the start and the tests.
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;

		class Routine
		{
			public Component owner;
			public IEnumerator body;
			public int frame;
			public float until;
		}

		static List<Routine> routines = new List<Routine>();
		static int frameCount;
		internal static HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Advance(new Routine { owner = owner, body = body });
		}

		static void Advance(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				return;
			}
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.frame = frameCount;
			routine.until = wait == null ? 0 : Time.time + wait.seconds;
			routines.Add(routine);
		}

		internal static void StopCoroutines(Component owner)
		{
			routines.RemoveAll(r => r.owner == (object)owner);
		}

		static List<Behaviour> Running()
		{
			return GameObject.all.ToList().Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<Behaviour>().ToList()).ToList();
		}

		// One frame: time moves on, then Start, Update and the coroutines whose wait is over.
		public static void Frame()
		{
			frameCount++;
			Time.deltaTime = Step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (Behaviour behaviour in Running())
			{
				if (!behaviour.started && behaviour.enabled && behaviour.Alive())
				{
					behaviour.started = true;
					behaviour.Message("Start");
				}
			}
			foreach (Behaviour behaviour in Running())
			{
				if (behaviour.started && behaviour.enabled && behaviour.Alive() && behaviour.gameObject.activeInHierarchy)
				{
					behaviour.Message("Update");
				}
			}
			foreach (Routine routine in routines.ToList())
			{
				if (routine.frame < frameCount && Time.time >= routine.until && routines.Remove(routine))
				{
					Advance(routine);
				}
			}
			SceneManager.Progress();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				Frame();
			}
		}

		public static void HoldKey(KeyCode key)
		{
			heldKeys.Add(key);
			Frame();
			heldKeys.Remove(key);
		}

		public static void Quit()
		{
			foreach (Behaviour behaviour in Running())
			{
				behaviour.Message("OnApplicationQuit");
			}
		}

		// Removes every object, so that the next scene starts from nothing; saved data is read again
		// from its file.
		public static void Clear()
		{
			foreach (GameObject go in GameObject.all.ToList())
			{
				go.Remove();
			}
			routines.Clear();
			heldKeys.Clear();
			Time.time = 0;
			Time.timeScale = 1;
			PlayerPrefs.values = null;
		}
	}

	public static class Time
	{
		static Stopwatch clock = Stopwatch.StartNew();

		public static float time;
		/// <summary>
		/// A fixed 0.02 s times timeScale each frame here, unlike Unity, where deltaTime measures
		/// how long the last frame really took.
		/// </summary>
		public static float deltaTime;
		public static float timeScale = 1;

		/// <summary>
		/// Counts from the first use of this class, whereas Unity counts from the game's start.
		/// </summary>
		public static float realtimeSinceStartup
		{
			get { return (float)clock.Elapsed.TotalSeconds; }
		}
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Engine.heldKeys.Contains(key);
		}
	}

	/// <summary>
	/// Only O and P exist in this stub; Unity's KeyCode lists every key.
	/// </summary>
	public enum KeyCode
	{
		O,
		P
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForFixedUpdate
	{
	}
}
