using System;
using UnityEngine;

/// <summary>
/// The on-screen up arrow: 1 while it is held, read by the car when no key is.
/// </summary>
[Serializable]
public class ArrowUP : Arrow
{
	[NonSerialized] public static int PressUP;

	public virtual void Update()
	{
		PressUP = Touched();
	}
}
