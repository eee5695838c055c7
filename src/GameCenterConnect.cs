using UnityEngine;
using SA.Common.Pattern;

public class GameCenterConnect : MonoBehaviour
{
    public GameObject IOS;
    public GameObject google;
    
    // Use this for initialization
    void Start()
    {
        // On start the IOS object is always hidden and the google object shown, whatever their
        // state in the scene.
        IOS.SetActive(false);
        Debug.Log("GameCenterConnect.start");
        google.SetActive(true);
    }
    
    public void ConnectGameCenter()
    {
        // With no player set on the service manager, the call does nothing, so the achievements UI
        // opens only after a player exists.
        if (Singleton<UM_GameServiceManager>.instance.player != null)
        {
            Debug.Log("ConnectGameCenter Singleton<UM_GameServiceManager>.instance.ShowAchievementsUI();");
            Singleton<UM_GameServiceManager>.instance.ShowAchievementsUI();
            
        }
    }
}
