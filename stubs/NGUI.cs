// Stand-in for NGUI, the Unity interface plug-in, which can't be had here: only the members that
// the game's scripts call. The host clicks a button by calling its listener's onClick.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Helpers for interface objects.
/// </summary>
public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}
}

/// <summary>
/// The events of one interface object; Get hands out the same listener for the same object.
/// </summary>
public class UIEventListener
{
	static readonly Dictionary<GameObject, UIEventListener> listeners = new Dictionary<GameObject, UIEventListener>();

	public Action<GameObject> onClick;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener;
		if (!listeners.TryGetValue(go, out listener))
		{
			listener = new UIEventListener();
			listeners[go] = listener;
		}
		return listener;
	}
}

/// <summary>
/// A text label.
/// </summary>
public class UILabel
{
	public string text;
}
