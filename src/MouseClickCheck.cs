using UnityEngine;

/// <summary>
/// Control Method Check For PC Build
/// </summary>
public class MouseClickCheck : MonoBehaviour {

	public GameObject gameCamera;
	public Camera UICamera;
	public UICamera cameraOption;

	/// <summary>
	/// Exectueing Only One Time
	/// </summary>
	private void Start () {
		//Invalid Method Check(SSAO)
		if(Common.Option_ControllerType == 0) {
			if(gameCamera != null) {
				gameCamera.GetComponent<SSAOEffect>().enabled = false;
			}
			// With controller type 0 the whole object is deactivated, so Update never runs and
			// neither mouse clicks nor pad input are checked.
			gameObject.SetActive(false);
		}
		//Mode Change
		else {
			//SSAO Applying
			if(gameCamera != null) {
				gameCamera.GetComponent<SSAOEffect>().enabled = true;
			}
			// Other controller types turn off NGUI mouse and touch handling, so clicks reach menu
			// items only through the raycast below.
			cameraOption.useMouse = false;
			cameraOption.useTouch = false;
		}
	}
	
	private void Update () {
		MouseClickCheckForPC();
		// Pad input is checked after mouse input, so if both occur in one frame
		// Option_MouseChecking ends at 0.
		PadClickCheckForPC();
	}

	/// <summary>
	/// Controller's Control Check
	/// </summary>
	private void PadClickCheckForPC() {
		if(Input.GetAxisRaw("Horizontal") > 0) {
			Common.Option_MouseChecking = 0;
		}
		
		if(Input.GetAxisRaw("Vertical") > 0) {
			Common.Option_MouseChecking = 0;
		}
	}

	/// <summary>
	/// Raycast2D Checked (Only PC Build)
	/// </summary>
	private void MouseClickCheckForPC () {

		//Arrow Keys Pressed
		if( Input.GetKey (KeyCode.LeftArrow) || Input.GetKey (KeyCode.RightArrow) || Input.GetKey (KeyCode.UpArrow) || Input.GetKey (KeyCode.DownArrow)) {
			Common.Option_MouseChecking = 1;
		}
		
		//Shooting 2D Raycast
		if(Input.GetMouseButtonUp(0)) {
			Common.Option_MouseChecking = 1;

			//screenPointToRay2D
			RaycastHit2D hit = Physics2D.Raycast(UICamera.ScreenToWorldPoint(Input.mousePosition), Vector3.back);
			// Only objects with a 2D collider under the cursor are hit, and the tag decides which
			// component receives OnClick.
			if(hit) {

				if(hit.transform.gameObject.tag == "Menu_Button") {
					hit.transform.GetComponent<UIButton>().SendMessage("OnClick");
				}

				if(hit.transform.gameObject.tag == "Menu_Toggle") {
					hit.transform.GetComponent<UIToggle>().SendMessage("OnClick");
				}
			}
		}
	}
}
