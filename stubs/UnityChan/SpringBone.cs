// Stand-in for Unity-Chan's SpringBone (swings hair and cloth bones): it only holds its settings;
// no bone is moved.
using UnityEngine;

namespace UnityChan
{
	public class SpringBone : MonoBehaviour
	{
		public float dragForce;
		public Vector3 springForce;
		public float stiffnessForce;
		public float threshold;
	}
}
