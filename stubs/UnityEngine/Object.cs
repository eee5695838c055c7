// Stand-in for the Unity engine: objects, components, behaviours and transforms.
// It lets the game's code run outside Unity; the frame loop that drives it is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static implicit operator bool(Object o) { return !IsNull(o); }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && IsNull(this); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			// Any object is accepted and its root is marked, so the whole hierarchy survives a
			// load. Unity acts only on root objects and warns for others.
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		bool active = true;
		string objectTag = "Untagged";

		public Transform transform { get; }
		/// <summary>
		/// Any string is stored as a tag here. Unity throws when a tag that is not in its tag list
		/// is set.
		/// </summary>
		public string tag { get { return objectTag; } set { objectTag = value; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool CompareTag(string t) { return objectTag == t; }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy) Engine.ActivationChanged(this, !was);
			if (!value) Physics.Drop();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.Attach(this);
			components.Add(c);
			Engine.ComponentAdded(c);
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components)
				if (!c.destroyed && c is T t) list.Add(t);
			return list.ToArray();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			Collect(this, includeInactive, list);
			return list.ToArray();
		}

		static void Collect<T>(GameObject go, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !go.activeInHierarchy) return;
			list.AddRange(go.GetComponents<T>());
			foreach (Transform child in go.transform.children.ToArray()) Collect(child.gameObject, includeInactive, list);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public void SendMessage(string methodName, object value = null) { Engine.Send(this, methodName, value, false); }
		public void BroadcastMessage(string methodName, object value = null) { Engine.Send(this, methodName, value, true); }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// A tag that is not defined gives an empty array in this stub, unlike Unity, which
			// throws.
			return Engine.objects.FindAll(go => !go.destroyed && go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		GameObject owner;
		internal void Attach(GameObject go) { owner = go; }

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public bool CompareTag(string t) { return owner.CompareTag(t); }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public Component GetComponent(Type type) { return owner.GetComponent(type); }
		public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return owner.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
		public void SendMessage(string methodName, object value = null) { owner.SendMessage(methodName, value); }
		public void BroadcastMessage(string methodName, object value = null) { owner.BroadcastMessage(methodName, value); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awoken, started;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				if (awoken && !destroyed && gameObject.activeInHierarchy) Engine.Lifecycle(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			object routine = Engine.Invoke(this, methodName, value, true);
			return routine is IEnumerator e ? Engine.StartCoroutine(this, e, methodName) : null;
		}

		public void StopCoroutine(string methodName) { Engine.StopCoroutines(this, methodName); }
		public void StopAllCoroutines() { Engine.StopCoroutines(this, null); }

		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Engine.CancelInvoke(this, null); }
		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }
		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		public Transform Find(string childName)
		{
			// Only direct children are searched, and the name is matched whole. Unity's
			// Transform.Find also takes a "/" path to reach deeper descendants.
			return children.Find(c => !c.destroyed && c.name == childName);
		}

		public void SetParent(Transform newParent, bool worldPositionStays = true)
		{
			Vector3 p = position;
			Quaternion r = rotation;
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (newParent != null) newParent.children.Add(this);
			// Only position and rotation are kept. Unity also changes localScale so that the world
			// scale stays as close as it can.
			if (worldPositionStays) { position = p; rotation = r; }
		}

		/// <summary>
		/// Scales are multiplied axis by axis without regard to rotation. Under a turned, unevenly
		/// scaled parent, this and TransformPoint therefore differ from Unity's matrix results.
		/// </summary>
		public Vector3 lossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			Vector3 local = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
		}

		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Rotate(float x, float y, float z) { localRotation = localRotation * Quaternion.Euler(x, y, z); }
		public void LookAt(Transform target) { LookAt(target.position); }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d, Vector3.up);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}
