/*
 * Destroys its own game object one second after Start runs.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour {

	void Start () {
		Invoke("Destroy",1);
	}

	void Destroy()
	{
		Destroy(gameObject);
	}

	void Update () {
	
	}
}
