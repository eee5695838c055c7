/*
 * Counts the calls to ResetCamera made while the VR option is 1 on an object flagged isTitle.
 */
using UnityEngine;

public class ResetVRCamera : MonoBehaviour
{
    public bool isTitle;
	public void ResetCamera()
    {
        if ((int)Common.Option_VR == 1 && isTitle)
        {
            if (numbers > 0)
            {
            }
            numbers++;
        }
    }
    int numbers;


}
