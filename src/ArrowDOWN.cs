using System;
using UnityEngine;

/// <summary>
/// The on-screen down arrow: 1 while it is held, read by the car when no key is.
/// </summary>
[Serializable]
public class ArrowDOWN : Arrow
{
	[NonSerialized] public static int PressDOWN;

	public virtual void Update()
	{
		PressDOWN = Touched();
	}
}
