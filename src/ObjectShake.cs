using UnityEngine;

/// <summary>
/// Shake Effect For "GameCamera" And "UICamera"
/// </summary>
public class ObjectShake : MonoBehaviour {

	//Required Variable:
	public float shake = 0f;
	public float shakeAmount = 0.2f;
	public float decreaseFactor = 1f;
	private float currentXPosition, currentYPosition, currentZPosition;
	private float keepXPosition, keepYPosition, keepZPosition;

	//Check Variable:
	public bool useUI;

	/// <summary>
	/// Transform Base Position
	/// </summary>
	private void Start () {
		// The start position is captured once; UIShaking clamps to it and restores it when shaking
		// ends.
		keepXPosition = transform.position.x;
		keepYPosition = transform.position.y;
		keepZPosition = transform.position.z;
	}
	
	private void OnEnable () {}
	
	/// <summary>
	/// Update The Screen Effect
	/// </summary>
	private void Update () {
		//Game Camera:
		if(useUI != true) {
			CameraShaking();
		}
		//UI Camera:
		else {
			UIShaking();
		}
	}

	/// <summary>
	/// Shake Called
	/// </summary>
	public void ShakingStart(float shakeTime) {
		// The shake lasts shakeTime / decreaseFactor seconds, so 2 with factor 1 gives 2 seconds.
		// A new call replaces the remaining time rather than adding to it.
		shake = shakeTime;
	}

	/// <summary>
	/// Called When Near The Enemies (Only GameCamera)
	/// </summary>
	private void CameraShaking () {
		//Shaking
		if(shake > 0) {
			//Getting Parameter
			currentXPosition = transform.position.x;
			currentZPosition = transform.position.z;
			//Setting Random Number
			float randumRangeX = Random.Range(-0.2f, 0.2f);
			float randumRangeY = Random.Range(-0.2f, 0.2f);
			//AddNumber(+ -) * ShakeAmount
			currentZPosition += randumRangeX * shakeAmount;
			currentZPosition += randumRangeY * shakeAmount;
			transform.position = new Vector3(currentXPosition, transform.position.y, currentZPosition);
			//TimeDelta Effect
			shake -= Time.deltaTime * decreaseFactor;
		}
		//Static
		else {
			shake = 0f;
		}
	}

	/// <summary>
	/// Called When Near The Enemies (Only UICamera)
	/// </summary>
	private void UIShaking () {
		//Shaking
		if(shake > 0) {
			//Getting Parameter
			currentXPosition = transform.position.x;
			currentYPosition = transform.position.y;
			currentZPosition = transform.position.z;
			//Setting Random Number
			float randumRangeX = Random.Range(-0.2f, 0.2f);
			// The offset per frame is at most 0.2 * shakeAmount, which is 0.04 with the default
			// 0.2. It is added to the current position, so offsets build up over frames.
			float randumRangeY = Random.Range(-0.2f, 0.2f);
			//AddNumber(+ -) * ShakeAmount
			currentXPosition += randumRangeX * shakeAmount;
			currentYPosition += randumRangeY * shakeAmount;
			//Temporary Prohibited
			if(currentYPosition > keepYPosition) {
				// Y may drop below the start height but never rises above it.
				currentYPosition = keepYPosition;
			}
			transform.position = new Vector3(currentXPosition, currentYPosition, currentZPosition);
			//TimeDelta Effect
			shake -= Time.deltaTime * decreaseFactor;
		}
		//Static
		else {
			// Once shake reaches zero or below, it is reset to 0 and the object is set back to the
			// kept position every frame.
			shake = 0f;
			transform.localPosition = new Vector3(keepXPosition, keepYPosition, keepZPosition);
		}
	}

}
