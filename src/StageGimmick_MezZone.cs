/*
 * Stores mez zone settings; SetMezType sets power and armor power and draws the first countdown at
 * 0.7x to 2x the base time.
 */
using UnityEngine;

public class StageGimmick_MezZone : MonoBehaviour
{
    public float power, armorPower, spGet;
    public float mezTime, mezTimeKeep;

    public void SetMezType(float currentMezTime, float currentPower, float currentArmorPower)
    {
        mezTime = Random.Range(currentMezTime * 0.7f, currentMezTime * 2f);
        mezTimeKeep = currentMezTime;

        power = currentPower;
        armorPower = currentArmorPower;
    }
}
