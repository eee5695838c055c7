/*
 * Turns its object to face the same way as a target transform. By default the target is the main
 * camera held by the GameManager's UI_Controller; with mainMenu set, Target must already be
 * assigned instead.
 */
using UnityEngine;

public class Billboard : MonoBehaviour {

	public Transform Target;
	public bool cameraFollow;

	private UI_Controller UI;

	public bool mainMenu;

	void Start () {
		UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
		if(!mainMenu)
		{
			Target = UI.mainCamera.transform;
		}
		transform.rotation = Quaternion.LookRotation(Target.forward, Target.up);

	}

    void OnEnable()
    {
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        if (!mainMenu)
        {
            Target = UI.mainCamera.transform;
        }
        transform.rotation = Quaternion.LookRotation(Target.forward, Target.up);

    }
	void LateUpdate () {
        // After the alignment in Start or OnEnable, the rotation is refreshed each frame only when
        // cameraFollow is set or the free camera or VR option is on.
        if (cameraFollow || Common.Option_FreeCamera == (int)OptionMode.ON || Common.Option_VR == (int)OptionMode.ON)
        {
            transform.rotation = Quaternion.LookRotation(Target.forward, Target.up);
        }
	}
}
