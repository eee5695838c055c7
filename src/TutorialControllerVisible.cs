/*
 * Shows tutorial images in the listed game modes and hides itself in any other mode. Modes 3 and
 * 1234568 show only the third image. Otherwise the images cycle: each stays 6 seconds, fades out
 * with PlayReverse, and 0.5 seconds later the next appears, wrapping back to the first.
 * ViewTutorialImage and ChangeTutorialImage schedule each other through Invoke, so the loop runs
 * without end.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;

public class TutorialControllerVisible : MonoBehaviour
{
	public int stageNumber;
	public GameObject[] TutorialList;
	int page;

	void Start ()
	{
		if (Common.gameMode == 1 || Common.gameMode == 2 || Common.gameMode == 3 || Common.gameMode == 1234566 || Common.gameMode == 1234567 || Common.gameMode == 1234568) {
			gameObject.SetActive(true);
		} else {
			gameObject.SetActive(false);
		}
		page = 0;
		if (Common.gameMode == 3 || Common.gameMode == 1234568) {
			ViewTutorialImageOnlyStage3 ();
		} else {
			ViewTutorialImage ();
		}
	}
	void ViewTutorialImage ()
	{
		for(int i=0;i<TutorialList.Length;i++){
			TutorialList[i].SetActive(false);
			TutorialList[i].GetComponent<TweenAlpha>().PlayForward();
		}
		TutorialList [page].SetActive (true);
		Invoke ("ChangeTutorialImage", 6.0f);
	}
    void ViewTutorialImageOnlyStage3 ()
    {
       for(int i=0;i<TutorialList.Length;i++){
			TutorialList[i].SetActive(false);
			TutorialList[i].GetComponent<TweenAlpha>().PlayForward();
		}
        // Needs at least three entries in TutorialList.
        TutorialList [2].SetActive (true);
    }
	
	void ChangeTutorialImage ()
	{
		TutorialList[page].GetComponent<TweenAlpha>().PlayReverse();
		if (page < TutorialList.Length - 1) {
			page += 1;
		} else {
			page = 0;
		}
		Invoke ("ViewTutorialImage", 0.5f);
	}
}
