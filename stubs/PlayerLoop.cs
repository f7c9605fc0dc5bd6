// A stand-in for Unity 4's player, which no registry serves: the host registers the levels by name and runs the frames
// on a fixed time step, with typed clicks and keys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public static float timeStep = 0.02f;
		public static bool quit;
		public static readonly List<Exception> exceptions = new List<Exception>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingLevel;

		public static void RegisterLevel(string name, Action build)
		{
			levels[name] = build;
		}

		// A game object that is not part of the level: it is neither found nor run, only copied by Instantiate.
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, true);
		}

		// Starts the game anew at the named level: every object goes, kept ones too.
		public static void Start(string level)
		{
			foreach (GameObject go in objects)
				go.kept = false;
			quit = false;
			Load(level);
		}

		static void Load(string level)
		{
			pendingLevel = null;
			foreach (GameObject go in objects)
				if (!go.Root.kept)
					Destroy(go);
			objects.RemoveAll(go => go.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			Application.loadedLevelName = level;
			levels[level]();
		}

		static void Destroy(GameObject go)
		{
			go.destroyed = true;
			foreach (Component component in go.components)
				component.destroyed = true;
		}

		internal static bool HasLevel(string level)
		{
			return levels.ContainsKey(level);
		}

		// One frame: Start, Update, coroutines, LateUpdate, OnGUI, then a level that was asked for is loaded.
		public static void Frame()
		{
			Time.Advance(timeStep);
			for (int i = 0; i < behaviours.Count; i++)
				if (!behaviours[i].started && Runs(behaviours[i]))
				{
					behaviours[i].started = true;
					Call(behaviours[i], "Start");
				}
			Each("Update");
			ResumeCoroutines();
			Each("LateUpdate");
			GUI.BeginFrame();
			Each("OnGUI");
			GUI.EndFrame();
			Input.EndFrame();
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		public static void Wait(float seconds)
		{
			for (int n = (int)Math.Round(seconds / timeStep); n > 0 && !quit; n--)
				Frame();
		}

		// Clicks the first button, toggle or grid item with that text or style name, then one more frame shows what it
		// did; false when the frame showed none.
		public static bool Click(string text)
		{
			GUI.click = text;
			Frame();
			bool taken = GUI.click == null;
			GUI.click = null;
			Frame();
			return taken;
		}

		// Presses a key for one frame, then one more frame shows what it did.
		public static void Key(KeyCode key)
		{
			Input.down.Add(key);
			Frame();
			Frame();
		}

		// What the last frame showed: its GUI controls, then the text of each active GUIText.
		public static List<string> Screen()
		{
			List<string> lines = new List<string>(GUI.drawn);
			foreach (GameObject go in objects)
				if (go.InLevel && go.activeInHierarchy)
					foreach (Component component in go.components)
						if (component is GUIText && ((GUIText)component).enabled)
							lines.Add("guitext: \"" + ((GUIText)component).text + "\"");
			return lines;
		}

		static bool Runs(MonoBehaviour b)
		{
			return b.enabled && b.gameObject.InLevel && b.gameObject.activeInHierarchy;
		}

		static void Each(string message)
		{
			for (int i = 0, count = behaviours.Count; i < count && i < behaviours.Count; i++)
				if (behaviours[i].started && Runs(behaviours[i]))
					Call(behaviours[i], message);
		}

		// Sends a message as Unity does: to a method of that name, when the script has one; an exception is logged.
		internal static void Call(Component target, string message)
		{
			Type type = target.GetType();
			string key = type.FullName + "." + message;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[key] = method;
			}
			if (method == null)
				return;
			try
			{
				object result = method.Invoke(target, null);
				if (result is IEnumerator)
					((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException);
			}
		}

		internal static void Log(Exception e)
		{
			exceptions.Add(e);
			Console.Error.WriteLine(e);
		}

		internal static Coroutine Run(Coroutine c)
		{
			if (Step(c))
				coroutines.Add(c);
			return c;
		}

		static bool Step(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Log(e);
				return false;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = Time.time + (wait == null ? 0 : wait.seconds);
			c.frame = Time.frameCount;
			return true;
		}

		static void ResumeCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.stopped && c.frame < Time.frameCount && Time.time + 0.0001f >= c.resumeAt && !Step(c))
					c.stopped = true;
			coroutines.RemoveAll(c => c.stopped);
		}

		// Deactivating an object stops the coroutines of its scripts; disabling a script does not.
		internal static void StopCoroutinesOfInactive()
		{
			foreach (Coroutine c in coroutines)
				if (!c.owner.gameObject.activeInHierarchy)
					c.stopped = true;
		}
	}

	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal float resumeAt;
		internal int frame;
		internal bool stopped;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		static double now;
		public static float deltaTime { get; private set; }
		public static float time { get { return (float)now; } }
		public static int frameCount { get; private set; }

		internal static void Advance(float step)
		{
			deltaTime = step;
			now += step;
			frameCount++;
		}
	}
}
