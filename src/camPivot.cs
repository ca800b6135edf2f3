/*
 * Makes a pivot follow the ball and turn it, and runs the level's GUI-texture overlays. Start
 * finds the ball, spawns the button, retry, menu, loading and finish prefabs, and sets the
 * starting turn rate. Each frame, Update looks those spawned objects up again by tag, places them
 * in viewport coordinates, turns clicks on Retry and Menu into scene-loading coroutines, and moves
 * the pivot onto the ball. LateUpdate then yaws the pivot from stationary touches on the arrow
 * buttons or from the arrow keys, scaled by vSliderValue, which OnGUI edits through a vertical
 * slider. The coroutines set isLoading, and adjustButtons, called at the end of OnGUI, uses it to
 * bring the loading textures forward and hide the controls before the scene changes.
 */
using System.Collections;
using UnityEngine;


[System.Serializable]
public class camPivot : MonoBehaviour
{
    public float sensitivity = 0.0f;
    public float deltaMouse = 0.0f;
    public GameObject ballObject;
    
	public Transform target;
	public GUISkin myGUISkin2;
	public GUISkin myGUISkinMetal;
	public int distance = 10;
    
	/// <summary>
	/// Set by the loading coroutines and never cleared here; OnGUI and adjustButtons read it to
	/// hide the slider and show the loading textures.
	/// </summary>
	public  bool isLoading; 
	/// <summary>
	/// True until callFinish runs; while true, Update keeps the finish texture off-screen and
	/// disabled, and OnGUI draws the visible slider.
	/// </summary>
	public  bool showScroll = true;
	
	// Smooth Fall settings
	public float xSpeed = 20.0f;
 	public float ySpeed = 120.0f;
	
	public int yMinLimit = -20;
	public int yMaxLimit = 80;
	/// <summary>
	/// Accumulated turn amount written by LateUpdate; it starts at 0, so the first turn gives a yaw
	/// of 180 degrees plus a small offset.
	/// </summary>
	float x = 0.0f;
	float y = 0.0f;
	
	//JOYSTICK
	public GameObject theJoystick;
    public Joystick rotateJoystick;
    public Vector2 rotationSpeed = new Vector2(50,25);
    
    public bool tryJoystick = false;
    
    //BUTTONS
    public GameObject leftButtonPrefab;
    public GameObject rightButtonPrefab;
   
   //LoadingScreen
    public GameObject loadingScreen;
    public GameObject loadingBG;
    
    //UI ELEMENTS
    public GameObject Menu;
    public GameObject Retry;
    public GameObject finishLevel;
    
    /// <summary>
    /// Turn-rate multiplier, kept between 1 and 6000 by the slider in OnGUI; Start sets it to 2700,
    /// which OnGUI shows as 45%.
    /// </summary>
    public float vSliderValue;
    

    
	    void Start()
    {
        
        //SET UP GAMEOBJECTS
        ballObject = GameObject.FindWithTag("ball");
        // The pivot takes the ball's full rotation until LateUpdate first writes a yaw of its own.
        transform.rotation = ballObject.transform.rotation;
        
        target = ballObject.transform;
        
        theJoystick = GameObject.FindWithTag("joystick");
        rotateJoystick = (Joystick)theJoystick.GetComponent(typeof(Joystick));
        
        
        //INSTANTIATE BUTTONS
        Instantiate(leftButtonPrefab, transform.position, transform.rotation);
        // Every prefab here is spawned at the pivot's pose; their real screen placement is set
        // later by Update, OnGUI and adjustButtons.
        Instantiate(rightButtonPrefab, transform.position, transform.rotation);
        
        //INSTANTIATE UI
        Instantiate(Retry, transform.position, transform.rotation);
        Instantiate(Menu, transform.position, transform.rotation);
        Instantiate(loadingScreen, transform.position, transform.rotation);
        Instantiate(loadingBG, transform.position, transform.rotation);
        Instantiate(finishLevel, transform.position, transform.rotation);
        
        //DISABLE UNNECESSARY TEXTURES and GARBAGE CLEANUP
        Destroy(theJoystick);
        
        // This overrides any Inspector value, so each level starts at the same sensitivity.
        vSliderValue = 2700.0f;
        
        // Until now these fields held the prefab assets; looking up the spawned copies by tag
        // makes OnGUI and adjustButtons move the scene instances.
        loadingBG =  GameObject.FindWithTag("loadingBG");
        loadingScreen = GameObject.FindWithTag("loadingPopUp");

    }
    
