/*
 * Publishes this object's height as a static fall limit every frame and marks the spot in the
 * Scene view with a red cross and sphere.
 */
using UnityEngine;
[System.Serializable]
public class falllimit : MonoBehaviour {
 
    public Vector3 xPlus;
    public Vector3 xMinus;
    public Vector3 zPlus;
    public Vector3 zMinus;
    
    /// <summary>
    /// Because it is static, any script can read the latest y without holding a reference to this
    /// object.
    /// </summary>
    [System.NonSerialized]
    public static float fallLimit;

void Update () {
    fallLimit  = transform.position.y;
	
}
    void OnDrawGizmos () {
        Gizmos.color = Color.red;
        
        // Each arm reaches 100 units from the object, giving a 200-unit cross along the X and Z
        // axes.
        xPlus = transform.position;
        xPlus.x = xPlus.x + 100;
        xMinus = transform.position;
        xMinus.x = xMinus.x - 100;
        zPlus = transform.position;
        zPlus.z = zPlus.z + 100;
        zMinus = transform.position;
        zMinus.z = zMinus.z - 100;
        
        
        Gizmos.DrawLine (xMinus, xPlus);
        Gizmos.DrawLine (zMinus, zPlus);
         
        Gizmos.DrawSphere(transform.position, 0.5f);
        
    }
}
