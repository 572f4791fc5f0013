// Stand-in for the Unity engine (not Unity's code): the frame loop that a host drives, with time,
// input and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Loop
	{
		/// <summary>Seconds of one frame before Time.timeScale; a power of two, so that time adds up exactly.</summary>
		public const float frameTime = 1 / 32f;

		/// <summary>Set by the host: makes the objects of the named level.</summary>
		public static Action<string> buildLevel;

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float at;
		}

		static readonly List<Routine> routines = new List<Routine>();

		internal static void Run(MonoBehaviour owner, IEnumerator steps) { Step(new Routine { owner = owner, steps = steps }); }

		static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.steps.MoveNext())
				return;
			routine.frame = Time.frameCount;
			routine.at = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
			routines.Add(routine);
		}

		/// <summary>One frame: Start before a script's first Update, Update while active, then the coroutines that are due; the input is spent and a level that Application.LoadLevel named is loaded.</summary>
		public static void Frame()
		{
			Time.frameCount++;
			Time.time += frameTime * Time.timeScale;
			MonoBehaviour[] scripts = GameObject.all.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
			foreach (MonoBehaviour script in scripts)
				if (!script.started && script.gameObject.activeInHierarchy)
				{
					script.started = true;
					script.Call("Start");
				}
			foreach (MonoBehaviour script in scripts)
				if (script.gameObject.activeInHierarchy)
					script.Call("Update");
			routines.RemoveAll(routine => !GameObject.all.Contains(routine.owner.gameObject));
			foreach (Routine routine in routines.ToArray())
				if (routine.frame < Time.frameCount && routine.at <= Time.time)
					Step(routine);
			Input.touches = new Touch[0];
			Input.keysDown.Clear();
			if (Application.levelToLoad != null)
				Load(Application.levelToLoad);
		}

		/// <summary>Destroys the objects of the loaded level and has the host build the named one.</summary>
		public static void Load(string level)
		{
			foreach (GameObject go in GameObject.all.ToArray())
				Object.DestroyObject(go);
			routines.Clear();
			Application.levelToLoad = null;
			Application.loadedLevelName = level;
			Debug.Log("level loaded: " + level);
			buildLevel(level);
		}
	}

	public static class Time
	{
		public static float time;
		public static float timeScale = 1;
		public static int frameCount;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { Escape }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		/// <summary>Fed by the host for one frame.</summary>
		public static Touch[] touches = new Touch[0];
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}
}
