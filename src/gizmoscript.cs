using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class gizmoscript : MonoBehaviour
{
	public string gizmoname;

	/// <summary>
	/// Shows the icon named by gizmoname at this object's position in the editor.
	/// </summary>
	public virtual void OnDrawGizmos()
	{
		Gizmos.DrawIcon(transform.position, gizmoname);
	}
}
