using UnityEngine;

/// <summary>
/// Mouse stroke control that reads clicks under both the game and the testhole menu states.
/// </summary>
[System.Serializable]
public class ballControl_old : MonoBehaviour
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
		
		// Input is only read while all three speeds are exactly zero.
		if(speedX == 0 && speedY == 0 && speedZ == 0){
			
			// Clicks count only while the ball is out of the hole and the game menu is showing.
			if(game.isInHole == false && game.menu == game.gameMenu){
			
			if( Input.GetMouseButtonUp(0)){ // If we left click, flag as ball has been hit
				clicks ++;
				
				if(clicks == 2){
					HitBall();
				}
			}//Otherwise reset players
			if(Input.GetMouseButtonUp(1)){ // If we right click, flag as ball has not been hit, reset variables
				clicks = 0;
				hitPower = 0;
			}
			
			// The meter swings between 0 and 18 at 9 per second each way, so a full cycle takes
			// about 4 seconds.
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
			
			else if(testhole.isInHole == false && testhole.menu == testhole.gameMenu){
			
			if( Input.GetMouseButtonUp(0)){ // If we left click, flag as ball has been hit
				clicks ++;
				
				if(clicks == 2){
					this.HitBall();
				}
			}//Otherwise reset players
			if(Input.GetMouseButtonUp(1)){ // If we right click, flag as ball has not been hit, reset variables
				clicks = 0;
				hitPower = 0;
			}
			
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
		}
		
		// Checked every frame whether or not the ball is moving. The ball returns 0.2 above where
		// the last stroke was taken.
		if(transform.position.y < falllimit.fallLimit){
			this.transform.position = hitPosition;
			this.audio.PlayOneShot(ahhhhSound);
			rigidbody.velocity = new Vector3 (0,0,0);
		}
		// Speeds are refreshed at the end of the frame, so the rest test at the top uses the
		// velocity from the frame before.
		this.CheckSpeed();
}

public void  OnGUI (){
		
		GUI.skin = gSkin;
		// The GUI is laid out for a 1024 by 768 screen. On 512 by 384 everything is drawn at half
		// size.
		GUI.matrix =  Matrix4x4.Scale( new Vector3(Screen.width/1024f,Screen.height/768f,1) ) ;
		
		if(clicks == 1){ // Draw power bar when we have clicked once.
			// The frame index is hitPower rounded, so pBar must cover 0 to 18.
			GUI.DrawTexture(new Rect(449,368,126,66),pBar[(int)Mathf.Round(hitPower)]) ;
		}
}


/////////////////////CHECK SPEED FUNCTION TO FROM GLOBAL INT TO CHECK IF BALL IS MOVING/////////////////////
/// This is here so we dont have put it in some many different places
public void  CheckSpeed (){
	speedX = rigidbody.velocity.x ;
	speedY = rigidbody.velocity.y ;
	speedZ = rigidbody.velocity.z ;
	return;
}



// Hit the Ball using the direction from the camera and count the stroke
public void  HitBall (){
	
		camObject = GameObject.FindWithTag("ballCam");// find camera
 		camDirection= camObject.transform.forward;// find forward vector. of camera
 		// The vertical part is removed before normalizing, so the push is flat and as strong as
 		// hitPower.
 		camDirection.y = 0;				//we want to hit the ball evenly so we only want foward movement so we set
 										// up,down to zero
 		
 		hitPosition = this.transform.position ;// we record the hit position as a backup, if player falls out the world
 		hitPosition.y = hitPosition.y+.2f; //we want to move the ball up a little  since it will be sunk in the ground
 		
 		game.noOfHits = game.noOfHits + 1;
 		audio.PlayOneShot(ballHitSound);
 		// Impulse gives the whole push at once, and mass decides the starting speed.
 		rigidbody.AddForce(( camDirection.normalized*hitPower ),ForceMode.Impulse); // Add the force , we are using impulse here this is different than
 										// additive and force mode.
 		clicks = 0;
 		hitPower = 0;
}
}
