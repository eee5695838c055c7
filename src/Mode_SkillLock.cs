using UnityEngine;

/// <summary>
/// Mode component with empty Start and Update.
/// </summary>
public class Mode_SkillLock : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
