/*
 * Shows at most one stage background at a time out of four groups of scene objects. StageBgSelect
 * first hides every entry in all four arrays. It then enables the entry at stageBgID in the array
 * chosen by battleType (1, 3, 4 or 9).
 */
using UnityEngine;

public class BGList : MonoBehaviour {

    public GameObject[] Stage1BBGList;
    public GameObject[] Stage3BBGList;
    public GameObject[] Stage4BBGList;
    public GameObject[] Stage9BBGList;

    public void StageBgSelect(int battleType, int stageBgID)
    {
        for (int i = 0; i < Stage1BBGList.Length; i++)
        {
            Stage1BBGList[i].SetActive(false);
        }

        for (int i = 0; i < Stage3BBGList.Length; i++)
        {
            Stage3BBGList[i].SetActive(false);
        }

        for (int i = 0; i < Stage4BBGList.Length; i++)
        {
            Stage4BBGList[i].SetActive(false);
        }

        for (int i = 0; i < Stage9BBGList.Length; i++)
        {
            Stage9BBGList[i].SetActive(false);
        }

        // Any other battleType leaves every background hidden. stageBgID must be a valid index
        // into the chosen array: battleType 3 with stageBgID 2 shows Stage3BBGList[2].
        if (battleType == 1)
        {
            Stage1BBGList[stageBgID].SetActive(true);
        }

        if (battleType == 3)
        {
            Stage3BBGList[stageBgID].SetActive(true);
        }

        if (battleType == 4)
        {
            Stage4BBGList[stageBgID].SetActive(true);
        }

        if (battleType == 9)
        {
            Stage9BBGList[stageBgID].SetActive(true);
        }
    }
}
