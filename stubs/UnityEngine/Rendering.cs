// Stand-in for the Unity engine's renderer, cameras, lights, immediate GUI, gizmos and animation:
// they hold the values they are given and draw or play nothing. Animator keeps its parameters.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Texture mainTexture;
		public void SetColor(string propertyName, Color color) { colors[propertyName] = color; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { return offsets.TryGetValue(propertyName, out Vector2 v) ? v : new Vector2(0f, 0f); }
	}

	public class Renderer : Component
	{
		Material own;
		public Material material { get { return own ?? (own = new Material()); } set { own = value; } }
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public float fieldOfView = 60f;
		/// <summary>
		/// The screen position is taken as a point in the camera's own space with no projection,
		/// unlike Unity, which maps pixels through the camera's view.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.TransformPoint(position); }
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1f;
	}

	public static class RenderSettings
	{
		public static Color ambientLight;
	}

	public enum TextAnchor { MiddleCenter }
	public enum FontStyle { Normal }

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		// Nothing is drawn, so nothing is clicked.
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// This always returns true here. Unity returns false when no clip has that name.
		/// </summary>
		public bool Play(string animation) { return true; }
	}
}
