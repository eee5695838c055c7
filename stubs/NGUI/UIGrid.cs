// Replacement for NGUI's UIGrid: Reposition() lays the active children out in one row, in
// hierarchy order, cellWidth apart from the grid's origin (each keeps its own z). It lays them
// out at Start, and on the next Update after repositionNow is set.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public bool repositionNow;

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	public void Reposition()
	{
		int slot = 0;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (!child.gameObject.activeSelf) continue;
			child.localPosition = new Vector3(slot * cellWidth, 0f, child.localPosition.z);
			slot++;
		}
	}
}
