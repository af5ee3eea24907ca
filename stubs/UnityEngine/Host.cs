// Stand-in for the Unity engine (UnityEngine.dll): the host side that Unity's player does, for the
// example program alone: scenes registered by name, prefabs kept outside the scene, and frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<(Object obj, float time)> doomed = new List<(Object, float)>();
		static int frames;

		/// <summary>The scene's objects, in creation order.</summary>
		public static IEnumerable<GameObject> Objects { get { return scene; } }

		/// <summary>build makes the scene's objects; LoadLevel runs it.</summary>
		public static void Register(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>Takes the object and its children out of the scene: not found, not started, yet it can be instantiated.</summary>
		public static void Prefab(GameObject prefab)
		{
			scene.Remove(prefab);
			foreach (Transform child in prefab.transform.children)
				Prefab(child.gameObject);
		}

		/// <summary>Clears the scene, builds the new one, then runs Awake and OnEnable on it.</summary>
		public static void Load(string name)
		{
			foreach (GameObject old in scene.ToArray())
				Kill(old);
			timers.Clear();
			doomed.Clear();
			Action build;
			bool known = scenes.TryGetValue(name, out build);
			Log("[scene] " + name + (known ? "" : " (nothing registers it: empty)"));
			if (known)
				build();
			foreach (GameObject root in scene.Where(g => g.transform.parent == null).ToArray())
				if (root.activeSelf)
					root.Wake();
		}

		/// <summary>One frame: Start where due, FixedUpdate, Update, due Invokes and coroutines, then the destroys.</summary>
		public static void Frame()
		{
			frames++;
			Time.time = frames * Time.deltaTime;
			foreach (MonoBehaviour script in Live())
				if (!script.started && script.live)
				{
					script.started = true;
					script.Send("Start");
				}
			foreach (MonoBehaviour script in Live())
				script.Send("FixedUpdate");
			foreach (MonoBehaviour script in Live())
				script.Send("Update");
			foreach (Timer timer in timers.Where(t => t.due <= Time.time).OrderBy(t => t.due).ToArray())
				if (timers.Contains(timer))
					timer.Run();
			foreach (var d in doomed.Where(d => d.time <= Time.time).ToArray())
			{
				doomed.Remove(d);
				Kill(d.obj);
			}
		}

		/// <summary>Runs frames for the given seconds of game time.</summary>
		public static void Wait(float seconds)
		{
			for (int n = (int)Math.Ceiling(seconds / Time.deltaTime - 0.001f); n > 0; n--)
				Frame();
		}

		public static void Log(string line)
		{
			Console.WriteLine(line);
		}

		internal static void Error(Exception e)
		{
			Log("[error] " + e.GetType().Name + ": " + e.Message);
		}

		static List<MonoBehaviour> Live()
		{
			return scene.SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(s => s.live).ToList();
		}

		internal static void Add(GameObject obj)
		{
			scene.Add(obj);
		}

		internal static void Add(Timer timer)
		{
			timers.Add(timer);
		}

		internal static void Remove(Timer timer)
		{
			timers.Remove(timer);
		}

		internal static void Cancel(MonoBehaviour owner, Func<Timer, bool> which)
		{
			timers.RemoveAll(t => ReferenceEquals(t.owner, owner) && which(t));
		}

		internal static void Destroy(Object obj, float time)
		{
			doomed.Add((obj, time));
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				((Component)obj).gameObject.components.Remove((Component)obj);
				obj.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
				Kill(child.gameObject);
			go.transform.parent = null;
			go.destroyed = true;
			foreach (Component component in go.components)
			{
				component.destroyed = true;
				if (component is MonoBehaviour script)
				{
					script.live = false;
					Cancel(script, t => true);
				}
			}
			scene.Remove(go);
		}
	}

	/// <summary>A pending Invoke or a running coroutine.</summary>
	class Timer
	{
		public MonoBehaviour owner;
		public string method;
		public IEnumerator routine;
		public float due, repeat;

		public void Run()
		{
			if (routine != null)
			{
				Step();
				return;
			}
			if (repeat > 0)
				due += repeat;
			else
				Host.Remove(this);
			owner.Send(method);
		}

		public void Step()
		{
			bool more;
			try
			{
				more = routine.MoveNext();
			}
			catch (Exception e)
			{
				Host.Error(e);
				more = false;
			}
			if (!more)
				Host.Remove(this);
			else
				due = Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0f);
		}
	}
}
