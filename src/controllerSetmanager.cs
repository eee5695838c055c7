/*
 * Decides once, in Start, whether this object stays active, using inspector flags and the shared
 * Common options. Non-VR objects follow Option_ControllerType, and isRevert swaps which value
 * hides them. VR objects hide whenever Option_VR is 0.
 */
using UnityEngine;

public class ControllerSetManager : MonoBehaviour
{
    public bool isRevert;
    public bool isVR;
    public bool combatShow;

    void Start()
    {
        if (!isVR)
        {
            if (!isRevert)
            {
                if (Common.Option_ControllerType == 0)
                {
                    gameObject.SetActive(false);
                }
                else
                {
                    gameObject.SetActive(true);
                }
            }
            else
            {
                if (Common.Option_ControllerType == 0)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    gameObject.SetActive(false);
                }
            }
        }
        else
        {
            if (Common.Option_VR == 0)
            {
                gameObject.SetActive(false);
            }
            else
            {
                if (!combatShow)
                {
                    gameObject.SetActive(true);
                }
                else
                {
                    // With combatShow set, the VR object stays active only when gameMode as an
                    // integer is 7 or less. For example, 7 keeps it shown and 8 hides it.
                    if ((int)Common.gameMode <= 7)
                    {
                        gameObject.SetActive(true);
                    }
                    else
                    {
                        gameObject.SetActive(false);
                    }
                }
            }
        }
    }
}
