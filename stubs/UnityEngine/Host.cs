// Stand-in for the engine's player loop: the host side that Unity itself would be. Scene builders make
// the objects and set their fields; LoadLevel calls the builder; frames run at 60 a second of game time
// (Start, FixedUpdate every 0.02 s, Update, coroutines, destroys, then a pending scene load); clicks go
// to the Button wired to a method, as OnClick would; what the screen shows is printed, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float wakeAt;
		}

		public static Action<string> Print = Console.WriteLine;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static string pendingLevel;
		static List<Routine> routines = new List<Routine>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool building;
		static int frame;
		static float fixedTime;

		/// <summary>A fresh start: the player prefs from their file, time, input and leaderboards at rest, no scene.</summary>
		public static void Boot (string prefsFile)
		{
			PlayerPrefs.Load(prefsFile);
			Time.timeScale = 1;
			Time.time = 0;
			fixedTime = 0;
			quit = false;
			pendingLevel = null;
			Input.mousePosition = new Vector3(0, 0, 0);
			Input.held = Input.down = Input.up = false;
			destroyQueue.Clear();
			Social.boards.Clear();
			Clear();
		}

		static void Clear ()
		{
			foreach (GameObject obj in objects)
				obj.destroyed = true;
			objects.Clear();
			routines.Clear();
		}

		/// <summary>Builds the scene at once and calls Awake on its components.</summary>
		public static void Load (string level)
		{
			Clear();
			Application.loadedLevelName = level;
			Print("scene " + level);
			building = true;
			scenes[level]();
			building = false;
			foreach (MonoBehaviour behaviour in Live())
				Call(behaviour, "Awake");
		}

		internal static void Say (string line)
		{
			if (!building)
				Print(line);
		}

		/// <summary>Host side: the first component of that type in the scene.</summary>
		public static T Find<T> () where T : Component
		{
			return objects.Where(o => o).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
		}

		static MonoBehaviour[] Live ()
		{
			return objects.Where(o => o && o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray();
		}

		static bool Call (MonoBehaviour behaviour, string method)
		{
			(Type, string) key = (behaviour.GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo info))
				methods[key] = info = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (info == null)
				return false;
			if (info.Invoke(behaviour, null) is IEnumerator routine)
				StartCoroutine(behaviour, routine);
			return true;
		}

		internal static void SendMessage (GameObject target, string method)
		{
			if (!target.activeInHierarchy)
				return;
			bool received = false;
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToArray())
				received |= Call(behaviour, method);
			if (!received)
				Print("SendMessage " + method + " has no receiver!");
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			Step(new Routine { owner = owner, body = body });
		}

		static void Step (Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext())
				return;
			routine.frame = frame;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.wakeAt = wait == null ? 0 : Time.time + wait.seconds;
			routines.Add(routine);
		}

		public static void Frame ()
		{
			frame++;
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Live())
				if (!behaviour.started)
				{
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			for (fixedTime += Time.deltaTime; fixedTime >= 0.02f; fixedTime -= 0.02f)
				foreach (MonoBehaviour behaviour in Live())
					Call(behaviour, "FixedUpdate");
			foreach (MonoBehaviour behaviour in Live())
				Call(behaviour, "Update");
			foreach (Routine routine in routines.ToArray())
				if (!routine.owner)
					routines.Remove(routine);
				else if (routine.frame < frame && Time.time >= routine.wakeAt)
					Step(routine);
			foreach (Object obj in destroyQueue)
				obj.destroyed = true;
			destroyQueue.Clear();
			objects.RemoveAll(o => Gone(o));
			Input.down = Input.up = false;
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		static bool Gone (GameObject obj)
		{
			if (obj.transform.parent != null && Gone(obj.transform.parent.gameObject))
				obj.destroyed = true;
			return obj.destroyed;
		}

		public static void Run (float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60) && !quit; i++)
				Frame();
		}

		/// <summary>Clicks the scene's Button wired to that method; false when no button has it.</summary>
		public static bool Click (string method)
		{
			Button[] buttons = objects.Where(o => o).SelectMany(o => o.components.OfType<Button>())
				.Where(b => b.onClickMethod == method).ToArray();
			Button button = buttons.FirstOrDefault(b => b.interactable && b.gameObject.activeInHierarchy);
			if (button != null)
				Call(button.onClickTarget, method);
			return buttons.Length > 0;
		}

		/// <summary>Moves the mouse, presses or releases its button, and runs one frame.</summary>
		public static void Mouse (float x, float y, bool pressed)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.down = pressed && !Input.held;
			Input.up = !pressed && Input.held;
			Input.held = pressed;
			Frame();
		}
	}
}
