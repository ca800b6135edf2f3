/*
 * On wake, sets its own static menu to its gameMenu value, 2. These statics are separate from
 * those in game.
 */
using System;
using UnityEngine;

[Serializable]
public class testhole : MonoBehaviour
{
	[NonSerialized]
	public static bool isInHole;

	[NonSerialized]
	public static int menu;

	[NonSerialized]
	public static int gameMenu = 2;

	public virtual void Awake()
	{
		menu = gameMenu;
	}
}
