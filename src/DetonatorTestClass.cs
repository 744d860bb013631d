/*
 * An empty MonoBehaviour with only a parameterless constructor.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class DetonatorTestClass : MonoBehaviour
{
	public DetonatorTestClass()
	{
	}
}
