// Stand-in for the Unity engine's player loop: lifecycle messages, coroutines, invokes,
// SendMessage, destroys and scene loads. Nothing runs between calls to Engine.Frame: the host
// and the tests drive it. Engine is not a Unity type; it is the one public handle on the loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Component> components = new List<Component>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Queue<KeyValuePair<string, AsyncOperation>> loads = new Queue<KeyValuePair<string, AsyncOperation>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static List<Component> building;
		static Action<string> sceneBuilder;
		static float fixedAccumulator;

		/// <summary>The scene last loaded.</summary>
		public static string SceneName { get; private set; }

		/// <summary>Every exception a script threw during a frame, logged as Unity logs it.</summary>
		public static readonly List<Exception> Exceptions = new List<Exception>();

		/// <summary>The live objects that have no parent, in the order they were made.</summary>
		public static GameObject[] Roots() { return objects.FindAll(go => go.transform.parent == null).ToArray(); }

		public static void SetSceneBuilder(Action<string> builder) { sceneBuilder = builder; }

		/// <summary>Loads a scene at once, as the first scene of the player is loaded.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			SceneName = name;
			Console.WriteLine("scene: " + name);
			Build(() => sceneBuilder?.Invoke(name));
		}

		/// <summary>Runs build with the lifecycle held back, then wakes what it made, as a scene load does.</summary>
		public static void Build(Action build)
		{
			List<Component> outer = building;
			building = new List<Component>();
			List<Component> made = building;
			try { build(); }
			finally { building = outer; }
			foreach (Component c in made)
				if (c is Behaviour b && !b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) Wake(b);
		}

		/// <summary>Destroys every object, kept ones too, and resets time, input and pending loads.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null) DestroyNow(go);
			objects.Clear(); components.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear(); loads.Clear();
			Exceptions.Clear();
			Physics.Reset();
			Time.Reset();
			Input.Reset();
			fixedAccumulator = 0f;
			SceneName = null;
		}

		/// <summary>Runs one frame of the given length in seconds.</summary>
		public static void Frame(float seconds)
		{
			Time.BeginFrame(seconds);
			RunStarts();
			fixedAccumulator += seconds * Time.timeScale;
			// Every whole fixed step that the accumulated time covers runs, however long the
			// frame. Unity caps a frame's time at Time.maximumDeltaTime, so a very long frame
			// there runs fewer FixedUpdate steps than it does here.
			while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				ForEach("FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			Time.deltaTime = seconds * Time.timeScale;
			RunStarts();
			ForEach("Update");
			RunInvokes();
			RunCoroutines();
			ForEach("LateUpdate");
			Input.EndFrame();
			foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
			toDestroy.Clear();
			if (loads.Count > 0)
			{
				KeyValuePair<string, AsyncOperation> load = loads.Dequeue();
				LoadScene(load.Key);
				load.Value.Done();
			}
		}

		internal static void QueueLoad(string name, AsyncOperation op) { loads.Enqueue(new KeyValuePair<string, AsyncOperation>(name, op)); }

		static bool Live(Behaviour b) { return !b.destroyed && b.awoken && b.enabled && b.gameObject.activeInHierarchy; }

		/// <summary>Runs the Start of each live component that hasn't started: a tap reaches a button after them.</summary>
		public static void RunStarts()
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && !b.started && Live(b)) { b.started = true; Lifecycle(b, "Start"); }
		}

		static void ForEach(string message)
		{
			foreach (Component c in components.ToArray())
			{
				if (!(c is MonoBehaviour b) || !Live(b)) continue;
				if (!b.started) { b.started = true; Lifecycle(b, "Start"); }
				if (Live(b)) Lifecycle(b, message);
			}
		}

		internal static void ComponentAdded(Component c)
		{
			components.Add(c);
			if (c is Collider col) Physics.colliders.Add(col);
			if (c is Rigidbody body) Physics.bodies.Add(body);
			if (building != null) building.Add(c);
			else if (c is Behaviour b && c.gameObject.activeInHierarchy) Wake(b);
		}

		static void Wake(Behaviour b)
		{
			b.awoken = true;
			Lifecycle(b, "Awake");
			if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Lifecycle(b, "OnEnable");
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			if (building != null && nowActive) return;
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is Behaviour b) || b.destroyed) continue;
				if (nowActive)
				{
					if (!b.awoken) Wake(b);
					else if (b.enabled) Lifecycle(b, "OnEnable");
				}
				else
				{
					if (b.awoken && b.enabled) Lifecycle(b, "OnDisable");
					coroutines.RemoveAll(co => co.owner == b);
				}
				if (go.activeInHierarchy != nowActive) return;
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf) ActivationChanged(child.gameObject, nowActive);
		}

		internal static void Lifecycle(Behaviour b, string message)
		{
			object result = Invoke(b, message, null, false);
			// Any lifecycle message whose method returns an IEnumerator runs here as a coroutine,
			// Awake and Update included. Unity runs Start that way but not Awake or Update.
			if (result is IEnumerator e && b is MonoBehaviour mb) StartCoroutine(mb, e, message);
		}

		static MethodInfo FindMethod(Type type, string name, bool withArgument)
		{
			string key = type.FullName + ":" + name + ":" + withArgument;
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == (withArgument ? 1 : 0)) { found = m; break; }
			methods[key] = found;
			return found;
		}

		/// <summary>Calls the named method, with one optional argument, whatever its access; logs what it throws.</summary>
		internal static object Invoke(Component target, string name, object value, bool mustExist)
		{
			MethodInfo m = FindMethod(target.GetType(), name, value != null) ?? FindMethod(target.GetType(), name, value == null);
			if (m == null)
			{
				if (mustExist) Debug.Log("Coroutine '" + name + "' couldn't be started: no such method on " + target.GetType().Name);
				return null;
			}
			object[] args = null;
			if (m.GetParameters().Length == 1)
			{
				Type p = m.GetParameters()[0].ParameterType;
				object arg = value;
				if (arg != null && !p.IsInstanceOfType(arg))
					arg = p.IsEnum ? Enum.Parse(p, arg.ToString()) : Convert.ChangeType(arg, p, System.Globalization.CultureInfo.InvariantCulture);
				args = new object[] { arg ?? (p.IsValueType ? Activator.CreateInstance(p) : null) };
			}
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		static void Report(Exception e)
		{
			Exceptions.Add(e);
			string at = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " " + at);
		}

		/// <summary>SendMessage / BroadcastMessage: the number of components that had the method.</summary>
		public static int Send(GameObject go, string name, object value, bool broadcast)
		{
			int count = 0;
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				if (FindMethod(c.GetType(), name, value != null) == null && FindMethod(c.GetType(), name, value == null) == null) continue;
				count++;
				// A message to a coroutine method starts it, as Unity does.
				if (Invoke(c, name, value, false) is IEnumerator routine) StartCoroutine((MonoBehaviour)c, routine, name);
			}
			if (broadcast)
				foreach (Transform child in go.transform.children.ToArray())
					if (child.gameObject.activeInHierarchy) count += Send(child.gameObject, name, value, true);
			return count;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine(owner, routine, name);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, string name)
		{
			foreach (Coroutine co in coroutines.FindAll(c => c.owner == owner && (name == null || c.name == name))) co.done = true;
			coroutines.RemoveAll(c => c.done);
		}

		static void Step(Coroutine co)
		{
			co.lastFrame = Time.frameCount;
			co.wait = null;
			co.resumeAt = 0d;
			while (co.stack.Count > 0 && !co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); co.done = true; break; }
				if (!more) { co.stack.Pop(); continue; }
				object current = top.Current;
				if (current is IEnumerator nested) { co.stack.Push(nested); continue; }
				if (current is WaitForSeconds w) co.resumeAt = Time.clock + w.seconds;
				else if (current is Coroutine || current is AsyncOperation) co.wait = current;
				return;
			}
			co.done = true;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || co.lastFrame == Time.frameCount) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; continue; }
				if (co.resumeAt > Time.clock) continue;
				if (co.wait is Coroutine other && !other.done) continue;
				if (co.wait is AsyncOperation op && !op.isDone) continue;
				Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		class InvokeEntry
		{
			public MonoBehaviour owner;
			public string name;
			public double due;
			public float repeat;
		}

		internal static void AddInvoke(MonoBehaviour owner, string name, float time, float repeat)
		{
			invokes.Add(new InvokeEntry { owner = owner, name = name, due = Time.clock + time, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string name) { invokes.RemoveAll(i => i.owner == owner && (name == null || i.name == name)); }

		static void RunInvokes()
		{
			foreach (InvokeEntry entry in invokes.ToArray())
			{
				if (!invokes.Contains(entry) || entry.due > Time.clock) continue;
				if (entry.owner.destroyed) { invokes.Remove(entry); continue; }
				if (entry.repeat > 0f) entry.due += entry.repeat;
				else invokes.Remove(entry);
				Invoke(entry.owner, entry.name, null, false);
			}
		}

		internal static void Destroy(Object obj)
		{
			if ((object)obj != null && !obj.destroyed && !toDestroy.Contains(obj)) toDestroy.Add(obj);
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is Component c)
			{
				if (c is Behaviour b && b.awoken)
				{
					if (b.enabled && c.gameObject.activeInHierarchy) Lifecycle(b, "OnDisable");
					Lifecycle(b, "OnDestroy");
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				Forget(c);
				return;
			}
			GameObject go = (GameObject)obj;
			bool wasActive = go.activeInHierarchy;
			foreach (Component comp in go.components.ToArray())
				if (comp is Behaviour b && b.awoken && b.enabled && wasActive) Lifecycle(b, "OnDisable");
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			foreach (Component comp in go.components.ToArray())
			{
				if (comp is Behaviour b && b.awoken) Lifecycle(b, "OnDestroy");
				comp.destroyed = true;
				Forget(comp);
			}
			go.destroyed = true;
			go.transform.SetParent(null, false);
			objects.Remove(go);
		}

		static void Forget(Component c)
		{
			components.Remove(c);
			coroutines.RemoveAll(co => co.owner == c);
			invokes.RemoveAll(i => i.owner == c);
			if (c is Collider col) Physics.colliders.Remove(col);
			if (c is Rigidbody body) Physics.bodies.Remove(body);
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		internal readonly string name;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		internal object wait;
		internal double resumeAt;
		internal int lastFrame;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			this.owner = owner;
			this.name = name;
			stack.Push(routine);
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; private set; }
		public float progress { get; private set; }
		internal void Done() { isDone = true; progress = 1f; }
	}
}
