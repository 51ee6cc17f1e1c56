// Stand-in for the Unity engine's player loop, the host's way to run the scripts: one call to Frame
// runs one frame. Not a Unity API; example/ drives it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		public const float FrameSeconds = 1f / 60;

		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<(IEnumerator routine, double resumeAt)> coroutines = new List<(IEnumerator, double)>();
		static double scaledTime;
		internal static KeyCode? pressedKey;

		internal static void Add(MonoBehaviour behaviour) => behaviours.Add(behaviour);

		internal static void StartCoroutine(IEnumerator routine) => Resume(routine);

		/// <summary>Forgets the scene's behaviours and coroutines, as a scene load does.</summary>
		public static void Clear()
		{
			behaviours.Clear();
			started.Clear();
			coroutines.Clear();
		}

		/// <summary>Presses the key for the next frame only.</summary>
		public static void PressKey(KeyCode key) => pressedKey = key;

		/// <summary>
		/// Start once for each new behaviour on an active object, then Update and LateUpdate for those,
		/// then each coroutine whose WaitForSeconds has passed in scaled time.
		/// </summary>
		public static void Frame()
		{
			scaledTime += Time.deltaTime;
			var active = behaviours.Where(behaviour => behaviour.gameObject.activeSelf).ToList();
			foreach (var behaviour in active.Where(started.Add).ToList())
				Call(behaviour, "Start");
			foreach (var behaviour in active)
				Call(behaviour, "Update");
			foreach (var behaviour in active)
				Call(behaviour, "LateUpdate");
			var due = coroutines.Where(coroutine => coroutine.resumeAt <= scaledTime).ToList();
			coroutines.RemoveAll(due.Contains);
			foreach (var coroutine in due)
				Resume(coroutine.routine);
			pressedKey = null;
		}

		static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add((routine, scaledTime + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}

		static void Call(MonoBehaviour behaviour, string method) =>
			behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
	}
}
