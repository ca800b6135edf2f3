using UnityEngine;

[System.Serializable]
public class ballControl_originalSource : MonoBehaviour
{
	public Vector3 camDirection ;
	public GameObject camObject;
	public int clicks;
	public bool powerDown = false;
	public Vector3 hitPosition;
	
	public Texture2D[] pBar;
	public GUISkin gSkin;
	
	[System.NonSerialized]
	public static float hitPower;
	
	[System.NonSerialized]
	public static bool ballMove =  false;
	
	[System.NonSerialized]
	public static float speedX;
	
	[System.NonSerialized]
	public static float speedY;
	
	[System.NonSerialized]	
	public static float speedZ;

	public AudioClip ahhhhSound,ballHitSound;
	
public void  Update (){
		bool power = true;
		
		// These speeds were stored at the end of the frame before.
		if(speedX == 0 && speedY == 0 && speedZ == 0){
			
			if(game.isInHole == false && game.menu == game.gameMenu){
				HandleInput(power);
			}
			
			else if(testhole.isInHole == false && testhole.menu == testhole.gameMenu){
				HandleInput(power);
			}
		}
		
		// hitPosition holds the last stroke position raised 0.2.
		if(transform.position.y < falllimit.fallLimit){ // ball fell out of the world, put it back
			this.transform.position = hitPosition;
			this.audio.PlayOneShot(ahhhhSound);
			rigidbody.velocity = new Vector3 (0,0,0);
		}
		// Refreshed last, so the next frame's rest test sees this frame's velocity.
		this.CheckSpeed();
}

// Left click counts towards a hit, right click cancels, and the power swings between 0 and 18 while charging
void  HandleInput (bool power){
		if( Input.GetMouseButtonUp(0)){
			clicks ++;
			
			if(clicks == 2){
				HitBall();
			}
		}
		if(Input.GetMouseButtonUp(1)){
			clicks = 0;
			hitPower = 0;
		}
		
		if(clicks == 1){
			if(!(hitPower >= 18) && !powerDown){
				hitPower =Mathf.Min(hitPower + (9 * Time.deltaTime), 18);
			}else{
				powerDown = true;
				// power is always passed as true, so this only tests that powerDown is set.
				if(!(hitPower <= 0) && powerDown == power){ 
					hitPower = Mathf.Max(hitPower -(9 * Time.deltaTime), 0);
				}else{
					powerDown = false;
				}
			}
		}
}

public void  OnGUI (){
		
		GUI.skin = gSkin;
		// For a 2048 by 1536 screen this scales everything by 2, keeping the bar at the same place
		// on screen.
		GUI.matrix =  Matrix4x4.Scale( new Vector3(Screen.width/1024f,Screen.height/768f,1) ) ;
		
		if(clicks == 1){ // Draw power bar when we have clicked once.
			// Rounding picks the frame, so a hitPower of 12.4 shows frame 12.
			GUI.DrawTexture(new Rect(449,368,126,66),pBar[(int)Mathf.Round(hitPower)]) ;
		}
}


// Copies the rigidbody's velocity into the shared speed values
public void  CheckSpeed (){
	speedX = rigidbody.velocity.x ;
	speedY = rigidbody.velocity.y ;
	speedZ = rigidbody.velocity.z ;
}



// Hit the Ball using the direction from the camera and count the stroke
public void  HitBall (){
	
		camObject = GameObject.FindWithTag("ballCam");
 		camDirection= camObject.transform.forward;
 		camDirection.y = 0; // only forward movement, no up or down
 		
 		hitPosition = this.transform.position ; // kept as a backup in case the ball falls out the world
 		// Raised 0.2 so the ball is not put back into the ground.
 		hitPosition.y = hitPosition.y+.2f;
 		
 		game.noOfHits = game.noOfHits + 1;
 		audio.PlayOneShot(ballHitSound);
 		// Impulse applies hitPower as momentum in one step. At mass 1 the ball starts at hitPower
 		// units per second.
 		rigidbody.AddForce(( camDirection.normalized*hitPower ),ForceMode.Impulse);
 		clicks = 0;
 		hitPower = 0;
}
}
