// Stand-in for the mobile on-screen joystick component (outside code that no registry serves):
// its position is worked out each frame from a touch that lies on the joystick's GUITexture.
using System;
using UnityEngine;

public class Joystick : MonoBehaviour
{
	/// <summary>From -1 to 1 on each axis, relative to the texture's centre; zero with no touch on it.</summary>
	public Vector2 position;

	void Update()
	{
		position = new Vector2(0, 0);
		Rect r = guiTexture.GetScreenRect();
		foreach (Touch touch in Input.touches) {
			if (r.Contains(touch.position)) {
				position = new Vector2(Math.Clamp((touch.position.x - r.x) / r.width * 2 - 1, -1, 1),
					Math.Clamp((touch.position.y - r.y) / r.height * 2 - 1, -1, 1));
				break;
			}
		}
	}
}
