// The scene table: for each scene that the code loads, the objects that src finds by name or tag,
// with the project's components that the scene holds, and the prefabs it spawns through Pool Boss.
// Inspector wiring is done by one rule (Wire); a table entry sets only what the rule can't know.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	static readonly Assembly Game = typeof(Common).Assembly;
	static readonly Dictionary<string, Action> table = new Dictionary<string, Action>
	{
		{ "Scene_Title", Title },
		{ "Scene_Prologue", Prologue },
		{ "Scene_MainMenu", MainMenu },
		{ "Scene_Battle", Battle },
		// The ending holds no script of the game: its credits are art.
		{ "Scene_Ending", () => Make("Main Camera", typeof(Camera)) },
	};
	// How many entries an array field gets, where the code indexes more than one: "Type.field".
	static readonly Dictionary<string, int> arrayLengths = new Dictionary<string, int>();
	static List<GameObject> made;
	static List<Action> afterWiring;

	public static void Register() { Engine.SetSceneBuilder(Build); }

	public static GameObject[] Roots() { return Engine.Roots(); }

	static void Build(string scene)
	{
		if (!table.TryGetValue(scene, out Action entry)) { Debug.Log("host: " + scene + " is not in the scene table"); return; }
		Wired(entry);
	}

	static void Wired(Action entry)
	{
		made = new List<GameObject>();
		afterWiring = new List<Action>();
		entry();
		Wire(made);
		foreach (Action a in afterWiring) a();
	}

	/// <summary>An object of the scene with the given components, under parent if one is given.</summary>
	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		foreach (Type t in components) go.AddComponent(t);
		made.Add(go);
		return go;
	}

	static GameObject Make(string name, params Type[] components) { return Make(name, null, components); }

	/// <summary>Runs after the wiring, for what the rule leaves to the table (a panel that starts hidden).</summary>
	static void Later(Action action) { afterWiring.Add(action); }

	/// <summary>Registers a prefab with Pool Boss: built and wired like a scene of its own, inactive until spawned;
	/// savedActive where the code expects the prefab's own enable on instantiation.</summary>
	static void Prefab(string name, Func<GameObject> build, bool savedActive = false)
	{
		PoolBoss.RegisterPrefab(name, () =>
		{
			GameObject root = null;
			List<GameObject> outerMade = made;
			List<Action> outerAfter = afterWiring;
			// Made inactive inside the build, so that nothing of it wakes before Pool Boss spawns it.
			Engine.Build(() => Wired(() => { root = build(); root.name = name; root.SetActive(false); }));
			made = outerMade;
			afterWiring = outerAfter;
			return root;
		}, savedActive);
	}

	static void Wire(List<GameObject> scene)
	{
		foreach (GameObject go in scene.ToArray())
			foreach (MonoBehaviour c in go.GetComponents<MonoBehaviour>())
				if (c.GetType().Assembly == Game) WireFields(c, scene);
	}

	// The rule: an empty public field of a game class takes the scene's component of that type; of
	// an engine or NGUI component type, a new child named after the field with that component; a
	// GameObject, a new child named after the field; a texture, a blank placeholder; an array, as
	// many such entries as the table says (one where it says nothing).
	static void WireFields(Component c, List<GameObject> scene)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.IsInitOnly || f.IsDefined(typeof(HideInInspector))) continue;
			object value = f.GetValue(c);
			if (f.FieldType.IsArray)
			{
				if (value != null && ((Array)value).Length > 0) continue;
				Type element = f.FieldType.GetElementType();
				int length = arrayLengths.TryGetValue(c.GetType().Name + "." + f.Name, out int n) ? n : 1;
				Array array = Array.CreateInstance(element, length);
				for (int i = 0; i < length; i++) array.SetValue(Entry(c, f.Name + "_" + i, element, scene), i);
				f.SetValue(c, array);
			}
			else if (value == null || (value is UnityEngine.Object o && !o))
			{
				object entry = Entry(c, f.Name, f.FieldType, scene);
				if (entry != null) f.SetValue(c, entry);
			}
		}
	}

	static object Entry(Component owner, string name, Type type, List<GameObject> scene)
	{
		if (type.Assembly == Game)
		{
			if (!typeof(Component).IsAssignableFrom(type)) return null;
			foreach (GameObject go in scene)
			{
				Component found = go.GetComponent(type);
				if (found != null) return found;
			}
			return null;
		}
		if (type == typeof(GameObject)) return Child(owner, name);
		if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
		{
			GameObject child = Child(owner, name);
			return child.GetComponent(type) ?? child.AddComponent(type);
		}
		if (typeof(Texture).IsAssignableFrom(type)) return new Texture2D { name = name };
		return null;
	}

	/// <summary>Gives the named children of parent a component that the code reads from them.</summary>
	static void Add<T>(GameObject parent, params string[] children) where T : Component
	{
		foreach (string name in children) parent.transform.Find(name).gameObject.AddComponent<T>();
	}

	static GameObject Child(Component owner, string name)
	{
		Transform existing = owner.transform.Find(name);
		if (existing != null) return existing.gameObject;
		GameObject child = new GameObject(name);
		child.transform.SetParent(owner.transform, false);
		return child;
	}
}
