/*
 * Shows this object only after at least one hostage has been rescued.
 */
using UnityEngine;

public class HostageOn : MonoBehaviour
{
    private void Start()
    {
        if (Common.rescueNumber > 0)
            gameObject.SetActive(true);
        else
            gameObject.SetActive(false);
    }
}
