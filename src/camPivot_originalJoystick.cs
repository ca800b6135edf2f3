/*
 * Moves a pivot onto the ball and yaws it each frame unless game.isInHole is true. After the first
 * single-finger touch it switches permanently to the Joystick found by tag in Start; until then,
 * horizontal mouse movement turns it.
 */
using UnityEngine;

[System.Serializable]
public class camPivot_originalJoystick : MonoBehaviour {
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
	
	//JOYSTICK
	public GameObject theJoystick;
    public Joystick rotateJoystick;
    public Vector2 rotationSpeed = new Vector2(50,25);
    
    public bool tryJoystick = false;
	
	void Start () {
	
		ballObject = GameObject.FindWithTag("ball");
		transform.rotation = ballObject.transform.rotation;
		
		theJoystick = GameObject.FindWithTag("joystick");
        rotateJoystick = (Joystick)theJoystick.GetComponent(typeof(Joystick));

	}
	 void OnDrawGizmos () {
        Gizmos.DrawIcon (transform.position, "camcontrol.png");
    }
	
	
	//TO UPDATE THE PLACE OF THE CAMERA ON EVERY FRAME******************
	void Update () {

       
        // Nothing in this class sets tryJoystick back to false, so mouse turning ends once any
        // single touch is seen.
        if(Input.touchCount == 1) {
          	tryJoystick = true;
        }
        
        // dont rotate when ball is in the hole
        if(game.isInHole == false){
   			
         if(tryJoystick == true) {
         	// JOYSTICK	
	        //Horizontal
			x = -(Time.deltaTime * rotateJoystick.position.x * 3);
	        transform.position = new Vector3 (ballObject.transform.position.x, ballObject.transform.position.y, ballObject.transform.position.z);
			
	        deltaMouse = (x * 3);
	        transform.Rotate(0,deltaMouse,0);

         } else {
      	
      	    //MOVE WITH BALL
	        transform.position = new Vector3 (ballObject.transform.position.x, ballObject.transform.position.y, ballObject.transform.position.z);
	        
	        // PC
	        deltaMouse = ((Input.GetAxis("Mouse X") * sensitivity));
	        // sensitivity defaults to 0, so the mouse turns nothing until a value is set in the
	        // Inspector.
	        transform.Rotate(0,deltaMouse, 0);
	        
         } 
     
       }
	}
}
