/*
 * Keeps the GUITexture of the Player-tagged object screen-sized every frame and loads levelToLoad
 * on a left mouse release.
 */
using System;
using UnityEngine;

[Serializable]
public class howTo : MonoBehaviour
{
	public string levelToLoad;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		GameObject gameObject = GameObject.FindWithTag("Player");
		// Rect is a struct, so each change is made on a copy and then assigned back.
		Rect inset = gameObject.guiTexture.pixelInset;
		inset.width = Screen.width;
		gameObject.guiTexture.pixelInset = inset;
		inset = gameObject.guiTexture.pixelInset;
		inset.height = Screen.height;
		gameObject.guiTexture.pixelInset = inset;
		if (Input.GetMouseButtonUp(0) && levelToLoad != string.Empty) {
			Application.LoadLevel(levelToLoad);
		}
	}
}
