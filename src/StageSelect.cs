/*
 * Sets up one stage button on the select menu and starts the battle scene when it is pressed.
 * Start maps GameStageID onto a range: 1 to 100 for the first episode, 101 to 200 for the second,
 * and 1001 to 2000 for challenge. It compares the ID with the furthest cleared number for that
 * range, shows the stage's number within its range, and lights up to three saved grade stars.
 * startSceneMoveCoroutine then runs NextScene only for buttons that Start did not mark with
 * isUnlock.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;

public class StageSelect : MonoBehaviour {

    int stageGrade;
    /// <summary>
    /// True when the stage lies beyond the cleared number, and a button with this set does nothing
    /// when pressed.
    /// </summary>
    bool isUnlock;

    public int GameStageID;

    public UILabel floorNumber;

    public GameObject unlock;

    public GameObject GradeStar1;
    public GameObject GradeStar2;
    public GameObject GradeStar3;

    public GameObject character1Clear;
    public GameObject character2Clear;

    string StageID;
    UI_MainMenu UI;

    // Use this for initialization
    void Start () {

        UI = GameObject.Find("GameManager").GetComponent<UI_MainMenu>();

        GradeStar1.SetActive(false);
        GradeStar2.SetActive(false);
        GradeStar3.SetActive(false);

        //Episode1 --------------------------------------------------------------
        if (GameStageID >= 1 && GameStageID <= 100)
        {
            // The cleared number is reloaded from saved prefs only while the cached static value
            // is 1 or less, so once one button loads a higher value, later buttons reuse it.
            if(Common.stageEpisode1FloorNumber <= 1)
            {
                Common.stageEpisode1FloorNumber = ObscuredPrefs.GetInt("ClearEpisode1FloorNumber");
            }

            // Stages up to the cleared number hide the unlock object. For example, a cleared
            // number of 5 makes stages 1 to 5 playable and marks 6 onward with isUnlock.
            if (Common.stageEpisode1FloorNumber >= GameStageID)
            {
                unlock.SetActive(false);
            }
            else if (Common.stageEpisode1FloorNumber < GameStageID)
            {
                isUnlock = true;
            }

            floorNumber.text = "# " + GameStageID;
        }

        //Episode2 -------------------------------------------------------------
        if (GameStageID >= 101 && GameStageID <= 200)
        {
            if (Common.stageEpisode2FloorNumber <= 101)
            {
                Common.stageEpisode2FloorNumber = ObscuredPrefs.GetInt("ClearEpisode2FloorNumber");
            }

            if (Common.stageEpisode2FloorNumber >= GameStageID)
            {
                unlock.SetActive(false);
            }
            else if(Common.stageEpisode2FloorNumber < GameStageID)
            {
                isUnlock = true;
            }

            // Second-episode IDs show their place within the episode, so 105 displays # 5.
            int floorLevel = GameStageID - 100;
            floorNumber.text = "# " + floorLevel;
        }

        //Challenge --------------------------------------------------------------
        if (GameStageID >= 1001 && GameStageID <= 2000)
        {
            if (Common.ChallengeLevelNumber <= 1001)
            {
                Common.ChallengeLevelNumber = ObscuredPrefs.GetInt("ClearChallengeNumber");
            }

            if (Common.ChallengeLevelNumber >= GameStageID)
            {
                unlock.SetActive(false);
            }
            else if (Common.ChallengeLevelNumber < GameStageID)
            {
                isUnlock = true;
            }

            // Per-character clear marks read keys such as Character11003Grade and
            // Character21003Grade for stage 1003, and any saved grade of 1 or more shows the mark.
            string CharacterID1;
            CharacterID1 = string.Format("Character1{0}Grade", GameStageID);
            if (ObscuredPrefs.GetInt(CharacterID1) >= 1)
            {
                character1Clear.SetActive(true);
            }
            else
            {
                character1Clear.SetActive(false);
            }

            string CharacterID2;
            CharacterID2 = string.Format("Character2{0}Grade", GameStageID);
            if (ObscuredPrefs.GetInt(CharacterID2) >= 1)
            {
                character2Clear.SetActive(true);
            }
            else
            {
                character2Clear.SetActive(false);
            }

            // Challenge IDs show their offset from 1000, so 1003 displays # 3.
            floorNumber.text = "# " + (GameStageID - 1000);
        }

        //Get Grade Data ---------------------
        StageID = string.Format("Stage{0}Grade", GameStageID);
        // Saved values below 1 count as no stars.
        if (ObscuredPrefs.GetInt(StageID) >= 1)
        {
            stageGrade = ObscuredPrefs.GetInt(StageID);
        }
        else
        {
            stageGrade = 0;
        }
        
        // Stars light cumulatively: a saved grade of 2 shows stars one and two, and 3 or more
        // shows all three.
        if(stageGrade > 0)
        {
           GradeStar1.SetActive(true);
        }
        if(stageGrade > 1)
        {
            GradeStar2.SetActive(true);
        }
        if(stageGrade > 2)
        {
            GradeStar3.SetActive(true);
        }
    }
	
	public void startSceneMoveCoroutine()
    {
        if (isUnlock == false)
        {
            StartCoroutine("NextScene");
            MasterAudio.PlaySoundAndForget("UI_Page");
        }
    }

    public IEnumerator NextScene()
    {
        // buttonTwice keeps a second press from starting another load; this method sets it and
        // does not clear it.
        if (Common.buttonTwice == false)
        {
            Common.buttonTwice = true;

            // The chosen stage ID is stored in Common.gameMode before the scene changes.
            Common.gameMode = GameStageID;

            // Without VR, the load animation is triggered only if an object named Loading exists.
            // With VR, the loading objects are swapped instead.
            if (Common.Option_VR == false)
            {
                if (GameObject.Find("Loading"))
                {
                    UI.loadScreen.SetTrigger("LoadStart");
                    yield return new WaitForSeconds(1.0f);
                }
            }
            else
            {
                UI.loadOn.SetActive(false);
                UI.loadOff.SetActive(true);

                yield return new WaitForSeconds(1.0f);
            }
            // Both paths then wait one more second before loading.
            yield return new WaitForSeconds(1.0f);

            // Loads Scene_Battle asynchronously and yields once per frame until it finishes.
            AsyncOperation loading = Application.LoadLevelAsync("Scene_Battle");

            while (!loading.isDone)
            {
                yield return true;
            }
        }
    }
}
