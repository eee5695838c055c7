/*
 * Scrolls the main texture sideways by scrollSpeed per second, negated when reverse is set, with
 * the offset wrapping to 0 at 1; rend.material gives this renderer its own material copy.
 */
using UnityEngine;

public class UVScroll : MonoBehaviour
{
	
	public float scrollSpeed = 2.0f;
	private Renderer rend;
	float offset;
	public bool reverse;

	void Start ()
	{
		rend = GetComponent<Renderer>();
	}
	void FixedUpdate ()
	{
		if (reverse == false) {
			offset += scrollSpeed * Time.deltaTime;
			rend.material.SetTextureOffset ("_MainTex", new Vector2(offset, 0));
			if(offset >= 1) {
				offset = 0f;
			}
		} else {
			offset += scrollSpeed * Time.deltaTime;
			rend.material.SetTextureOffset ("_MainTex", new Vector2(-offset, 0));
			if(offset >= 1) {
				offset = 0f;
			}
		}
	}
}
