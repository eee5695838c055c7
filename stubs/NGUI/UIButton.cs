// Replacement for NGUI's UIButton: a clickable button. A click (the "OnClick" message) runs its
// click handlers (onClick, which the host wires as the inspector would) while it is enabled.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public List<Action> onClick = new List<Action>();

	void OnClick()
	{
		if (!enabled) return;
		foreach (Action handler in onClick.ToArray()) handler();
	}
}
