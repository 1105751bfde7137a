using System;
using UnityEngine;

/// <summary>
/// The on-screen nitro arrow: 1 while it is held, read by the car to start a burst.
/// </summary>
[Serializable]
public class ArrowNitro : Arrow
{
	[NonSerialized] public static float PressNITRO;

	public virtual void Update()
	{
		PressNITRO = Touched();
	}
}
