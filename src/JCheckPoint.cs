using System;
using UnityEngine;

/// <summary>
/// A checkpoint of the track, numbered 1 to 4. When the car enters it, it marks the matching
/// PlayerCar_SUBARU.Point1..Point4; checkpoint 1 also starts the lap clock.
/// </summary>
[Serializable]
public class JCheckPoint : MonoBehaviour
{
	public int Point;

	public virtual void OnTriggerEnter(Collider other)
	{
		if (Point == 1)
		{
			PlayerCar_SUBARU.Point1 = 1;
			PlayerCar_SUBARU.startTime = Time.time;
		}
		if (Point == 2) PlayerCar_SUBARU.Point2 = 1;
		if (Point == 3) PlayerCar_SUBARU.Point3 = 1;
		if (Point == 4) PlayerCar_SUBARU.Point4 = 1;
	}
}
