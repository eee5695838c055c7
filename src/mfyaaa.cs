/*
 * Holds a method that asks Android to run a static Java method on the current activity's UI
 * thread.
 */
using UnityEngine;
public class mfyaaa : MonoBehaviour {
	public void start()
	{

	}
	public mfyaaa()
	{
	}
	public void mydebug(){	
		AndroidJavaObject jo = new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity");
		// The call is posted to the UI thread, which Android requires for work that touches views.
		jo.Call ("runOnUiThread", new AndroidJavaRunnable (() => {
			new AndroidJavaClass ("com.dradatia.xjlmzj.vivo.MyUtils").CallStatic ("ob");
		}));

	}
}
