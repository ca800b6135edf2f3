/*
 * Keeps only a pivot's setup: Start finds the ball by tag and copies its rotation, a gizmo marks
 * the pivot, and Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class camPivot_old : MonoBehaviour {
	public float sensitivity = 0.0f;
	public float deltaMouse = 0.0f;
	public GameObject ballObject;
	
	public float distance = 10.0f;
	
	public float xSpeed = 20.0f;
 	public float ySpeed = 120.0f;
	
	public int yMinLimit = -20;
	public int yMaxLimit = 80;
	float x = 0.0f;
	float y = 0.0f;
	
	public bool tryJoystick = false;
	
	
		void Start () {
	
		ballObject = GameObject.FindWithTag("ball");
		transform.rotation = ballObject.transform.rotation;


	}
	 void OnDrawGizmos () {
        Gizmos.DrawIcon (transform.position, "camcontrol.png");
    }
	
	
	void Update () {
	}
}
