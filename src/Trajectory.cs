using UnityEngine;

public class Trajectory : MonoBehaviour
{

	Vector3 startPos;
	Vector3 endPos;
	public float speed;
	public float trajectoryHeight = 5.0f;

	// Use this for initialization
	void Start ()
	{
		startPos = new Vector3(2, 0f, 0);
		// The int overload of Random.Range returns only 1, so endPos z is always 1.
		endPos = new Vector3(2, 0f, Random.Range(1, 2));
	}
	
	// Update is called once per frame
	void Update ()
	{
		DropItem();
	}
	void DropItem() {
		// Uses time since game start, not since this object appeared, so objects created later
		// begin part way or at the end of the arc.
		float cTime = Time.time * speed;
		Vector3 newPlatformPos = Vector3.Lerp (startPos, endPos, cTime);
		newPlatformPos.y += trajectoryHeight * Mathf.Sin (Mathf.Clamp01 (cTime) * Mathf.PI);
		transform.position = newPlatformPos;
	}
}
