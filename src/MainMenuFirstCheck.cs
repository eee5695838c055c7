/*
 * Chooses which menu entry starts selected. Start resets both remembered indices in Common to 0.
 * Each check method clears startsSelected on every entry of its list and sets it on the entry at
 * the remembered index, which must lie within the list.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public class MainMenuFirstCheck : MonoBehaviour
{
    public UIKeyNavigation[] menuList;
    public UIKeyNavigation[] menuUpgradeList;

    private void Start()
    {
        Debug.Log(" MainMenuFirstCheck()Start()");
        Common.GameMenuFirstCheck = 0;
        Common.GameUpgradeMenuFirstCheck = 0;
    }

    public void FirstMenuCheck()
    {
        Debug.Log(" MainMenuFirstCheck()FirstMenuCheck");
        for (var i = 0; i < menuList.Length; i++) menuList[i].startsSelected = false;

        menuList[Common.GameMenuFirstCheck].startsSelected = true;
    }

    public void FirstUpgradeMenuCheck()
    {
        Debug.Log(" MainMenuFirstCheck()FirstUpgradeMenuCheck");
        for (var i = 0; i < menuUpgradeList.Length; i++) menuUpgradeList[i].startsSelected = false;

        menuUpgradeList[Common.GameUpgradeMenuFirstCheck].startsSelected = true;
    }
}
