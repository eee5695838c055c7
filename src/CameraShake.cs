/*
 * Jitters its object's position while the shared Common.cameraShakeTime is positive. Each frame it
 * counts that timer down by Time.deltaTime times decreaseFactor.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    private float currentXPosition;
    private float currentYPosition;
    private float currentZPosition;

    public float shake = 0.2f;
    public float shakeAmount = 0.2f;
    public float decreaseFactor = 1;


    void Update()
    {
        CameraShaking();
    }

    public void ShakingStart(float shakeTime)
    {
        
        shake = shakeTime;
    }

    void CameraShaking()
    {

        if (Common.cameraShakeTime > 0)
        {
            currentXPosition = transform.position.x;
            currentZPosition = transform.position.z;
            currentYPosition = transform.position.y;


            // Only X and Z are offset, by up to ±0.2 × shakeAmount per frame, which is ±0.04 with
            // the defaults. The offsets build on each other because the current position is the
            // base.
            float xRandom = Random.Range(-0.2f, 0.2f);
            float zRandom = Random.Range(-0.2f, 0.2f);

            currentXPosition += xRandom * shakeAmount;
            currentZPosition += zRandom * shakeAmount;

            transform.position = new Vector3(currentXPosition, currentYPosition, currentZPosition);
            Common.cameraShakeTime -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            // A timer that overshoots below zero is clamped back to exactly 0.
            Common.cameraShakeTime = 0;

        }
    }

}
