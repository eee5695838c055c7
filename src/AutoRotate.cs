/*
 * Spins its object about the Y axis at speed degrees per second.
 */
using UnityEngine;

public class AutoRotate : MonoBehaviour {

	public float speed = 5;

	void Start () {
	
	}
	
	
	void FixedUpdate () {
		// Time.deltaTime inside FixedUpdate is the fixed timestep, so a speed of 5 turns the
		// object 5 degrees per second.
		transform.Rotate (0, 1*Time.deltaTime*speed,0);
	
	}
}
