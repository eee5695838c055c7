// Stand-in for Unity-Chan's SpringManager (drives a character's spring bones): it only holds the
// list of its bones (empty unless the host fills it).
using UnityEngine;

namespace UnityChan
{
	public class SpringManager : MonoBehaviour
	{
		public SpringBone[] springBones = new SpringBone[0];
	}
}
