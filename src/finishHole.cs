/*
 * Scores the finished hole and handles the finish screen's buttons every frame. Update compares
 * game.lastScore with a par stored in PlayerPrefs under the scene name plus "actualPAR", and marks
 * one to three star textures. Clicks on the menu buttons go to coroutines on the camPivot
 * component found in Start on the object tagged camController.
 */
using UnityEngine;

[System.Serializable]
public class finishHole : MonoBehaviour {


	public Texture starMarked;
	public Texture starUnMarked;
	
	public GUITexture[] stars;
	public GUITexture[] menuButtons;
	
	public camPivot camInternalScript;
	public GameObject cam;
	
	public int actualPAR;
	
	public int par;
	   
   // INITIAL CHECKINGS
    void  Start (){
    	
	   cam = GameObject.FindWithTag("camController");
	   // The coroutines are started on camInternalScript, so they run on the pivot's component and
	   // set its isLoading flag.
	   camInternalScript = cam.GetComponent("camPivot") as camPivot;
	   
    }

	
    void  Update (){
     
		int starsWon = 1;
		par = game.lastScore;
		// PlayerPrefs.GetInt returns 0 for a missing key, so when no par is stored, any positive
		// score earns one star.
		actualPAR = PlayerPrefs.GetInt(Application.loadedLevelName + "actualPAR");
		
		Debug.Log("game hits is: " + par);
		Debug.Log("Level par is: " + actualPAR); 
		
		   	        // One star is always marked; a score equal to par adds a second and a score
		   	        // under par a third. For example, par 3 with a score of 2 marks all three.
		   	        stars [0].guiTexture.texture  = starMarked;
	        stars [1].guiTexture.texture  = starUnMarked;
	        stars [2].guiTexture.texture  = starUnMarked;
        
    	if(par  == actualPAR){
	        stars [1].guiTexture.texture  = starMarked;
	        stars [2].guiTexture.texture  = starUnMarked;
	        
	        starsWon = 2;
    	}
    	
    	else if(par  < actualPAR){
	        stars [1].guiTexture.texture  = starMarked;
	        stars [2].guiTexture.texture  = starMarked;
	        
	        starsWon = 3;
    	}
    	
    	
    	// Button order fixes the action: index 0 retries, 1 opens the menu, and 2 sends a check-in
    	// message that includes the star count.
    	for(int i  = 0; i < menuButtons.Length; i++){
    	
    	if(menuButtons[i].HitTest (Input.mousePosition) && Input.GetMouseButtonUp(0))
		{ 
		if(i == 0){
		
			camInternalScript.StartCoroutine(camInternalScript.callRetry());
		}
		
		else if(i == 1){
		
			camInternalScript.StartCoroutine(camInternalScript.callMenu());
		}
		
		else if(i == 2){
		
			HeyzapLib.checkin("I just got " + starsWon + " stars on 3D Mini Golf Masters for Android!");
		}
		}
		
	    // At 320 pixels wide each button is resized to 308 by 78 and the star at the same index to
	    // 63 by 63.
	    if (Screen.width == 320)
        {
	
	        int widthInsetSmall = 308; 
	        Rect widthPixelInsetSmall = menuButtons[i].guiTexture.pixelInset;
	        widthPixelInsetSmall.width = widthInsetSmall; 
	        menuButtons[i].guiTexture.pixelInset = widthPixelInsetSmall;  
	
	        int heightInsetSmall = 78; 
	        Rect heightPixelInsetSmall = menuButtons[i].guiTexture.pixelInset;
	        heightPixelInsetSmall.height = heightInsetSmall; 
	        menuButtons[i].guiTexture.pixelInset = heightPixelInsetSmall;  
		
		
		 	int widthInsetSmallStar = 63; 
	        Rect widthPixelInsetSmallStar = stars[i].guiTexture.pixelInset;
	        widthPixelInsetSmallStar.width = widthInsetSmallStar; 
	       	stars[i].guiTexture.pixelInset = widthPixelInsetSmallStar;  
	
	        int heightInsetSmallStar = 63; 
	        Rect heightPixelInsetSmallStar = stars[i].guiTexture.pixelInset;
	        heightPixelInsetSmallStar.height = heightInsetSmallStar; 
	        stars[i].guiTexture.pixelInset = heightPixelInsetSmallStar;  
		}
		
		}
		
    }
    
    

}
