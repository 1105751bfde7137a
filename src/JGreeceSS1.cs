/*
 * Declares a component whose GUI, update and Main methods all do nothing.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[System.Serializable]
public class JGreeceSS1 : MonoBehaviour
{
	public virtual void OnGUI()
	{
	}
	
	public virtual void Update()
	{
	
	}

	public virtual void Main()
	{
	}
}
