// Stand-in for the Unity engine's player loop on a simulated clock, with its Coroutine and WaitForSeconds.
// Engine is not a Unity name: it is the one call by which the example and the tests load and run a scene.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Coroutine
	{
		internal IEnumerator routine;
		internal float resumeAt;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Engine
	{
		public const float deltaTime = 1f / 64;

		public static float time;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> unstarted = new List<MonoBehaviour>();
		static List<Coroutine> coroutines = new List<Coroutine>();

		// Starts a fresh scene: no objects, no running coroutines, the clock at 0.
		public static void NewScene()
		{
			objects.Clear();
			unstarted.Clear();
			coroutines.Clear();
			time = 0;
		}

		// Runs the frames from now until the given number of seconds has passed, the last one included.
		public static void Run(float seconds)
		{
			float end = time + seconds;
			while (time <= end)
			{
				foreach (MonoBehaviour behaviour in unstarted.ToArray())
				{
					unstarted.Remove(behaviour);
					behaviour.Call("Start");
				}
				foreach (Coroutine coroutine in coroutines.Where(c => c.resumeAt <= time).ToArray())
				{
					Step(coroutine);
				}
				time += deltaTime;
			}
		}

		internal static Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine };
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		static void Step(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext())
			{
				coroutines.Remove(coroutine);
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeAt = time + (wait == null ? deltaTime : wait.seconds);
		}
	}
}
