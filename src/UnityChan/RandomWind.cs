/*
 * Each frame applies one Perlin-noise force along x to every spring bone from SpringManager, so
 * all bones sway together. The force ranges roughly from 0 to windPower; it is zero while
 * isWindActive is false.
 */
using UnityEngine;

namespace UnityChan
{
	public class RandomWind : MonoBehaviour {

		private SpringBone[] springBones;
		public float windPower = 1.0f;
		public bool isWindActive = true;

		// Use this for initialization
		void Start () {
			springBones = GetComponent<SpringManager>().springBones;	
		}
		
		// Update is called once per frame
		void Update () {
			Vector3 noise = Vector3.zero;
			if (isWindActive) {
				noise = new Vector3( Mathf.PerlinNoise( Time.time,0f ) * windPower, 0f, 0f);
			}
			for (int i = 0; i < springBones.Length; i++) {
				springBones[i].springForce = noise;
			}
		}
	}
}
