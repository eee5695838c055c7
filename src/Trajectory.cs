using UnityEngine;

public class Trajectory : MonoBehaviour
{

	Vector3 startPos;
	Vector3 endPos;
	float startTime;
	public float speed;
	public float trajectoryHeight = 5.0f;

	// Use this for initialization
	void Start ()
	{
		startPos = new Vector3(2, 0f, 0);
		// The int overload of Random.Range returns only 1, so endPos z is always 1.
		endPos = new Vector3(2, 0f, Random.Range(1, 2));
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update ()
	{
		DropItem();
	}
	void DropItem() {
		// Uses time since this object started, so every object follows the arc from its start point.
		float cTime = (Time.time - startTime) * speed;
		Vector3 newPlatformPos = Vector3.Lerp (startPos, endPos, cTime);
		newPlatformPos.y += trajectoryHeight * Mathf.Sin (Mathf.Clamp01 (cTime) * Mathf.PI);
		transform.position = newPlatformPos;
	}
}
