// Stand-in for the engine's player loop: scenes by name, the order of the engine's messages,
// coroutines, Destroy, Instantiate's deep copy and SendMessage. The host registers the scenes and
// advances frames; the scripts see only the engine's own API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitingOn;
		internal float resumeTime;
		internal int resumeFrame;
		internal bool done;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForFixedUpdate : YieldInstruction { }
	public class WaitForEndOfFrame : YieldInstruction { }

	public class AsyncOperation : YieldInstruction
	{
		/// <summary>
		/// Every operation counts as done from the start, so a coroutine waiting on one resumes at
		/// the next check after Update; in Unity an asynchronous load stays unfinished for some
		/// frames.
		/// </summary>
		public bool isDone { get; internal set; } = true;
	}

	public static class Engine
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingScene;
		static bool building;
		static float fixedTime;

		/// <summary>Length of one frame in seconds of unscaled time.</summary>
		public static float FrameTime = 0.02f;
		/// <summary>Called once a frame after the messages, for the device and library stand-ins.</summary>
		public static event Action FrameEnded;
		/// <summary>Every exception a script threw, as the engine logs and then goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		public static string LoadedScene { get; private set; }
		public static bool QuitRequested { get; set; }
		public static int FrameCount { get; private set; }

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		public static List<GameObject> Objects() { return objects.FindAll(o => !o.destroyed); }

		internal static void Register(GameObject go) { objects.Add(go); }

		/// <summary>Destroys every object and clears the scene, as a new start of the player.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null)
					DestroyNow(go);
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			toDestroy.Clear();
			Errors.Clear();
			pendingScene = null;
			LoadedScene = null;
			QuitRequested = false;
			Time.time = 0f;
			Time.timeScale = 1f;
			fixedTime = 0f;
		}

		/// <summary>Opens a scene at once: the open one's objects go first, but for those kept across loads.</summary>
		public static void LoadScene(string name)
		{
			// A name that was not registered throws here, where Unity logs an error and loads
			// nothing; the load also runs at once, while Unity's LoadScene completes in the next
			// frame.
			if (!scenes.ContainsKey(name))
				throw new ArgumentException("Scene '" + name + "' is not registered");
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keep)
					DestroyNow(go);
			LoadedScene = name;
			int first = objects.Count;
			building = true;
			try
			{
				scenes[name]();
			}
			finally
			{
				building = false;
			}
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour m)
							Wake(m);
		}

		internal static void RequestScene(string name) { pendingScene = name; }

		/// <summary>Runs frames until the given seconds of unscaled time have passed.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames && !QuitRequested; i++)
				Step();
			PlayerPrefs.Save();
		}

		public static void Step()
		{
			FrameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour m in behaviours.ToArray())
				if (m.live && !m.started)
				{
					m.started = true;
					object r = Call(m, "Start");
					if (r is IEnumerator e)
						StartCoroutine(m, e);
				}
			// There is no cap on catch-up here: this loop runs as many FixedUpdates as Time.time
			// has gained, while Unity limits a frame's step through Time.maximumDeltaTime.
			while (fixedTime + Time.fixedDeltaTime <= Time.time + 1e-5f)
			{
				fixedTime += Time.fixedDeltaTime;
				float dt = Time.deltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				Broadcast("FixedUpdate");
				PhysicsWorld.Step();
				Resume(c => c.waitingOn is WaitForFixedUpdate);
				Time.deltaTime = dt;
			}
			Broadcast("Update");
			AudioSource.Advance(FrameTime);
			ParticleSystem.Advance(Time.deltaTime);
			Resume(c => c.waitingOn == null ? c.resumeFrame < FrameCount
				: c.waitingOn is WaitForSeconds ? Time.time >= c.resumeTime - 1e-5f
				: c.waitingOn is Coroutine n ? n.done
				: c.waitingOn is AsyncOperation a ? a.isDone
				: c.waitingOn is WWW w && w.isDone);
			Broadcast("LateUpdate");
			Resume(c => c.waitingOn is WaitForEndOfFrame);
			FrameEnded?.Invoke();
			foreach (var d in toDestroy.ToArray())
				if (Time.time >= d.Value - 1e-5f)
				{
					toDestroy.Remove(d);
					DestroyNow(d.Key);
				}
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
			Input.EndFrame();
		}

		/// <summary>Sends a message to every enabled script, as the engine does for focus and pause.</summary>
		public static void SendToAll(string message, object arg)
		{
			foreach (MonoBehaviour m in behaviours.ToArray())
				if (m.live)
					Call(m, message, arg);
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour m in behaviours.ToArray())
				if (m.live && m.started)
					Call(m, message);
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo mi))
			{
				for (Type t = type; t != null && mi == null; t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(All | BindingFlags.DeclaredOnly))
						if (candidate.Name == name && candidate.GetParameters().Length <= 1)
							mi = candidate;
				methods[(type, name)] = mi;
			}
			return mi;
		}

		internal static object Call(MonoBehaviour m, string name, object arg = null)
		{
			MethodInfo mi = Method(m.GetType(), name);
			if (mi == null)
				return null;
			try
			{
				ParameterInfo[] ps = mi.GetParameters();
				object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].HasDefaultValue ? ps[0].DefaultValue : null) };
				return mi.Invoke(m, args);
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
			Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		internal static void Send(GameObject go, string message, object arg)
		{
			// A message that no script answers is silently dropped here, while Unity's SendMessage
			// logs an error by default when there is no receiver; as in Unity, disabled scripts
			// still receive it.
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour m && !m.destroyed)
					Call(m, message, arg);
		}

		internal static void ComponentAdded(Component c)
		{
			if (!(c is MonoBehaviour m))
				return;
			behaviours.Add(m);
			if (!building && c.gameObject.activeInHierarchy && !InClone)
				Wake(m);
		}

		static void Wake(MonoBehaviour m)
		{
			if (m.destroyed || !m.gameObject.activeInHierarchy)
				return;
			if (!m.awoken)
			{
				m.awoken = true;
				Call(m, "Awake");
			}
			if (m.enabledFlag && !m.live && m.gameObject.activeInHierarchy && !m.destroyed)
			{
				m.live = true;
				Call(m, "OnEnable");
			}
		}

		static void Sleep(MonoBehaviour m, bool stopCoroutines)
		{
			if (m.live)
			{
				m.live = false;
				Call(m, "OnDisable");
			}
			if (stopCoroutines)
				foreach (Coroutine c in coroutines)
					if (c.owner == m)
						c.done = true;
		}

		internal static void ActiveChanged(GameObject go)
		{
			if (building)
				return;
			bool active = go.activeInHierarchy;
			foreach (MonoBehaviour m in go.GetComponentsInChildren<MonoBehaviour>(true))
				if (active)
					Wake(m);
				else
					Sleep(m, true);
		}

		internal static void EnabledChanged(MonoBehaviour m)
		{
			if (building)
				return;
			if (m.enabledFlag)
				Wake(m);
			else
				Sleep(m, false);
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (!ReferenceEquals(obj, null))
				toDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is GameObject go)
			{
				foreach (MonoBehaviour m in go.GetComponentsInChildren<MonoBehaviour>(true))
				{
					Sleep(m, true);
					Call(m, "OnDestroy");
				}
				go.transform.parentTransform?.children.Remove(go.transform);
				MarkDestroyed(go.transform);
			}
			else if (obj is Component c)
			{
				if (c is MonoBehaviour m)
				{
					Sleep(m, true);
					Call(m, "OnDestroy");
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				behaviours.Remove(c as MonoBehaviour);
			}
			else
				obj.destroyed = true;
		}

		static void MarkDestroyed(Transform t)
		{
			t.gameObject.destroyed = true;
			objects.Remove(t.gameObject);
			foreach (Component c in t.gameObject.components)
			{
				c.destroyed = true;
				behaviours.Remove(c as MonoBehaviour);
			}
			foreach (Transform child in t.children)
				MarkDestroyed(child);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				c.done = true;
				return c;
			}
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static void StopCoroutine(Coroutine c)
		{
			if (c != null)
				c.done = true;
		}

		static void Resume(Func<Coroutine, bool> ready)
		{
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && ready(c))
					Advance(c);
			coroutines.RemoveAll(c => c.done);
		}

		static void Advance(Coroutine c)
		{
			while (!c.done)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Fail(e);
					c.done = true;
					return;
				}
				if (c.done)
					return;
				if (!more)
				{
					c.stack.Pop();
					if (c.stack.Count == 0)
						c.done = true;
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested)
				{
					c.stack.Push(nested);
					continue;
				}
				c.waitingOn = y;
				c.resumeFrame = FrameCount;
				if (y is WaitForSeconds s)
					c.resumeTime = Time.time + s.seconds;
				return;
			}
		}

		internal static bool InClone;

		/// <summary>Copies a hierarchy as Instantiate does: fields that point into the copy point to the copy.</summary>
		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object>();
			InClone = true;
			GameObject copy;
			try
			{
				copy = CopyTree(original.transform, null, map).gameObject;
			}
			finally
			{
				InClone = false;
			}
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			copy.transform.localScale = original.transform.lossyScale;
			foreach (var pair in map)
				if (pair.Key is Component src && !(src is Transform))
					CopyFields(src, (Component)pair.Value, map);
			if (copy.activeInHierarchy && !building)
				foreach (MonoBehaviour m in copy.GetComponentsInChildren<MonoBehaviour>())
					Wake(m);
			return copy;
		}

		static Transform CopyTree(Transform src, Transform parent, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(src.name) { tag = src.gameObject.tag };
			go.activeSelfFlag = src.gameObject.activeSelfFlag;
			Transform t = go.transform;
			map[src.gameObject] = go;
			map[src] = t;
			if (parent != null)
			{
				t.parentTransform = parent;
				parent.children.Add(t);
			}
			t.localPosition = src.localPosition;
			t.localRotation = src.localRotation;
			t.localScale = src.localScale;
			foreach (Component c in src.gameObject.components)
				if (!(c is Transform))
				{
					Component n = go.AddComponent(c.GetType());
					map[c] = n;
				}
			foreach (Transform child in src.children)
				CopyTree(child, t, map);
			return t;
		}

		static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
		{
			bool engineType = src.GetType().Assembly == typeof(Engine).Assembly;
			for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(All | BindingFlags.DeclaredOnly))
					if (engineType || f.IsPublic)
						f.SetValue(dst, Remap(f.GetValue(src), map));
			if (src is Behaviour b)
				((Behaviour)dst).enabledFlag = b.enabledFlag;
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value is Array a && !(value is byte[]) && a.Rank == 1)
			{
				Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++)
					n.SetValue(Remap(a.GetValue(i), map), i);
				return n;
			}
			if (value is Material m)
				return m.Copy();
			// A generic collection is rebuilt from the original, so even a Dictionary arrives
			// filled, where Unity does not serialize it and a clone keeps the field's initial
			// value.
			if (value is IEnumerable && !(value is string) && value.GetType().IsGenericType)
				return Activator.CreateInstance(value.GetType(), value);
			if (value is ParticleSystem.ShapeModule s)
				return new ParticleSystem.ShapeModule { shapeType = s.shapeType, meshRenderer = s.meshRenderer, skinnedMeshRenderer = s.skinnedMeshRenderer };
			return value != null && map.TryGetValue(value, out object to) ? to : value;
		}
	}
}
