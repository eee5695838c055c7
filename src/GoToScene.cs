/*
 * Loads the scene named in sceneName asynchronously when a UI action calls GoToSceneMove, first
 * playing the loading-screen animation if a Loading object exists. A per-instance flag stops a
 * second press from starting another load. When a PoolBoss object is present, the shared
 * game-state flags in Common are also reset before leaving.
 */
using System.Collections;
using DarkTonic.MasterAudio;
using UnityEngine;

public class GoToScene : MonoBehaviour
{
    public string sceneName;
    private Animator loadScreen;
    private bool buttonTwice;

    private void Start()
    {
        if (GameObject.Find("Loading") != null) loadScreen = GameObject.Find("Loading").GetComponent<Animator>();
    }

    public void GoToSceneMove()
    {
        StartCoroutine(NextScene(sceneName));

        MasterAudio.PlaySoundAndForget("UI_Select");

        if (GameObject.Find("PoolBoss") != null)
        {
            // A scaled WaitForSeconds in NextScene does not elapse at time scale 0, so restoring 1
            // lets a load started from a paused game go on.
            Time.timeScale = 1f;
            Common.GameProgress = false;
            Common.GameProgressPlayer = false;
            Common.startConversation = false;
            Common.startEndConversation = false;
            Common.startEndConversationResult = false;
            Common.GamePause = false;
            Common.buttonTwice = true;
        }
    }

    private IEnumerator NextScene(string sceneName)
    {
        if (!buttonTwice)
        {
            buttonTwice = true;
            if (GameObject.Find("Loading") != null)
            {
                loadScreen.SetTrigger("LoadStart");
                yield return new WaitForSeconds(1f);
            }

            var async = Application.LoadLevelAsync(sceneName);
            while (!async.isDone)
            {
                // Progress is logged to two decimals: 0.456 becomes 45.6, rounds to 46 and is
                // logged as 0.46.
                var progress = async.progress * 100;
                var f = Mathf.RoundToInt(progress);
                Debug.Log(f * 0.01f);

                yield return true;
            }
        }
    }
}
