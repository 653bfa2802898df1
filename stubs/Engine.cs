// Part of the Unity stand-in: what the engine does around the scripts, driven by the host program.
// The loaded scene's objects, the frame loop as Unity runs it, the messages it sends by name,
// the physics step (agents, timed destroys), the player's input and the change of level.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();

		public static List<GameObject> instantiated = new List<GameObject>();

		internal static Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();

		internal static float gameTime;

		public static HashSet<string> keys = new HashSet<string>();

		public static bool mouseHeld;

		public static bool mouseDown;

		internal static string pendingLevel;

		// Builds the objects of the named scene; set by the host.
		public static Action<string> build;

		private static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		public static void LoadLevel(string name)
		{
			objects.Clear();
			instantiated.Clear();
			doomed.Clear();
			started.Clear();
			Application.loadedLevelName = name;
			build(name);
		}

		// A level that a script loaded takes effect once the frame or the click is over.
		public static void Settle()
		{
			if (pendingLevel != null)
			{
				string name = pendingLevel;
				pendingLevel = null;
				LoadLevel(name);
			}
		}

		public static void Frame()
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (started.Add(behaviour))
				{
					Send(behaviour, "Start");
				}
			}
			if (Time.timeScale != 0F)
			{
				foreach (MonoBehaviour behaviour in Behaviours().Where(started.Contains))
				{
					Send(behaviour, "FixedUpdate");
				}
				foreach (GameObject gameObject in objects.Where(o => o.active).ToList())
				{
					NavMeshAgent agent = gameObject.GetComponent<NavMeshAgent>();
					if (agent != null)
					{
						agent.Step();
					}
				}
				gameTime += Time.fixedDeltaTime;
				foreach (GameObject gameObject in doomed.Where(pair => pair.Value <= gameTime).Select(pair => pair.Key).ToList())
				{
					objects.Remove(gameObject);
					doomed.Remove(gameObject);
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours().Where(started.Contains))
			{
				Send(behaviour, "Update");
			}
			foreach (MonoBehaviour behaviour in Behaviours().Where(started.Contains))
			{
				Send(behaviour, "LateUpdate");
			}
			keys.Clear();
			mouseDown = false;
			Settle();
		}

		// Calls the message on each script of the object that has a method of that name, public or not;
		// a script that has not started yet starts first.
		public static void Send(GameObject gameObject, string message, params object[] args)
		{
			foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				if (started.Add(behaviour))
				{
					Send(behaviour, "Start");
				}
				Send(behaviour, message, args);
			}
		}

		private static void Send(MonoBehaviour behaviour, string message, params object[] args)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(behaviour, args);
			}
		}

		private static List<MonoBehaviour> Behaviours()
		{
			return objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}
	}
}
