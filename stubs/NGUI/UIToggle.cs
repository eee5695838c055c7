// Replacement for NGUI's UIToggle: an on/off check box. Setting `value` to a new state after
// Start runs the toggle's change handlers (onChange, which the host wires as the inspector would)
// with UIToggle.current set to this toggle; Start runs them once with the first state. A value
// set before Start is only the first state. A click (the "OnClick" message) flips the value. The
// activeSprite, if any, is shown (alpha 1) while on and hidden (alpha 0) while off.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	public static UIToggle current;

	public UIWidget activeSprite;
	public List<Action> onChange = new List<Action>();

	bool state;
	bool startRan;

	public bool value
	{
		get { return state; }
		set
		{
			if (!startRan)
			{
				state = value;
				return;
			}
			if (state == value) return;
			state = value;
			Changed();
		}
	}

	void Start()
	{
		startRan = true;
		Changed();
	}

	void OnClick()
	{
		if (enabled) value = !value;
	}

	void Changed()
	{
		if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
		UIToggle previous = current;
		current = this;
		try
		{
			foreach (Action handler in onChange.ToArray()) handler();
		}
		finally
		{
			current = previous;
		}
	}
}
