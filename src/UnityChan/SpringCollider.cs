/*
 * Holds a sphere radius, 0.5 by default, and draws it as a green wire sphere when the object is
 * selected in the editor.
 */
using UnityEngine;

namespace UnityChan
{
	// Collider のプロパティを 1 ヶ所にまとめておくコンポーネント
	public class SpringCollider : MonoBehaviour
	{
		public float radius = 0.5f;
	
		void OnDrawGizmosSelected()
		{
			Gizmos.color = Color.green;
			Gizmos.DrawWireSphere(this.transform.position, this.radius);
		}
	}
}
