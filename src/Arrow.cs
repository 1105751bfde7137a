using System;
using UnityEngine;

/// <summary>
/// An on-screen arrow: an image of its own (a GUITexture) that the fingers on the screen press.
/// </summary>
[Serializable]
public class Arrow : MonoBehaviour
{
	/// <summary>1 while any finger on the screen lies on the image, else 0.</summary>
	public virtual int Touched()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (guiTexture.HitTest(Input.GetTouch(i).position))
			{
				return 1;
			}
		}
		return 0;
	}
}
