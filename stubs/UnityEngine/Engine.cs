// Stand-in for the Unity engine's player loop: object registry, messages by name, coroutines,
// delayed calls, scene loading through builders the host registers, and the frame step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Scheduled
		{
			public MonoBehaviour owner;
			public string method;
			public float at, rate;
		}

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Scheduled> scheduled = new List<Scheduled>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<string> sceneOrder = new List<string>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		static string pendingLoad;
		static int pendingFrames;
		static AsyncOperation pendingOperation;
		static int building;
		static int frame;

		public static readonly List<string> LogLines = new List<string>();
		public static readonly List<Exception> Errors = new List<Exception>();
		public static bool Echo = true;
		public static bool QuitRequested;
		internal static string loadedLevel = string.Empty;

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.ToArray(); }
		}

		public static void RegisterScene(string sceneName, Action builder)
		{
			builders[sceneName] = builder;
			if (!sceneOrder.Contains(sceneName))
				sceneOrder.Add(sceneName);
		}

		public static void Log(string line)
		{
			LogLines.Add(line);
			if (Echo)
				Console.WriteLine(line);
		}

		/// <summary>Clears every object, coroutine, delayed call, input, time and saved value, as a fresh start.</summary>
		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			scheduled.Clear();
			keysDown.Clear();
			keysUp.Clear();
			pendingLoad = null;
			pendingOperation = null;
			building = 0;
			frame = 0;
			loadedLevel = string.Empty;
			QuitRequested = false;
			LogLines.Clear();
			Errors.Clear();
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			PlayerPrefs.Clear();
			Messenger.eventTable.Clear();
			Messenger.permanentMessages.Clear();
			Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static void Added(MonoBehaviour behaviour)
		{
			if (building == 0 && behaviour.gameObject.activeInHierarchy)
				Activate(behaviour);
		}

		internal static List<MonoBehaviour> ActiveBehaviours(GameObject go)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			if (go.activeInHierarchy)
				Collect(go, found);
			return found;
		}

		static void Collect(GameObject go, List<MonoBehaviour> found)
		{
			if (!go.activeSelf)
				return;
			foreach (Component c in go.components)
				if (c is MonoBehaviour m)
					found.Add(m);
			foreach (Transform child in go.transform.children.ToArray())
				Collect(child.gameObject, found);
		}

		internal static void ActivationChanged(GameObject go, List<MonoBehaviour> before)
		{
			if (building > 0)
				return;
			List<MonoBehaviour> after = ActiveBehaviours(go);
			foreach (MonoBehaviour m in before)
				if (!after.Contains(m))
					Deactivate(m);
			foreach (MonoBehaviour m in after)
				if (!before.Contains(m) && !m.destroyed && m.gameObject.activeInHierarchy)
					Activate(m);
		}

		static void Activate(MonoBehaviour m)
		{
			if (!m.awoken)
			{
				m.awoken = true;
				Send(m, "Awake");
			}
			// OnEnable goes out even when the behaviour's enabled is false; Unity sends it only to
			// enabled behaviours.
			if (!m.destroyed && m.gameObject.activeInHierarchy && !m.enabledSent)
			{
				m.enabledSent = true;
				Send(m, "OnEnable");
			}
		}

		static void Deactivate(MonoBehaviour m)
		{
			coroutines.RemoveAll(c => c.owner == m);
			if (m.enabledSent)
			{
				m.enabledSent = false;
				Send(m, "OnDisable");
			}
		}

		/// <summary>
		/// Destruction takes effect at once and sends no OnDestroy; Unity defers it to the end of
		/// the frame and sends OnDestroy.
		/// </summary>
		internal static void Destroy(Object obj)
		{
			if (!obj)
				return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component component = (Component)obj;
				if (component is MonoBehaviour m)
					Deactivate(m);
				component.destroyed = true;
				component.gameObject.components.Remove(component);
				return;
			}
			foreach (MonoBehaviour m in ActiveBehaviours(go))
				Deactivate(m);
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour m)
				{
					coroutines.RemoveAll(co => co.owner == m);
					scheduled.RemoveAll(s => s.owner == m);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				MarkDestroyed(child.gameObject);
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		static MethodInfo FindMethod(Type type, string method, int argCount)
		{
			if (methods.TryGetValue((type, method, argCount), out MethodInfo found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == method && Covers(mi.GetParameters(), argCount) && (found == null || mi.GetParameters().Length == argCount))
						found = mi;
			methods[(type, method, argCount)] = found;
			return found;
		}

		/// <summary>The given arguments fill every required parameter and no more than all of them.</summary>
		static bool Covers(ParameterInfo[] parameters, int argCount)
		{
			return argCount <= parameters.Length && (argCount == parameters.Length || parameters[argCount].IsOptional);
		}

		/// <summary>
		/// Calls a method by name, as a message or a button's target; a method that returns an
		/// IEnumerator runs as a coroutine of the target. False when the object has no such method.
		/// </summary>
		public static bool Send(Component target, string method, params object[] args)
		{
			MethodInfo mi = FindMethod(target.GetType(), method, args.Length);
			if (mi == null)
				return false;
			if (Invoke(target, mi, args) is IEnumerator routine && target is MonoBehaviour owner)
				StartCoroutine(owner, routine);
			return true;
		}

		internal static object Call(Component target, string method)
		{
			MethodInfo mi = FindMethod(target.GetType(), method, 0);
			if (mi == null)
				throw new MissingMethodException(target.GetType().Name, method);
			return Invoke(target, mi, new object[0]);
		}

		static object Invoke(Component target, MethodInfo mi, object[] args)
		{
			ParameterInfo[] parameters = mi.GetParameters();
			if (args.Length < parameters.Length)
				args = args.Concat(parameters.Skip(args.Length).Select(p => p.DefaultValue)).ToArray();
			for (int i = 0; i < args.Length; i++)
				if (args[i] is string s && parameters[i].ParameterType != typeof(string))
					args[i] = parameters[i].ParameterType.IsEnum ? Enum.Parse(parameters[i].ParameterType, s) : Convert.ChangeType(s, parameters[i].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
			try
			{
				return mi.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Fail(e.InnerException);
				return null;
			}
		}

		static void Fail(Exception e)
		{
			Errors.Add(e);
			Log("Exception: " + e);
		}

		public static MonoBehaviour[] Behaviours(GameObject go)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (Component c in go.components)
				if (c is MonoBehaviour m)
					found.Add(m);
			return found.ToArray();
		}

		/// <summary>Sends a message to every component of the object, as the engine does for physics and app events.</summary>
		public static void SendMessage(GameObject go, string method, params object[] args)
		{
			// An object with no matching method is passed over quietly; Unity's SendMessage logs
			// an error by default.
			foreach (MonoBehaviour m in Behaviours(go))
				if (!m.destroyed)
					Send(m, method, args);
		}

		public static void SendToAll(string method, params object[] args)
		{
			foreach (MonoBehaviour m in AllActive())
				if (!m.destroyed && m.gameObject.activeInHierarchy)
					Send(m, method, args);
		}

		static List<MonoBehaviour> AllActive()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour m && m.enabled)
							found.Add(m);
			return found;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
				return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Log("Coroutine couldn't be started because " + owner.name + " is inactive");
				return null;
			}
			Coroutine c = new Coroutine(owner, routine);
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Fail(e);
				more = false;
			}
			if (!more)
			{
				c.done = true;
				coroutines.Remove(c);
				return;
			}
			object current = c.routine.Current;
			c.waitingOn = current;
			c.resumeAt = Time.time;
			if (current is WaitForSeconds wait)
				c.resumeAt = Time.time + wait.seconds;
			else if (current is IEnumerator nested)
				c.waitingOn = StartCoroutine(c.owner, nested);
			c.sinceFrame = frame;
		}

		static bool Ready(Coroutine c)
		{
			if (c.sinceFrame >= frame)
				return false;
			switch (c.waitingOn)
			{
				case AsyncOperation op: return op.isDone;
				case WWW www: return www.isDone;
				case Coroutine inner: return inner.done;
				default: return Time.time >= c.resumeAt;
			}
		}

		internal static void Schedule(MonoBehaviour owner, string method, float delay, float rate)
		{
			scheduled.Add(new Scheduled { owner = owner, method = method, at = Time.time + delay, rate = rate });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			scheduled.RemoveAll(s => s.owner == owner && s.method == method);
		}

		public static void PressKey(KeyCode key)
		{
			keysDown.Add(key);
		}

		internal static bool KeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		internal static bool KeyUp(KeyCode key)
		{
			return keysUp.Contains(key);
		}

		/// <summary>Runs one frame of the given real seconds: Start, Update, delayed calls, coroutines, OnGUI, then a pending scene load.</summary>
		public static void Tick(float seconds)
		{
			// Only Start, Update and OnGUI are sent, and OnGUI once per frame; Unity also sends
			// FixedUpdate and LateUpdate and may call OnGUI several times a frame.
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			bool startedAny = true;
			while (startedAny)
			{
				startedAny = false;
				foreach (MonoBehaviour m in AllActive())
					if (!m.started && !m.destroyed && m.gameObject.activeInHierarchy)
					{
						m.started = true;
						startedAny = true;
						Send(m, "Start");
					}
			}
			foreach (MonoBehaviour m in AllActive())
				if (!m.destroyed && m.gameObject.activeInHierarchy)
					Send(m, "Update");
			foreach (Scheduled s in scheduled.ToArray())
			{
				if (s.at > Time.time || !scheduled.Contains(s))
					continue;
				if (s.rate > 0f)
					s.at += s.rate;
				else
					scheduled.Remove(s);
				Send(s.owner, s.method);
			}
			foreach (Coroutine c in coroutines.ToArray())
				if (coroutines.Contains(c) && Ready(c))
					Step(c);
			foreach (MonoBehaviour m in AllActive())
				if (!m.destroyed && m.gameObject.activeInHierarchy)
					Send(m, "OnGUI");
			keysUp.Clear();
			keysUp.UnionWith(keysDown);
			keysDown.Clear();
			if (pendingLoad != null && --pendingFrames <= 0)
			{
				string sceneName = pendingLoad;
				AsyncOperation op = pendingOperation;
				pendingLoad = null;
				pendingOperation = null;
				LoadScene(sceneName);
				op.isDone = true;
			}
		}

		/// <summary>A load happens at the end of this frame, or a few frames later for an asynchronous one.</summary>
		internal static AsyncOperation RequestLoad(string sceneName, int frames)
		{
			if (pendingLoad == null)
			{
				pendingLoad = sceneName;
				pendingFrames = frames;
				pendingOperation = new AsyncOperation();
			}
			return pendingOperation;
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the named scene.</summary>
		public static void LoadScene(string sceneName)
		{
			if (!builders.TryGetValue(sceneName, out Action builder))
			{
				Fail(new ArgumentException("Scene '" + sceneName + "' couldn't be loaded: no builder"));
				return;
			}
			Log("Loading scene " + sceneName);
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keptOnLoad && !go.destroyed)
					Destroy(go);
			int firstNew = objects.Count;
			loadedLevel = sceneName;
			building++;
			try
			{
				builder();
			}
			finally
			{
				building--;
			}
			foreach (GameObject go in objects.GetRange(firstNew, objects.Count - firstNew))
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour m && !m.destroyed && m.gameObject.activeInHierarchy)
							Activate(m);
			// The index is the scene's place in registration order, not its build index as in
			// Unity.
			SendToAll("OnLevelWasLoaded", sceneOrder.IndexOf(sceneName));
		}
	}
}
