/*
 * Handles the back key in battle: on Android, Escape closes the option popup if it is open.
 * Otherwise it sets popUpCheck, sets Time.timeScale to 0 and hides conversationPanel2 if
 * conversationPanel is showing. PopUpClose undoes these steps.
 */
using UnityEngine;

public class AndroidBackButton_Battle : MonoBehaviour
{
    public GameObject backButtonPopUp;
    public bool popUpCheck;
    public GameObject conversationPanel;
    public GameObject conversationPanel2;
    /// <summary>
    /// Records that Update hid conversationPanel2, so that PopUpClose shows it again.
    /// </summary>
    private bool conversationCheck;
    public GameObject optionPanel;
    public Option optionPopUp;
    public void gameQuit()
    {
        Debug.Log("Application.Quit();AndroidBackButton_Battle");
    }
    public void PopUpClose()
    {
        backButtonPopUp.SetActive(false);
        popUpCheck = false;
        if (conversationCheck)
        {
            conversationPanel2.SetActive(true);
        }
        conversationCheck = false;
        // Undoes the pause set in Update.
        Time.timeScale = 1;
    }
    // Update is called once per frame
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            if (optionPanel.activeInHierarchy == true)
            {
                optionPopUp.Button_ClosePopUp();
                return;
            }
            if (popUpCheck == true)
            {
                Debug.Log("Application.Quit()this.popUpCheck;");
            }
            backButtonPopUp.SetActive(false);
            popUpCheck = true;
            // A time scale of 0 freezes time-scaled game updates until PopUpClose sets it back to
            // 1.
            Time.timeScale = 0;
            if (conversationPanel.activeInHierarchy == true)
            {
                conversationPanel2.SetActive(false);
                conversationCheck = true;
            }
        }
    }
}
