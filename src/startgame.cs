/*
 * Spawns the game and music prefabs at the origin. Each is created only when FindWithTag finds no
 * object with its tag.
 */
using System;
using UnityEngine;

[Serializable]
public class startgame : MonoBehaviour
{
	public GameObject game;

	public GameObject music;

	public virtual void Awake()
	{
		if (GameObject.FindWithTag("game") == null) {
			Instantiate(this.game, new Vector3(0, 0, 0), Quaternion.identity);
		}
		if (GameObject.FindWithTag("music") == null) {
			Instantiate(music, new Vector3(0, 0, 0), Quaternion.identity);
		}
	}
}
