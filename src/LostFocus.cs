/*
 * Shows focusPanel while the application has lost focus and hides it when focus returns, toggling
 * the optional portraitPanel the opposite way.
 */
using UnityEngine;

public class LostFocus : MonoBehaviour
{
    public GameObject focusPanel;
    public GameObject portraitPanel;

    private void OnApplicationFocus(bool focusStatus)
    {
        if (focusStatus == false)
        {
            focusPanel.SetActive(true);
            if (portraitPanel != null) portraitPanel.SetActive(false);
        }
        else
        {
            focusPanel.SetActive(false);
            if (portraitPanel != null) portraitPanel.SetActive(true);
        }
    }
}
