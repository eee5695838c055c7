// Stand-in for the Android activity and the channel SDK that the game calls for ads and exit:
// a call prints "android: <class>.<method>" and does nothing more; runOnUiThread runs the
// runnable at once. WWW reads the file at its path at once.
using System;
using System.IO;

namespace UnityEngine
{
	public delegate void AndroidJavaRunnable();

	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("android: " + className + "." + methodName);
			if (methodName == "runOnUiThread" && args.Length > 0 && args[0] is AndroidJavaRunnable run) run();
		}

		public void CallStatic(string methodName, params object[] args) { Console.WriteLine("android: " + className + "." + methodName); }

		public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(fieldName); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public class WWW
	{
		public WWW(string url)
		{
			if (File.Exists(url)) texture = new Texture2D { name = Path.GetFileName(url) };
		}

		public bool isDone { get { return true; } }
		public Texture2D texture { get; }
	}
}
