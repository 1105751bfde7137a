using System;
using UnityEngine;

/// <summary>
/// The on-screen right arrow: 1 while it is held, read by the car when no key is.
/// </summary>
[Serializable]
public class ArrowRIGHT : Arrow
{
	[NonSerialized] public static int PressRIGHT;

	public virtual void Update()
	{
		PressRIGHT = Touched();
	}
}
