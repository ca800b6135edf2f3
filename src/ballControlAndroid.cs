using UnityEngine;

/// <summary>
/// Touch version of the stroke control. Only single-finger touches are read.
/// </summary>
[System.Serializable]
public class ballControlAndroid : MonoBehaviour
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

	public void  Start (){
	 // The button is found once at start, so it must exist when the scene loads.
	 hitButton = GameObject.Find("hitButton").guiTexture;
}

public void  Update (){
		Touch touch;
		if(Input.touchCount==1)
		{
		touch = Input.touches[0];
		
		// A touch only counts on the frame it begins, over the hit button, with the ball at rest.
		if(touch.phase == TouchPhase.Began && hitButton.HitTest(touch.position) && speedX == 0 && speedY == 0 && speedZ == 0){  //Testing hit for both touchbutton and if ball is not moving
			Debug.Log("Toucheddddd");
			
		
		if(Input.touchCount==1){
			clicks = clicks + 1;
			
			if(clicks == 2){
				this.HitBall();
			}
		}
	}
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
		
		
	
	
		// A ball below the fall limit goes back 0.2 above its last stroke position and is stopped.
		if(transform.position.y < falllimit.fallLimit){
			this.transform.position = hitPosition;
			this.audio.PlayOneShot(ahhhhSound);
			rigidbody.velocity = new Vector3 (0,0,0);
		}
		this.CheckSpeed();
}

public void  OnGUI (){
		
		GUI.skin = gSkin;
		// Laid out for a 960 by 480 screen and scaled to fit.
		GUI.matrix =  Matrix4x4.Scale( new Vector3(Screen.width/960f,Screen.height/480f,1) ) ;
		
		if(clicks == 1){ // Draw power bar when we have clicked once.
			GUI.DrawTexture(new Rect(417,80,126,66),pBar[(int)Mathf.Round(hitPower)]) ;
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
 		// Only the flat direction is kept. A camera looking straight down gives a zero push.
 		camDirection.y = 0;				//we want to hit the ball evenly so we only want foward movement so we set
 										// up,down to zero
 		
 		hitPosition = this.transform.position ;// we record the hit position as a backup, if player falls out the world
 		hitPosition.y = hitPosition.y+.2f; //we want to move the ball up a little  since it will be sunk in the ground
 		
 		game.noOfHits = game.noOfHits + 1;
 		audio.PlayOneShot(ballHitSound);
 		// Impulse turns hitPower straight into a change in momentum, so with mass 2 a hitPower of
 		// 10 gives a speed of 5.
 		rigidbody.AddForce(( camDirection.normalized*hitPower ),ForceMode.Impulse); // Add the force , we are using impulse here this is different than
 										// additive and force mode.
 		clicks = 0;
 		hitPower = 0;
}
}
