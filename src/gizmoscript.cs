/*
 * Draws the icon named in gizmoname at this object's position in the Scene view.
 */
using System;
using UnityEngine;

[Serializable]
public class gizmoscript : MonoBehaviour
{
	public string gizmoname;

	public virtual void OnDrawGizmos()
	{
		Gizmos.DrawIcon(transform.position, gizmoname);
	}
}
