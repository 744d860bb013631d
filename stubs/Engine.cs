// Stand-in for Unity's player loop: the frames, timers, coroutines and scene loads that host/ drives.
// Not a Unity class; host/ and the tests use it to run the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
	public static class Engine
	{
		internal class Timer
		{
			internal float due;
			internal MonoBehaviour owner;
			internal Action action;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Timer> timers = new List<Timer>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Builds a fresh instance of the prefab registered for a Resources path, or null for a placeholder.</summary>
		public static Func<string, GameObject> Prefabs;

		/// <summary>Builds the named scene; false when there is no such scene.</summary>
		public static Func<string, bool> Scenes;

		/// <summary>The live objects, in creation order.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		/// <summary>The Resources path an instantiated object was made from, or null.</summary>
		public static string PathOf(GameObject go) { return go.path; }

		/// <summary>Runs one frame of dt unscaled seconds: Start, Update, timers, coroutines, LateUpdate.</summary>
		public static void Step(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			MonoBehaviour[] list = behaviours.ToArray();
			foreach (MonoBehaviour b in list)
				if (b.running && !b.started)
				{
					b.started = true;
					b.Call("Start", null);
				}
			foreach (MonoBehaviour b in list)
				if (b.running && b.started)
					b.Call("Update", null);
			RunTimers();
			foreach (Coroutine c in coroutines.ToArray())
				if (coroutines.Contains(c) && c.owner.gameObject.activeInHierarchy && c.resumeAt <= Time.time && !Resume(c))
					coroutines.Remove(c);
			foreach (MonoBehaviour b in list)
				if (b.running && b.started)
					b.Call("LateUpdate", null);
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			Input.Advance();
		}

		static void RunTimers()
		{
			while (true)
			{
				Timer next = timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).FirstOrDefault();
				if (next == null)
					return;
				timers.Remove(next);
				if ((object)next.owner == null || !next.owner.destroyed)
					next.action();
			}
		}

		internal static void After(float seconds, MonoBehaviour owner, Action action)
		{
			timers.Add(new Timer { due = Time.time + seconds, owner = owner, action = action });
		}

		// Runs a coroutine to its next yield; false once it has ended.
		internal static bool Resume(Coroutine c)
		{
			if (!c.routine.MoveNext())
				return false;
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = Time.time + (wait == null ? 1e-6f : wait.seconds);
			return true;
		}

		internal static MethodInfo Method(Type type, string name)
		{
			MethodInfo found;
			if (methods.TryGetValue((type, name), out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name);
			methods[(type, name)] = found;
			return found;
		}

		internal static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept)
					UnityEngine.Object.Destroy(go);
			if (Scenes == null || !Scenes(name))
				Debug.Log("Scene '" + name + "' is not in this build.");
		}

		/// <summary>As a fresh start of the game: destroys every object, kept ones too, clears time, input and
		/// reported scores, and reads the saves from their file again on next use.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null)
					UnityEngine.Object.Destroy(go);
			objects.Clear();
			behaviours.Clear();
			timers.Clear();
			coroutines.Clear();
			Time.timeScale = 1f;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Input.Release();
			PlayerPrefs.Forget();
			Social.reported.Clear();
			Resources.cache.Clear();
		}

		/// <summary>Seeds Random.Range.</summary>
		public static void Seed(int seed) { UnityEngine.Random.rng = new System.Random(seed); }

		/// <summary>One finger (and the mouse button) at a screen point in this frame's phase.</summary>
		public static void Touch(TouchPhase phase, Vector2 position) { Input.Set(phase, position); }
	}
}