    // SCROLLER FUNCTIONS ON WIN STATE
    public virtual void callFinish(){

		// With showScroll false, Update shows the finish texture at its per-width position and
		// OnGUI draws the slider with no styles.
		showScroll = false;
		
		
		
	}
	
	
	 /// <summary>
	 /// Marks the pivot in the Scene view with the camcontrol.png icon.
	 /// </summary>
	 void OnDrawGizmos () {
        Gizmos.DrawIcon (transform.position, "camcontrol.png");
    }
    
    //THE FOLLOWS FUNCTIONS RUNS ON TOUCH ASSIST
    void Update()
    {
        
        
        
        //THIS IS THE CONTINOUSLY CHECKED SECTION
        
        finishLevel = GameObject.FindWithTag("finishScreen");
        
        
        
        //DECIDE ON GUI ELEMENTS POSITIONS
        
        //TAG SCROLLER
        if(showScroll)
        {
            // While showScroll is true, the finish texture is parked at viewport x = -2, outside
            // the visible 0–1 range, and is also disabled; every branch uses z = -3.
            int xInset = -2;
            Vector3 scrollPos = finishLevel.transform.position;
            scrollPos.x = xInset;
            finishLevel.transform.position = scrollPos;
            
            float yInset = 0.31f;
			Vector3 scroll2Pos = finishLevel.transform.position;
			scroll2Pos.y = yInset;
			finishLevel.transform.position = scroll2Pos;
			
            int zIndex = -3;
            Vector3 scroll3Pos = finishLevel.transform.position;
            scroll3Pos.z = zIndex;
            finishLevel.transform.position = scroll3Pos;
            
            finishLevel.guiTexture.enabled = false;
        }
        
        //IF STATE OF SCROLLER NOT ISINHOLE
        else if(Screen.width == 320)
        {
             // At 320 pixels wide the finish texture sits at (-0.04, 0.13); 720 uses (0.2, 0.31)
             // and any other width uses (0.11, 0.31). Each of these branches enables the texture.
             float xInset = -0.04f;
            Vector3 scrollPos = finishLevel.transform.position;
            scrollPos.x = xInset;
            finishLevel.transform.position = scrollPos;
            
            float yInset = 0.13f;
			Vector3 scroll2Pos = finishLevel.transform.position;
			scroll2Pos.y = yInset;
			finishLevel.transform.position = scroll2Pos;
			
            int zIndex = -3;
            Vector3 scroll3Pos = finishLevel.transform.position;
            scroll3Pos.z = zIndex;
            finishLevel.transform.position = scroll3Pos;
            
            finishLevel.guiTexture.enabled = true;
        }
        
        //MAX RESOLUTION
        else if(Screen.width == 720)
        {
             float xInset = 0.2f;
            Vector3 scrollPos = finishLevel.transform.position;
            scrollPos.x = xInset;
            finishLevel.transform.position = scrollPos;
            
            float yInset = 0.31f;
			Vector3 scroll2Pos = finishLevel.transform.position;
			scroll2Pos.y = yInset;
			finishLevel.transform.position = scroll2Pos;
			
            int zIndex = -3;
            Vector3 scroll3Pos = finishLevel.transform.position;
            scroll3Pos.z = zIndex;
            finishLevel.transform.position = scroll3Pos;
            
            finishLevel.guiTexture.enabled = true;
        }
        
        //IF STATE OF SCROLLER NOT ISINHOLE OFF  OF 320 resolution
        else
        {
             float xInset = 0.11f;
            Vector3 scrollPos = finishLevel.transform.position;
            scrollPos.x = xInset;
            finishLevel.transform.position = scrollPos;
            
            float yInset = 0.31f;
			Vector3 scroll2Pos = finishLevel.transform.position;
			scroll2Pos.y = yInset;
			finishLevel.transform.position = scroll2Pos;
			
            int zIndex = -3;
            Vector3 scroll3Pos = finishLevel.transform.position;
            scroll3Pos.z = zIndex;
            finishLevel.transform.position = scroll3Pos;
            
            finishLevel.guiTexture.enabled = true;
        }

        
        
        //GUI
        
        //RETRY TAG
        Retry = GameObject.FindWithTag("retryButton");
        // The inset is measured in pixels from the anchor, so Retry is a 129 by 51 box whose
        // lower-left corner sits at viewport (0.35, 0.93).
        Retry.guiTexture.pixelInset = new Rect(0, 0, 129, 51);
        
        float xRatio = 0.35f;
        Vector3 scaleX = Retry.transform.position;
        scaleX.x = xRatio;
        Retry.transform.position = scaleX; 
        
        float yRatio = 0.93f;
        Vector3 scaleY = Retry.transform.position;
        scaleY.y = yRatio;
        Retry.transform.position = scaleY; 
        
        // The click fires when the mouse button is released over the texture; the load runs as a
        // coroutine so isLoading can be drawn for a frame first.
        if(Retry.guiTexture.HitTest (Input.mousePosition) && Input.GetMouseButtonUp(0))
    	 	StartCoroutine(callRetry());
    
        //MENU TAG
        Menu = GameObject.FindWithTag("menuButton");
        // Menu uses the same 129 by 51 box as Retry, anchored at the left edge (x = 0) on the same
        // row.
        Menu.guiTexture.pixelInset = new Rect(0, 0, 129, 51);
        
        int xRatio2 = 0;
        Vector3 scaleX2 = Menu.transform.position;
        scaleX2.x = xRatio2;
        Menu.transform.position = scaleX2; 
        
        float yRatio2 = 0.93f;
        Vector3 scaleY2 = Menu.transform.position;
        scaleY2.y = yRatio2;
        Menu.transform.position = scaleY2; 
        
        if(Menu.guiTexture.HitTest (Input.mousePosition) && Input.GetMouseButtonUp(0))
    	 	StartCoroutine(callMenu());
        
        
		if(Input.touchCount == 1)
		{
			tryJoystick = true;
		}

		// Only the position follows the ball; the rotation is left to LateUpdate, which runs after
		// every Update.
		transform.position = ballObject.transform.position;
       
       
    }
    
