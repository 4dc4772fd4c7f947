// Stand-in for the Unity engine (UnityEngine): the runner that does the engine's part (not a Unity type).
namespace UnityEngine
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Runtime.ExceptionServices;
	using UnityEngine.SceneManagement;
	using UnityEngine.UI;

	/// <summary>
	/// Does what the Unity player does for the game: initialize hooks, scene and prefab loading, input and the frame loop.
	/// </summary>
	public static class EngineHost
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> pendingDestroys = new List<Object>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, Func<GameObject>> prefabs = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<Tuple<System.Type, string>, MethodInfo> messages = new Dictionary<Tuple<System.Type, string>, MethodInfo>();
		static double time;
		static int frameCount;

		/// <summary>
		/// Set by Application.Quit.
		/// </summary>
		public static bool QuitRequested { get; internal set; }

		/// <summary>
		/// Calls every static method marked [RuntimeInitializeOnLoadMethod] in the assembly.
		/// </summary>
		public static void RunInitializeHooks(Assembly assembly)
		{
			foreach (var type in assembly.GetTypes())
			{
				foreach (var method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (method.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute), false))
					{
						Invoke(method, null);
					}
				}
			}
		}

		/// <summary>
		/// The build action creates the scene's GameObjects, as loading the scene would.
		/// </summary>
		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>
		/// Resources.Load(path) then gives a prefab that Object.Instantiate builds with the factory.
		/// </summary>
		public static void RegisterPrefab(string path, Func<GameObject> factory)
		{
			prefabs[path] = factory;
		}

		/// <summary>
		/// Destroys at once every object not kept by DontDestroyOnLoad, builds the named scene and raises
		/// SceneManager.activeSceneChanged.
		/// </summary>
		public static void LoadScene(string name)
		{
			var build = scenes[name];
			foreach (var gameObject in objects.ToArray())
			{
				if (!gameObject.keepOnLoad)
				{
					DestroyNow(gameObject);
				}
			}
			var previous = new Scene(Application.loadedLevelName);
			Application.loadedLevelName = name;
			build();
			SceneManager.RaiseActiveSceneChanged(previous, new Scene(name));
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		public static void SetPersistentDataPath(string path)
		{
			Application.persistentDataPath = path;
		}

		public static void SetDebugBuild(bool isDebugBuild)
		{
			Debug.isDebugBuild = isDebugBuild;
		}

		/// <summary>
		/// x and y are screen pixels, y up. A change of the button state shows in GetMouseButtonDown/Up for the next frame only.
		/// </summary>
		public static void SetMouse(bool down, float x, float y)
		{
			Input.mousePosition = new System.Numerics.Vector3(x, y, 0);
			if (down && !Input.mouseHeld)
			{
				Input.mousePressed = true;
			}
			if (!down && Input.mouseHeld)
			{
				Input.mouseReleased = true;
			}
			Input.mouseHeld = down;
		}

		/// <summary>
		/// The key is down (GetKey and GetKeyDown) for the next frame only.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			Input.keys.Add(key);
		}

		public static void SetFocusedInput(InputField input)
		{
			InputField.focused = input;
		}

		/// <summary>
		/// Appends the text to the focused InputField, if any.
		/// </summary>
		public static void Type(string text)
		{
			if (InputField.focused != null)
			{
				InputField.focused.text += text;
			}
		}

		/// <summary>
		/// Runs one frame: Start for new behaviours, Update, coroutine steps, OnGUI, then the deferred destroys; then the
		/// frame's key presses and mouse changes are cleared.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			frameCount++;
			time += deltaTime;
			Time.deltaTime = deltaTime;
			foreach (var behaviour in LiveBehaviours())
			{
				if (!behaviour.started && IsLive(behaviour))
				{
					behaviour.started = true;
					var routine = SendMessage(behaviour, "Start") as IEnumerator;
					if (routine != null)
					{
						behaviour.StartCoroutine(routine);
					}
				}
			}
			SendToStarted("Update");
			foreach (var coroutine in coroutines.ToArray())
			{
				if (coroutine.owner.destroyed)
				{
					coroutine.done = true;
				}
				else if (!coroutine.done && coroutine.lastStepFrame != frameCount && time >= coroutine.resumeAt && (coroutine.waitFor == null || coroutine.waitFor.done))
				{
					Step(coroutine);
				}
			}
			coroutines.RemoveAll(coroutine => coroutine.done);
			SendToStarted("OnGUI");
			var destroys = pendingDestroys.ToArray();
			pendingDestroys.Clear();
			foreach (var obj in destroys)
			{
				DestroyNow(obj);
			}
			Input.keys.Clear();
			Input.mousePressed = false;
			Input.mouseReleased = false;
		}

		/// <summary>
		/// For tests: destroys every object and forgets scenes, prefabs, event handlers, input and the clock.
		/// </summary>
		public static void Reset()
		{
			foreach (var gameObject in objects.ToArray())
			{
				DestroyNow(gameObject);
			}
			coroutines.Clear();
			pendingDestroys.Clear();
			scenes.Clear();
			prefabs.Clear();
			Application.ClearLogHandlers();
			SceneManager.ClearHandlers();
			Application.loadedLevelName = string.Empty;
			QuitRequested = false;
			InputField.focused = null;
			Input.keys.Clear();
			Input.mouseHeld = false;
			Input.mousePressed = false;
			Input.mouseReleased = false;
			Time.deltaTime = 0;
			time = 0;
			frameCount = 0;
		}

		internal static void AddObject(GameObject gameObject)
		{
			objects.Add(gameObject);
		}

		internal static IEnumerable<Component> LiveComponents()
		{
			foreach (var gameObject in objects)
			{
				foreach (var component in gameObject.components)
				{
					yield return component;
				}
			}
		}

		internal static void Awake(Component component)
		{
			var behaviour = component as MonoBehaviour;
			if (behaviour != null && !behaviour.awoken)
			{
				behaviour.awoken = true;
				SendMessage(behaviour, "Awake");
			}
		}

		internal static void ScheduleDestroy(Object obj)
		{
			if (!pendingDestroys.Contains(obj))
			{
				pendingDestroys.Add(obj);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var coroutine = new Coroutine(owner, routine);
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		/// <summary>
		/// Runs the routine to its next yield and notes what it waits for: null waits one frame.
		/// </summary>
		static void Step(Coroutine coroutine)
		{
			coroutine.lastStepFrame = frameCount;
			if (!coroutine.routine.MoveNext())
			{
				coroutine.done = true;
				return;
			}
			var wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeAt = wait != null ? time + wait.seconds : 0;
			coroutine.waitFor = coroutine.routine.Current as Coroutine;
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			var gameObject = obj as GameObject;
			if (gameObject != null)
			{
				foreach (var component in gameObject.components.ToArray())
				{
					DestroyNow(component);
				}
				gameObject.destroyed = true;
				objects.Remove(gameObject);
				return;
			}
			var behaviour = obj as MonoBehaviour;
			if (behaviour != null && behaviour.awoken)
			{
				SendMessage(behaviour, "OnDestroy");
			}
			obj.destroyed = true;
			((Component)obj).gameObject.components.Remove((Component)obj);
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			var result = new List<MonoBehaviour>();
			foreach (var component in LiveComponents())
			{
				var behaviour = component as MonoBehaviour;
				if (behaviour != null)
				{
					result.Add(behaviour);
				}
			}
			return result;
		}

		/// <summary>
		/// Sends the message to every started behaviour that is still live when its turn comes.
		/// </summary>
		static void SendToStarted(string name)
		{
			foreach (var behaviour in LiveBehaviours())
			{
				if (behaviour.started && IsLive(behaviour))
				{
					SendMessage(behaviour, name);
				}
			}
		}

		/// <summary>
		/// Checked before each call, since an earlier call in the same pass may destroy or deactivate it.
		/// </summary>
		static bool IsLive(MonoBehaviour behaviour)
		{
			return !behaviour.destroyed && behaviour.awoken && behaviour.gameObject.activeSelf;
		}

		/// <summary>
		/// Calls the named parameterless message, private ones and those of base classes included; null when there is none.
		/// </summary>
		static object SendMessage(MonoBehaviour behaviour, string name)
		{
			var key = Tuple.Create(behaviour.GetType(), name);
			MethodInfo method;
			if (!messages.TryGetValue(key, out method))
			{
				for (var type = behaviour.GetType(); method == null && type != typeof(MonoBehaviour); type = type.BaseType)
				{
					method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
				}
				messages[key] = method;
			}
			return method == null ? null : Invoke(method, behaviour);
		}

		/// <summary>
		/// Exceptions thrown by the game pass on unwrapped.
		/// </summary>
		static object Invoke(MethodInfo method, object target)
		{
			try
			{
				return method.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}
}
