using System;
using UnityEngine;

/// <summary>
/// The select menu's shared values, read by the stage screen and the race.
/// </summary>
[Serializable]
public class JSelectMenu : MonoBehaviour
{
	/// <summary>The selected stage, 1-based.</summary>
	[NonSerialized] public static int PistaSelect = 1;
	/// <summary>The selected car; 0 is none, which the car turns into car 5.</summary>
	[NonSerialized] public static int PioJeepExo;
	/// <summary>Stages open to play, set when the record table is read.</summary>
	[NonSerialized] public static int PosesPistesExo;
	/// <summary>0 the lite edition; the full edition (1) is a paid one.</summary>
	[NonSerialized] public static int LiteOrFull;
	/// <summary>1 iOS, 2 Android.</summary>
	[NonSerialized] public static int IosOrAndroid = 2;
	/// <summary>The purchase that unlocks all stages and the nitro button: 0, unpaid.</summary>
	[NonSerialized] public static int AllLevelUnLockAndMoneyButton;
	/// <summary>Written by the car for the camera.</summary>
	[NonSerialized] public static float CameraDistance;
}
