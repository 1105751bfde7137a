using System;
using UnityEngine;

/// <summary>
/// The on-screen left arrow: 1 while it is held, read by the car when no key is.
/// </summary>
[Serializable]
public class ArrowLEFT : Arrow
{
	[NonSerialized] public static int PressLEFT;

	public virtual void Update()
	{
		PressLEFT = Touched();
	}
}
