/*
 * Each time the object is enabled, rewinds its UITweener components, and by default those on
 * inactive children too, by activating them, resetting them to the start and re-enabling them so
 * they play again.
 */
using UnityEngine;

public class UIAniReset : MonoBehaviour
{
	public bool resetOnAwake = true;
	public bool includeChildren = true;
	
	void OnEnable ()
	{
        if (resetOnAwake) ResetAni();
    }
	
	public void ResetAni() {
		if (includeChildren) {
			UITweener[] ani_array = GetComponentsInChildren<UITweener>(true);
			foreach (UITweener ani in ani_array) {
				ani.gameObject.SetActive(true);
	            ani.ResetToBeginning();
	            ani.enabled = true;
			}
		} else {
			UITweener[] ani_array = GetComponents<UITweener>();
			foreach(UITweener ani in ani_array) {
				ani.gameObject.SetActive(true);
	            ani.ResetToBeginning();
	            ani.enabled = true;
			}
		}
    }
}
