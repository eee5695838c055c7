/*
 * On Android, each Escape press hides backButtonPopUp and sets popUpCheck, logging first if it was
 * already set; PopUpClose hides the popup and clears the flag.
 */
using UnityEngine;

public class AndroidBackButton_Main : MonoBehaviour 
{
	public GameObject backButtonPopUp;

	public bool popUpCheck;

	// Update is called once per frame
	void Update () 
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyDown(KeyCode.Escape)) 
			{
				// The flag is only set by an earlier Escape press and only cleared by PopUpClose,
				// so two presses with no PopUpClose between them log.
				if(popUpCheck)
				{
					Debug.Log("Application.Quit()AndroidBackButton_Main;this.popUpCheck");
				}

				backButtonPopUp.SetActive(false);
				popUpCheck = true;
			}
		}
	}

	public void gameQuit(){
		Debug.Log("Application.Quit()AndroidBackButton_Main;");
	}

	public void PopUpClose()
	{
		backButtonPopUp.SetActive(false);
		popUpCheck = false;
	}
}
