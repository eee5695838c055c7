/*
 * Stops this NGUI key-navigation control from starting out selected.
 */
using UnityEngine;
 
public class MouseCheck : MonoBehaviour {
	void Awake() 
	{
		this.GetComponent<UIKeyNavigation>().startsSelected = false;
	}
}
