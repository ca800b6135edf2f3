using UnityEngine;

/// <summary>
/// Mouse stroke control. The first left release over the hit button starts the power meter, the
/// second strikes the ball, and a right release cancels.
/// </summary>
[System.Serializable]
public class ballControl : MonoBehaviour
{
	public Vector3 camDirection ;
	public GameObject camObject;
	public int clicks;
	public bool powerDown = false;
	public bool ballHit= false;
	public Vector3 hitPosition;
	
	public Texture2D[] pBar;
	public GUISkin gSkin;
	
	/// <summary>
	/// Shared meter value. OnGUI rounds it to pick a pBar frame, so pBar needs an entry for every
	/// value from 0 to 18.
	/// </summary>
	[System.NonSerialized]
	public static float hitPower;
	
	[System.NonSerialized]
	public static bool ballMove =  false;
	
	/// <summary>
	/// Copied from the rigidbody every frame. The arrow and the rest test compare these to exactly
	/// zero.
	/// </summary>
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
}

public void  Update (){
		speedX = rigidbody.velocity.x ;
		speedY = rigidbody.velocity.y ;
		speedZ = rigidbody.velocity.z ;
		
		// Looked up by name every frame. The scene needs an object named hitButton with a
		// GUITexture, or this line throws.
		hitButton = GameObject.Find("hitButton").guiTexture;


			// Clicks only count while the pointer is over the hit button.
			if(hitButton.HitTest(Input.mousePosition) ){
			
		// Strokes are only taken while the ball is fully at rest.
		if(speedX == 0 && speedY == 0 && speedZ == 0)
		{
			ballMove = false;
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
		CheckSpeed();
	}
		
		// The meter rises by 9 per second until it reaches 18, then falls by 9 per second to 0
		// and turns round. One full swing takes about 4 seconds.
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
		
	// Button layout is applied again every frame, so a change of screen size takes effect at once.
	adjustButtons();	
}

public void  OnGUI (){
		
		GUI.skin = gSkin;
		// The GUI is laid out for an 800 by 480 screen and scaled to fit. On a 1600 by 960 screen
		// everything is drawn twice as large.
		GUI.matrix =  Matrix4x4.Scale( new Vector3(Screen.width/800f,Screen.height/480f,1) ) ;
		
		if(clicks == 1){ // Draw power bar when we have clicked once.
			// The frame comes from rounding, so a hitPower of 7.6 shows frame 8.
			GUI.DrawTexture(new Rect(300,80,200,40),pBar[(int)Mathf.Round(hitPower)]) ;
		}
}



	//////////////////SIMPLE COMPLETION CODE USED FOR IF BALL FALLS OUT THE WORD
public void  fallReached (){
		
		// The ball goes back to where the last stroke was taken, 0.2 higher.
		this.transform.position = hitPosition;
		audio.PlayOneShot(ahhhhSound);
		// Velocity is cleared after the move so the ball rests and the next stroke is allowed.
		rigidbody.velocity = new  Vector3 (0,0,0);
		return;
}

/////////////////////CHECK SPEED FUNCTION TO FROM GLOBAL INT TO CHECK IF BALL IS MOVING/////////////////////
/// This is here so we dont have put it in some many different places
public void  CheckSpeed (){
	speedX = rigidbody.velocity.x ;
	speedY = rigidbody.velocity.y ;
	speedZ = rigidbody.velocity.z ;
	return;
}


public void  adjustButtons (){
GameObject btn1 = GameObject.Find("hitButton"); 
GameObject left = GameObject.FindWithTag("leftButton"); 
GameObject right = GameObject.FindWithTag("rightButton"); 

// Hit button size in pixels. The offsets are set to zero so the texture sits on its transform
// position.
int width = 146;

Rect resRect = btn1.guiTexture.pixelInset;
resRect.width = width ;
btn1.guiTexture.pixelInset = resRect ;
resRect.height = (137 );
btn1.guiTexture.pixelInset = resRect ;
resRect.y = (0) ;
btn1.guiTexture.pixelInset = resRect ;
resRect.x = (0) ;
btn1.guiTexture.pixelInset = resRect ;
// Only a 320 pixel wide screen gets its own layout. 480 and every other width use the same values.
int check = Screen.width;

if(check == 320){

// GUITexture positions are fractions of the screen, so x 0.28 is 28% of the way across.
Vector3 btnPos = btn1.transform.position;
btnPos.x = 0.28f;
btn1.transform.position = btnPos;
btnPos.y = -0.05f;
btn1.transform.position = btnPos;
Vector3 btnScale = btn1.transform.localScale;
btnScale.x = -0.21f;
btn1.transform.localScale = btnScale;
btnScale.y = -0.14f;
btn1.transform.localScale = btnScale;

Vector3 leftPos = left.transform.position;
leftPos.x = -0.02f;
left.transform.position = leftPos;
leftPos.y = -0.01f;
left.transform.position = leftPos;

Vector3 leftScale = left.transform.localScale;
leftScale.x = -0.06f;
left.transform.localScale = leftScale;
leftScale.y = -0.06f;
left.transform.localScale = leftScale;

Vector3 rightPos = right.transform.position;
rightPos.x = 0.7f;
right.transform.position = rightPos;
rightPos.y = -0.01f;
right.transform.position = rightPos;
Vector3 rightScale = right.transform.localScale;
rightScale.x = -0.06f;
right.transform.localScale = rightScale;
rightScale.y = -0.06f;
right.transform.localScale = rightScale;
}else if(check == 480){

Vector3 btnPos = btn1.transform.position;
btnPos.x =0.353f;
btn1.transform.position = btnPos;
btnPos.y =0.01f;
btn1.transform.position = btnPos;
Vector3 btnScale = btn1.transform.localScale;
btnScale.x = 0;
btn1.transform.localScale = btnScale;
btnScale.y = 0;
btn1.transform.localScale = btnScale;

Vector3 leftPos = left.transform.position;
leftPos.x =0.01f;
left.transform.position = leftPos;
leftPos.y =0.03f;
left.transform.position = leftPos;

Vector3 leftScale = left.transform.localScale;
leftScale.x =0;
left.transform.localScale = leftScale;
leftScale.y =0;
left.transform.localScale = leftScale;

Vector3 rightPos = right.transform.position;
rightPos.x =0.78f;
right.transform.position = rightPos;
rightPos.y =0.03f;
right.transform.position = rightPos;
Vector3 rightScale = right.transform.localScale;
rightScale.x =0;
right.transform.localScale = rightScale;
rightScale.y =0;
right.transform.localScale = rightScale;
}else{
Vector3 btnPos = btn1.transform.position;
btnPos.x =0.353f;
btn1.transform.position = btnPos;
btnPos.y =0.01f;
btn1.transform.position = btnPos;
Vector3 btnScale = btn1.transform.localScale;
btnScale.x = 0;
btn1.transform.localScale = btnScale;
btnScale.y = 0;
btn1.transform.localScale = btnScale;

Vector3 leftPos = left.transform.position;
leftPos.x =0.01f;
left.transform.position = leftPos;
leftPos.y =0.03f;
left.transform.position = leftPos;

Vector3 leftScale = left.transform.localScale;
leftScale.x =0;
left.transform.localScale = leftScale;
leftScale.y =0;
left.transform.localScale = leftScale;

Vector3 rightPos = right.transform.position;
rightPos.x =0.78f;
right.transform.position = rightPos;
rightPos.y =0.03f;
right.transform.position = rightPos;
Vector3 rightScale = right.transform.localScale;
rightScale.x =0;
right.transform.localScale = rightScale;
rightScale.y =0;
right.transform.localScale = rightScale;
	
}

}

// Hit the Ball using the direction from the camera and count the stroke
public void  HitBall (){
	
		ballMove = true;
		
		// The stroke goes the way the camera faces, so an object tagged ballCam must exist.
		camObject = GameObject.FindWithTag("ballCam");// find camera
 		camDirection= camObject.transform.forward;// find forward vector. of camera
 		// Dropping the vertical part keeps the push flat, and normalizing keeps its strength equal
 		// to hitPower. For example, (0, -0.6, 0.8) becomes (0, 0, 0.8) and then (0, 0, 1). If the
 		// camera looks straight down, nothing is left and the stroke adds no push.
 		camDirection.y = 0;				//we want to hit the ball evenly so we only want foward movement so we set
 										// up,down to zero
 		
 		hitPosition = this.transform.position ;// we record the hit position as a backup, if player falls out the world
 		// Raised 0.2 so that a ball put back here is not placed into the ground.
 		hitPosition.y = hitPosition.y+.2f; //we want to move the ball up a little  since it will be sunk in the ground
 		
 		game.noOfHits = game.noOfHits + 1;
 		audio.PlayOneShot(ballHitSound);
 		// Impulse applies hitPower as a change in momentum in one step. At hitPower 9 and mass 1
 		// the ball starts at 9 units per second.
 		rigidbody.AddForce(( camDirection.normalized*hitPower ),ForceMode.Impulse); // Add the force , we are using impulse here this is different than
 										// additive and force mode.
 		clicks = 0;
 		// The meter is cleared after the stroke so the next first click starts from 0.
 		hitPower = 0;
 		
 		Debug.Log(game.noOfHits);
}
}
