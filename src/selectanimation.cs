/*
 * Plays the attached Animation's idle clip when the object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class selectanimation : MonoBehaviour
{
	public virtual void Start()
	{
		animation.Play("idle");
	}
}