    //THESE FUNCTIONS CHECKS FOR BUTTONS TOUCH AND MOVES THE CamPivot parent  *******************
	void LateUpdate() 
    {
        

        //BUTTONS GET
        GUITexture leftButton = GameObject.FindWithTag("leftButton").guiTexture;
        GUITexture rightButton = GameObject.FindWithTag("rightButton").guiTexture;

        // Only the first touch counts, and only in the Stationary phase, so a finger that has just
        // landed or is sliding does not turn the pivot.
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];

            if(touch.phase == TouchPhase.Stationary && leftButton.HitTest(touch.position))
            {
                // At vSliderValue 2700 and a smoothed frame of 1/60 s, x drops by 45 per frame; x
                // goes through Deg2Rad before Euler, so that is about 0.79 degrees of yaw per
                // frame, or a full turn in about 7.6 seconds.
                x-= (Time.smoothDeltaTime  * vSliderValue);
                // The yaw is rebuilt from x with a 180 degree offset instead of being added to the
                // current rotation, so the pitch and roll copied from the ball in Start are
                // dropped at the first turn.
                Quaternion rotation = Quaternion.Euler(0, x * Mathf.Deg2Rad + 180, 0);
                transform.rotation = rotation;
            }

            else if(touch.phase == TouchPhase.Stationary && rightButton.HitTest(touch.position))
            {

                    x+= (Time.smoothDeltaTime * vSliderValue);
                    Quaternion rotation = Quaternion.Euler(0, x * Mathf.Deg2Rad + 180, 0);
                    transform.rotation = rotation;
            }
        }
        
        // Keys are checked separately from touch, so a held arrow key and a stationary touch in
        // the same frame both change x; LeftArrow takes priority over RightArrow.
        if(Input.GetKey(KeyCode.LeftArrow))
        {
             x-= (Time.smoothDeltaTime  * vSliderValue);
                Quaternion rotation = Quaternion.Euler(0, x * Mathf.Deg2Rad + 180, 0);
                transform.rotation = rotation;
        }
        
		else if(Input.GetKey(KeyCode.RightArrow))
        {

                x+= (Time.smoothDeltaTime * vSliderValue);
                Quaternion rotation = Quaternion.Euler(0, x * Mathf.Deg2Rad + 180, 0);
                transform.rotation = rotation;
        }
        
    }
    
	/// <summary>
	/// Chooses a level-select scene by case-sensitive substring tests on the current scene name, in
	/// the order shown; the first match wins.
	/// </summary>
	public virtual IEnumerator callMenu(){
		isLoading = true;
		// Waiting one frame lets OnGUI and adjustButtons draw the loading textures before
		// LoadLevel runs.
		yield return null;
		string currLevel = Application.loadedLevelName;

	    if(currLevel.Contains("FREE"))
	    {
	    	Application.LoadLevel("LevelSelectFREE");
	    }
	    
		  else if(currLevel.Contains("practice"))
	    {
	    	// "practice" is tested before the single letters because it contains a and c; a scene
	    	// named practice1 would otherwise go to LevelSelectA.
	    	Application.LoadLevel("LevelSelectPractice");
	    }
	    
	    else if(currLevel.Contains("a"))
	    {
	    	Application.LoadLevel("LevelSelectA");
	    }
	    
	     else if(currLevel.Contains("b"))
	    {
	    	Application.LoadLevel("LevelSelectB");
	    }
	    
	     else if(currLevel.Contains("c"))
	    {
	    	Application.LoadLevel("LevelSelectC");
	    }
	    
	     else if(currLevel.Contains("d"))
	    {
	    	Application.LoadLevel("LevelSelectD");
	    }
	    
	    else if(currLevel.Contains("f"))
	    {
	    	Application.LoadLevel("LevelSelectF");
	    }
	    
	    else
	    {
	    	// Reached only by a name that contains none of FREE, practice, a, b, c, d or f.
	    	Application.LoadLevel("LevelSelectE");
	    }

	}
    
    public virtual IEnumerator callRetry(){
    	isLoading = true;
    	// The hit counter is cleared before the current scene reloads by name, so the retried hole
    	// starts from zero.
    	game.noOfHits = 0;
		yield return null;
		Application.LoadLevel(Application.loadedLevelName);

	}
    
    /// <summary>
    /// Same one-frame loading pattern as callMenu, but for any scene name the caller passes.
    /// </summary>
    public virtual IEnumerator callLevel(string levelToLoad){
		isLoading = true;
		yield return null;
		Application.LoadLevel(levelToLoad);
	
	}
    
    //THIS IS FUNCTION THAT DRAWS GUI
    void OnGUI()
	{
	
	   
        
        // The metal skin applies only to the slider; the second skin is set after it for the box
        // and label.
        GUI.skin = myGUISkinMetal;
        // While loading, or once showScroll is false, the slider keeps its value but has no drawn
        // styles, so it is invisible; the 320-wide layout is shorter and further right.
        if(isLoading || showScroll == false){
        // The top value is 6000 and the bottom is 1, so dragging upward raises the turn rate.
        vSliderValue = GUI.VerticalSlider (new Rect (Screen.width - 60, 125,20,400), vSliderValue, 6000.0F, 1.0F, GUIStyle.none, GUIStyle.none);
        
		}
		
		else if (Screen.width == 320)
		{
		    vSliderValue = GUI.VerticalSlider (new Rect (Screen.width - 40, 85,40,275), vSliderValue, 6000.0F, 1.0F);
		}
		
		else
		{
		    vSliderValue = GUI.VerticalSlider (new Rect (Screen.width - 60, 125,40,400), vSliderValue, 6000.0F, 1.0F);
		
		}
		
		
        // The value is a floored percentage of the 6000 maximum: 2700 gives 45, and the minimum of
        // 1 gives 0.
        string scrollPercent = Mathf.FloorToInt(vSliderValue/6000.0F * 100).ToString();
        
        GUI.skin = myGUISkin2;
        
        if(Screen.width == 320)
        {
            // The box and the label share one rect, so the percentage is drawn over the box that
            // carries the title.
            GUI.Box(new Rect (Screen.width - 85, 0,85,75), "Sensitivity" );
        	GUI.Label(new Rect (Screen.width - 85, 0,85,75),scrollPercent + "%" );
    
        }
        
        else
        {
            GUI.Box(new Rect (Screen.width - 125, 0,125,75), "Aim Sensitivity" );
        	GUI.Label(new Rect (Screen.width - 125, 0,125,75),scrollPercent + "%" );

        }

        
        // Both loading textures are reset to z = 0 on every GUI pass; adjustButtons, called next,
        // raises them to 10 and 11 only while isLoading is true, so this order must stay.
        int hideZ = 0;
        Vector3 loadingBGPos = loadingBG.transform.position;
        loadingBGPos.z = hideZ;
        loadingBG.transform.position = loadingBGPos;
        
        int zLayer = 0;
        Vector3 loadingScreenPos = loadingScreen.transform.position;
        loadingScreenPos.z = zLayer;
        loadingScreen.transform.position = loadingScreenPos;
	    
	    adjustButtons();
	}
	
	/// <summary>
	/// Called from OnGUI, so it runs on every GUI event; it switches the loading overlay on or off
	/// and re-fits it to the current screen.
	/// </summary>
	public virtual void adjustButtons(){
        
        // When not loading, only the two loading textures are hidden; the hit and arrow button
        // textures are not re-enabled here.
        if(isLoading == false)
        {
       		loadingScreen.guiTexture.enabled = false;
       		loadingBG.guiTexture.enabled = false;
        	 
        }
        
        else
        {
        	 loadingScreen.guiTexture.enabled = true;
        	 loadingBG.guiTexture.enabled = true;
        	 
        	// The background goes to z 10 and the popup to z 11, which keeps the popup in front of
        	// the background.
        	int zLoad = 10;
            Vector3 loadingBGPos = loadingBG.transform.position;
            loadingBGPos.z = zLoad;
            loadingBG.transform.position = loadingBGPos;
        
        
            int zLayer = 11;
            Vector3 loadingScreenPos = loadingScreen.transform.position;
            loadingScreenPos.z = zLayer;
            loadingScreen.transform.position = loadingScreenPos;
           
           
        	//HITBUTTON
			 GameObject.Find("hitButton").guiTexture.enabled = false;
        
            //BUTTONS
			GameObject.FindWithTag("leftButton").guiTexture.enabled = false;
			GameObject.FindWithTag("rightButton").guiTexture.enabled = false;
        
        }
        
        
		//adjust loading screens
        int screenWidth = Screen.width;
        // The background inset is sized to the full screen in pixels and anchored at viewport (0,
        // 0), so it covers the display at any resolution.
        Rect widthInset = loadingBG.guiTexture.pixelInset;
        widthInset.width = screenWidth;
        loadingBG.guiTexture.pixelInset = widthInset;
        
        int screenHeight = Screen.height;
        Rect heightInset = loadingBG.guiTexture.pixelInset;
        heightInset.height = screenHeight;
        loadingBG.guiTexture.pixelInset = heightInset;
        
        int loadingBGZIndex = 0; 
        Vector3 loadingBGIndex = loadingBG.transform.position;
        loadingBGIndex.x = loadingBGZIndex;
        loadingBG.transform.position = loadingBGIndex;
        
        int loadingBGZIndex2 = 0; 
        Vector3 loadingBGIndex2 = loadingBG.transform.position;
        loadingBGIndex2.y = loadingBGZIndex2;
        loadingBG.transform.position = loadingBGIndex2;
        
        float popupX;
		float popupY;
		
		// Only screens 320 pixels wide use x 0.06; 480 and every other width share 0.28, and y is
		// 0.5 in all cases.
		if(Screen.width == 320)
		{
        	popupX = 0.06f;
        	popupY = 0.5f;
		}
        
        else if(Screen.width == 480)
        {
            popupX = 0.28f;
        	popupY = 0.5f;
        }
        
        else
        {
            popupX = 0.28f;
        	popupY = 0.5f;
        }
        
       //adjust loading screen position to the fixed values
        Vector3 loadingScreenX = loadingScreen.transform.position;
        // These are viewport fractions, so the popup's anchor sits at mid-height of the screen.
        loadingScreenX.x = popupX;
        loadingScreen.transform.position = loadingScreenX;
        
        Vector3 loadingScreenY = loadingScreen.transform.position;
        loadingScreenY.y = popupY;
        loadingScreen.transform.position = loadingScreenY;
	}
	
	
}
