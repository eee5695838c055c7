/*
 * Draws a textured exit button over the screen and, when it is pressed, runs a static Java method
 * on the Android UI thread. get_tw creates the single persistent instance, and Start lays out the
 * button and loads its texture. OnGUI shows the button only after the texture has arrived and only
 * while sse has turned it on (hhe turns it off).
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class MyTween : MonoBehaviour {
	public static MyTween tw;
	public bool is_show_sound = false;
	public Texture tex_exit;
	public Rect rect_exit; 
	public  float screen_width;
	public float screen_height;
	void OnGUI(){
		if (!tex_nul ()){
			draw_exit();
		}
	}
	void draw_exit(){
		if (is_show_sound) {
			GUIStyle StyleSound = new GUIStyle ();
			StyleSound.alignment = TextAnchor.MiddleCenter;
			StyleSound.fontSize = 30;
			StyleSound.normal.textColor = Color.white;
			StyleSound.normal.background=(Texture2D)tex_exit;
			if (GUI.Button (rect_exit, "退出游戏",StyleSound)) {
				Debug.Log ("转到opposdk");
				// JNI calls that touch Android views must run on the activity's UI thread, so the
				// Java call is wrapped in a runnable.
				AndroidJavaObject jo = new AndroidJavaClass ("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject> ("currentActivity");
				jo.Call ("runOnUiThread", new AndroidJavaRunnable (() => {
					new AndroidJavaClass ("com.dradatia.xjlmzj.vivo").CallStatic ("Openopposdk");
				}));
				

			}
		}
	}
	/// <summary>
	/// Creates the holder object on first use and keeps it across scene loads; later calls return
	/// the same instance.
	/// </summary>
	public static MyTween get_tw(){
		if (tw == null) {
			GameObject obj = new GameObject ();
			obj.AddComponent <MyTween> ();
			DontDestroyOnLoad(obj);
			obj.name = "MyTT";
			tw=obj.GetComponent <MyTween> ();
		}

		return tw;
	}
	bool tex_nul(){
		return tex_exit == null;
	}
	public void addC(string str){
		int value = int.Parse (str);
	}
	void init_rect(){
		rect_exit = new Rect (1100, 900, 750 ,200);
		rect_exit = fit_screen (rect_exit);
	}
	/// <summary>
	/// Scales a layout from a 1920x1080 reference to the current screen: on a 1280x720 screen,
	/// (1100, 900, 750, 200) becomes (733.3, 600, 500, 133.3).
	/// </summary>
	Rect fit_screen(Rect layout){
		float ss_x = Screen.width;
		float ss_y = Screen.height;
		return new Rect (layout.x*ss_x/1920, layout.y*ss_y/1080, layout.width *ss_x/1920, layout.height *ss_y/1080);
	}
 
	public void sse(){
		is_show_sound = true;
	}
	public void hhe(){
		is_show_sound = false;
	}
	// Use this for initialization
	void Start () {
		screen_width = Screen.width;
		screen_height = Screen.height;
		init_rect ();
		load_tex ();
		show_start();
	}
	void show_start(){

	}
	void show_start_ad(){

	}
	void load_tex(){
		StartCoroutine (Loadexit("bin/Data/oppojqqd.png"));
	}
	IEnumerator Loadexit(string name){
		WWW www2=new WWW(Application.streamingAssetsPath+"/"+name);
		// Yields each frame until the download finishes, so the texture is read only after it is
		// complete.
		while(www2.isDone==false){ yield return null; }
		yield return www2;
		tex_exit=www2.texture;
	}
	// Update is called once per frame
	void Update () {
		// Recomputing the layout every frame keeps the button matched to the screen if the
		// resolution changes.
		init_rect ();
		if (Input.GetKeyDown(KeyCode.Escape))
		{
		}
		update_sound ();
	}
	void update_sound(){
	}
}
