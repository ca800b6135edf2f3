using UnityEngine;

/// <summary>
/// Mouse stroke control that only reads clicks made over the hit button.
/// </summary>
[System.Serializable]
public class g : MonoBehaviour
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
	
	public Texture2D hitTex;
	public GUITexture  hitButton;
	public GUITexture Menu;

public void  Update (){
		
		// Looked up by name every frame, so an object named hitButton with a GUITexture must
		// exist.
		hitButton = GameObject.Find("hitButton").guiTexture;


			if(hitButton.HitTest(Input.mousePosition) ){
			
		// Strokes are only taken while all three speeds are exactly zero.
		if(speedX == 0 && speedY == 0 && speedZ == 0)
		{
			if( Input.GetMouseButtonUp(0)){ // If we left click, flag as ball has been hit
				Debug.Log("Button hit");
				clicks ++;
				
				if(clicks == 2){
					HitBall();
				}
			}//Otherwise reset players
			if(Input.GetMouseButtonUp(1)){ // If we right click, flag as ball has not been hit, reset variables
				clicks = 0;
				hitPower = 0;
			}
		}
	}
		
		// A ball below the fall limit is put back 0.2 above its last stroke position and stopped.
		if(transform.position.y < falllimit.fallLimit){
			this.transform.position = hitPosition;
			this.audio.PlayOneShot(ahhhhSound);
			rigidbody.velocity = new Vector3 (0,0,0);
		}
		
		// The speeds stored here are the ones the next frame's rest test reads.
		CheckSpeed();
		
		// The meter climbs by 9 per second to 18, then falls by 9 per second to 0. From 0 to
		// 18 takes about 2 seconds.
		if(clicks == 1){ // If we've clicked once
			if(!(hitPower >= 18) && !powerDown){  // When we have a click start power at 0 and increment until we close to
				hitPower =Mathf.Min(hitPower + (9 * Time.deltaTime), 18); // Limit of time hold down hit
			}else{
				powerDown = true;		// 18 where it counts back down
				if(!(hitPower <= 0) && powerDown){ 
					hitPower = Mathf.Max(hitPower -(9 * Time.deltaTime), 0);
				}else{
					powerDown = false;
				}
			}
		}
}

public void  OnGUI (){
		GUI.skin = gSkin;
		// Laid out for a 960 by 480 screen. On 1920 by 960 everything is drawn twice as large.
		GUI.matrix =  Matrix4x4.Scale(new Vector3(Screen.width/960f,Screen.height/480f,1)) ;
		
		if(clicks == 1){ // Draw power bar when we have clicked once.
			// Rounding picks the frame, so pBar needs an entry for every value from 0 to 18.
			GUI.DrawTexture(new Rect(380,80,200,66),pBar[(int)Mathf.Round(hitPower)]) ;
		}
}



/////////////////////CHECK SPEED FUNCTION TO FROM GLOBAL INT TO CHECK IF BALL IS MOVING/////////////////////
/// This is here so we dont have put it in some many different places
public void  CheckSpeed (){
	speedX = rigidbody.velocity.x ;
	speedY = rigidbody.velocity.y ;
	speedZ = rigidbody.velocity.z ;
}



// Hit the Ball using the direction from the camera and count the stroke
public void  HitBall (){
	
		camObject = GameObject.FindWithTag("ballCam");// find camera
 		camDirection= camObject.transform.forward;// find forward vector. of camera
 		// Flat direction only. A camera looking straight down leaves a zero vector and no push.
 		camDirection.y = 0;				//we want to hit the ball evenly so we only want foward movement so we set
 										// up,down to zero
 		
 		hitPosition = this.transform.position ;// we record the hit position as a backup, if player falls out the world
 		hitPosition.y = hitPosition.y+.2f; //we want to move the ball up a little  since it will be sunk in the ground
 		
 		game.noOfHits = game.noOfHits + 1;
 		audio.PlayOneShot(ballHitSound);
 		// Impulse applies the push in one step, so with mass 1 a hitPower of 18 starts the ball at
 		// 18 units per second.
 		rigidbody.AddForce(( camDirection.normalized*hitPower ),ForceMode.Impulse); // Add the force , we are using impulse here this is different than
 										// additive and force mode.
 		clicks = 0;
 		// Cleared so that the next first click starts the meter from 0.
 		hitPower = 0;
}
}
