using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class selectanimation : MonoBehaviour
{
	public virtual void Start()
	{
		// Needs an Animation component with an "idle" clip.
		animation.Play("idle");
	}
}
