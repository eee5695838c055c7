/*
 * Loads the saved character ID into Common_CharacterDB and shows the matching costume, writing ID
 * 1 first when FirstPlay reads 0. Each method hides every costume, then activates one. IDs 1 to
 * 100 index battleGirlCostume directly, and IDs 101 to 200 index hammerGirlCostume at ID minus
 * 100. Any other ID leaves all costumes hidden.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class PlayerCharacterSelect : MonoBehaviour
{
    public GameObject[] battleGirlCostume;
    public GameObject[] hammerGirlCostume;

    PlayerCharacterSelect currentCharacter;

	void Awake ()
    {
        Common.firstPlay = ObscuredPrefs.GetInt("FirstPlay");
        if (Common.firstPlay == 0)
        {
            ObscuredPrefs.SetInt("CharacterID", 1);
        }
        // characterIDBackUp keeps the value loaded here so CancelCharacterSelect can tell whether
        // a selection changed it since.
        Common_CharacterDB.characterID = ObscuredPrefs.GetInt("CharacterID");
        Common_CharacterDB.characterIDBackUp = ObscuredPrefs.GetInt("CharacterID");
        Debug.Log(Common_CharacterDB.characterID);
        for (int u = 0; u < battleGirlCostume.Length; u++)
            battleGirlCostume[u].SetActive(false);
        for (int u = 0; u < hammerGirlCostume.Length; u++)
            hammerGirlCostume[u].SetActive(false);

        // The index equals the ID, so entry 0 is never shown here, and the array needs at least
        // ID+1 entries. For example, ID 100 needs 101 entries.
        if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
        {
            int number = Common_CharacterDB.characterID;
            battleGirlCostume[number].SetActive(true);
        }
        if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
        {
            // For example, ID 105 shows hammerGirlCostume[5].
            int number = Common_CharacterDB.characterID - 100;
            hammerGirlCostume[number].SetActive(true);
        }
    }

    /// <summary>
    /// Shows the costume for the in-memory characterID without reading or writing ObscuredPrefs.
    /// </summary>
    public void ManualCharacterSelect()
    {
        for (int u = 0; u < battleGirlCostume.Length; u++)
            battleGirlCostume[u].SetActive(false);
        for (int u = 0; u < hammerGirlCostume.Length; u++)
            hammerGirlCostume[u].SetActive(false);

        if (Common_CharacterDB.characterID >= 1 && Common_CharacterDB.characterID <= 100)
        {
            int number = Common_CharacterDB.characterID;
            battleGirlCostume[number].SetActive(true);
        }
        if (Common_CharacterDB.characterID >= 101 && Common_CharacterDB.characterID <= 200)
        {
            int number = Common_CharacterDB.characterID - 100;
            hammerGirlCostume[number].SetActive(true);
        }
    }

    /// <summary>
    /// Redisplays the costume for the ID stored in ObscuredPrefs, and only when the current ID
    /// differs from the backup. Only the visible costume is reverted;
    /// Common_CharacterDB.characterID keeps its value.
    /// </summary>
    public void CancelCharacterSelect()
    {
        if (Common_CharacterDB.characterIDBackUp != Common_CharacterDB.characterID)
        {
            for (int u = 0; u < battleGirlCostume.Length; u++)
                battleGirlCostume[u].SetActive(false);
            for (int u = 0; u < hammerGirlCostume.Length; u++)
                hammerGirlCostume[u].SetActive(false);

            int ID = ObscuredPrefs.GetInt("CharacterID");
            if (ID >= 1 && ID <= 100)
            {
                int number = ID;
                battleGirlCostume[number].SetActive(true);
            }
            if (ID >= 101 && ID <= 200)
            {
                int number = ID - 100;
                hammerGirlCostume[number].SetActive(true);
            }
        }
    }
}
