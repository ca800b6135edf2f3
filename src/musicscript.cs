/*
 * Keeps its GameObject alive when a new scene is loaded.
 */
using System;
using UnityEngine;

[Serializable]
public class musicscript : MonoBehaviour
{
	public virtual void Awake()
	{
		DontDestroyOnLoad(this);
	}
}
