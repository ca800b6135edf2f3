/*
 * Runs a three-page course-select menu. It stretches the backgrounds to the screen and scales the
 * course buttons, then each frame turns a mouse release over a button into a scene load. Which
 * scene loads depends on the current page scene, the "expansion1" PlayerPrefs flag and debug;
 * locked picks go to "Upgrade". Loads go through callMenu, which sets isLoading, so the
 * adjustButtons call at the end of the same Update shows the loading overlay before the scene
 * changes. adjustButtons finds the overlay objects by tag again and places them every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Course_Select : MonoBehaviour
{
    /// <summary>
    /// Needs at least two entries, because layoutAdjuster stretches elements 0 and 1 to the full
    /// screen.
    /// </summary>
    public GUITexture[] levelBG;
    /// <summary>
    /// Index matters: layoutAdjuster sizes entries 0 to 2 as large course buttons and 3 and 4 as
    /// smaller page buttons, and it moves only entry 4 horizontally.
    /// </summary>
    public GUITexture[] levels;
    /// <summary>
    /// Scene names are paired by index with levels, so this needs at least as many entries as
    /// levels. Update compares them against fixed scene names to choose what to load.
    /// </summary>
    public string[] allLevelNames;
    public Texture[] levelsTexture;
    public Texture starCompleted;
    public Texture starNotCompleted;
    /// <summary>
    /// Set to prefabs for Awake to clone; adjustButtons then overwrites both fields with the
    /// objects found by tag.
    /// </summary>
    public GameObject loadingScreen;
    public GameObject loadingBG;

    /// <summary>
    /// adjustButtons reads this to show or hide the loading overlay; only callMenu sets it to true.
    /// </summary>
    public bool isLoading = false;
    public bool debug = false;

    /// <summary>
    /// Order matters: the overlay clones must exist before adjustButtons looks them up by tag.
    /// </summary>
    public virtual void Awake()
    {
        Instantiate(loadingScreen, transform.position, transform.rotation);
        Instantiate(loadingBG, transform.position, transform.rotation);
        layoutAdjuster();
        adjustButtons();
    }

    public virtual IEnumerator callMenu(string LevelName)
    {
        isLoading = true;
        // Waiting one frame lets the adjustButtons call later in this Update enable the overlay,
        // so it is drawn for a frame before LoadLevel swaps the scene.
        yield return null;
        Application.LoadLevel(LevelName);
    }

    public virtual void Update()
    {

        // With debug set, paid courses open without the expansion.

        int upgradeValue = PlayerPrefs.GetInt ("expansion1");
        // upgradeValue is 1 only once the expansion has been recorded. PlayerPrefs.GetInt gives 0
        // for a missing key, so a fresh install treats paid courses as locked.
        for(int i = 0; i < levels.Length; i++)
        {
            if (levels[i].HitTest(Input.mousePosition))
            {
                // GetMouseButtonUp is true only in the frame the left button is released, so one
                // click over a button makes one pass through the branches below.
                if (Input.GetMouseButtonUp(0))
                {
                    string curLevel = Application.loadedLevelName;
                    // Each page scene has its own set of targets; a click in any other scene only
                    // logs.
                    if (curLevel == "LevelSelectCourse123")
                    {
                        Debug.Log("COURSE SELECT IS: " + Application.loadedLevelName);
                        // Practice is checked before the unlock test, so it opens whether or not
                        // the expansion is present.
                        if (allLevelNames[i] == "LevelSelectPractice")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        } else if (upgradeValue == 1 || debug) {
                        // When unlocked, FREE and A load; any other name falls through to the page
                        // checks below and otherwise does nothing.
                        if (allLevelNames[i] == "LevelSelectFREE")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        } else if (allLevelNames[i] == "LevelSelectA")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        }

                        } else if (allLevelNames[i] != "Main_Menu" && allLevelNames[i] != "LevelSelectCourse456") {
                        // While locked, every button other than practice and the page buttons starts
                        // the upgrade screen here.
                        StartCoroutine(callMenu("Upgrade"));
                        }

                        // Page navigation runs whether or not the expansion is unlocked, which is
                        // why these names are left out of the Upgrade branch above.
                        if (allLevelNames[i] == "Main_Menu")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        } else if (allLevelNames[i] == "LevelSelectCourse456")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        }

                    }
                        else if (curLevel == "LevelSelectCourse456")
                    {
                        Debug.Log("COURSE SELECT IS: " + Application.loadedLevelName);
                        // Example: with expansion1 at 0 and debug off, clicking LevelSelectC here
                        // opens Upgrade, while LevelSelectCourse123 still opens that page.
                        if (upgradeValue == 1 || debug) {
                        if (allLevelNames[i] == "LevelSelectB")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        } else if (allLevelNames[i] == "LevelSelectC")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        } else if (allLevelNames[i] == "LevelSelectD")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        }

                        } else if (allLevelNames[i] != "LevelSelectCourse123" && allLevelNames[i] != "LevelSelectCourse789") {
                        StartCoroutine(callMenu("Upgrade"));
                        }

                        if (allLevelNames[i] == "LevelSelectCourse123")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        } else if (allLevelNames[i] == "LevelSelectCourse789")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        }
                    }
                        else if (curLevel == "LevelSelectCourse789")
                        {
                        Debug.Log("COURSE SELECT IS: " + Application.loadedLevelName);
                        // On the last page, only LevelSelectCourse456 is exempt from the lock;
                        // every other button opens Upgrade while locked.
                        if (upgradeValue == 1 || debug) {
                        if (allLevelNames[i] == "LevelSelectE")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        } else if (allLevelNames[i] == "LevelSelectF")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        }

                        } else if (allLevelNames[i] != "LevelSelectCourse456") {
                        StartCoroutine(callMenu("Upgrade"));
                        }

                        if (allLevelNames[i] == "LevelSelectCourse456")
                        {
                        StartCoroutine(callMenu(allLevelNames[i]));
                        }

                }
                    else
                    {
                        // Reached when a button is clicked in a scene that is none of the three
                        // page scenes.
                        Debug.Log("nothing");
                    }
            }}
        }

        // Runs every frame so the overlay's visibility follows isLoading and its size tracks the
        // screen.
        adjustButtons();
    }

    /// <summary>
    /// Sets sizes once from Awake. Buttons past index 4 are left untouched.
    /// </summary>
    public virtual void layoutAdjuster()
    {
            //width and height for level select
            float xWidth2;
            float xHeight2;

            float xWidth3;
            float xHeight3;
            //width and position for back

            float xPosition;


            //Glue the rect together
            Rect levelRectangle0 = levelBG[0].guiTexture.pixelInset;
            // Rect is a struct, so each change is made on a copy of pixelInset, and the copy must
            // be assigned back for it to take effect.
            int screenWidth0 = Screen.width;
            levelRectangle0.width = screenWidth0;
            levelBG[0].guiTexture.pixelInset = levelRectangle0;

            int screenHeight0 =  Screen.height;
            Rect levelRectangle1 = levelBG[0].guiTexture.pixelInset;
            levelRectangle1.height = screenHeight0;
            levelBG[0].guiTexture.pixelInset = levelRectangle1;

            int screenWidth1 = Screen.width;
            Rect levelRectangle2 = levelBG[1].guiTexture.pixelInset;
            levelRectangle2.width = screenWidth1;
            levelBG[1].guiTexture.pixelInset = levelRectangle2;

            int screenHeight1 = Screen.height;
            Rect levelRectangle3 = levelBG[1].guiTexture.pixelInset;
            levelRectangle3.height = screenHeight1;
            levelBG[1].guiTexture.pixelInset = levelRectangle3;

            // Only exact widths match. A 320-wide screen gets the small 129x51 page buttons and
            // every other width gets 179x71. The 480, 600 and default cases differ only in the x
            // given to button 4, which is a viewport fraction.
            switch(Screen.width)
            {

            case 320:
                xWidth2 = 129;
                xHeight2 = 51;

                xWidth3 = 129;
                xHeight3 = 51;

                xPosition = 0.5f;
                break;

            case 480:
                xWidth2 = 179;
                xHeight2 = 71;

                xWidth3 = 179;
                xHeight3 = 71;

                xPosition = 0.52f;
                break;

            case 600:
                xWidth2 = 179;
                xHeight2 = 71;

                xWidth3 = 179;
                xHeight3 = 71;

                xPosition = 0.58f;
                break;

            default:
                xWidth2 = 179;
                xHeight2 = 71;

                xWidth3 = 179;
                xHeight3 = 71;

                xPosition = 0.63f;
                break;
            }


            //Varia everything based on screensize
            for (int i = 0; i < levels.Length; i++)
            {
                if (i >= 0 && i <= 2)
                {
                // Scales with the screen: at 480x320 the large buttons become about 390 by 67
                // pixels.
                float buttonWidth = Screen.width / 1.23f;
                            Rect levelRectangle4 = levels[i].guiTexture.pixelInset;
                            levelRectangle4.width = buttonWidth;
                            levels[i].guiTexture.pixelInset = levelRectangle4;

                            float buttonHeight = Screen.height / 4.76f;
                            Rect levelRectangle5 = levels[i].guiTexture.pixelInset;
                            levelRectangle5.height = buttonHeight;
                            levels[i].guiTexture.pixelInset = levelRectangle5;
                }


                    if (i == 3)
                    {
                            Rect levelRectangle6 = levels[i].guiTexture.pixelInset;
                            levelRectangle6.width = xWidth2;
                            levels[i].guiTexture.pixelInset = levelRectangle6;

                            Rect levelRectangle7 = levels[i].guiTexture.pixelInset;
                            levelRectangle7.height = xHeight2;
                            levels[i].guiTexture.pixelInset = levelRectangle7;

                    }

                    if (i == 4)
                    {
                            Rect levelRectangle8 = levels[i].guiTexture.pixelInset;
                            levelRectangle8.width = xWidth3;
                            levels[i].guiTexture.pixelInset = levelRectangle8;

                            Rect levelRectangle9 = levels[i].guiTexture.pixelInset;
                            levelRectangle9.height = xHeight3;
                            levels[i].guiTexture.pixelInset = levelRectangle9;


                            // Only button 4 is moved; its x comes from the width switch, while y
                            // and z keep their scene values.
                            Vector3 levelPosition0 = levels[i].transform.position;
                            levelPosition0.x = xPosition;
                            levels[i].transform.position = levelPosition0;
                    }

            }



    }

    public virtual void adjustButtons()
    {
         //Loading screen
        //Image is static
        loadingBG = GameObject.FindWithTag("loadingBG");
        // The fields now refer to the objects FindWithTag returns rather than the prefabs used in
        // Awake.
        loadingScreen = GameObject.FindWithTag("loadingPopUp");

        if (isLoading == false)
        {
            loadingScreen.guiTexture.enabled = false;
            loadingBG.guiTexture.enabled = false;
        } else {
            loadingScreen.guiTexture.enabled = true;
            loadingBG.guiTexture.enabled = true;
        }

        float popupX;
        float popupY;

        int screenWidth = Screen.width;
        Rect loadingBGRectangle0 = loadingBG.guiTexture.pixelInset;
        loadingBGRectangle0.width = screenWidth;
        loadingBG.guiTexture.pixelInset = loadingBGRectangle0;

        int screenHeight = Screen.height;
        Rect loadingBGRectangle1 = loadingBG.guiTexture.pixelInset;
        loadingBGRectangle1.height = screenHeight;
        loadingBG.guiTexture.pixelInset = loadingBGRectangle1;

        // X Position of BG
        int xWPositionBG = 0;
        Vector3 position = loadingBG.transform.position;
        position.x = xWPositionBG;
        loadingBG.transform.position = position;

        // Y Position of BG
        int xHPositionBG = 0;
        Vector3 positionHI = loadingBG.transform.position;
        positionHI.y = xHPositionBG;
        loadingBG.transform.position = positionHI;

        // For GUITextures, z sets the drawing order, so the popup at 11 is drawn over the
        // background at 10.
        int zOfBG = 10;
        Vector3 positionZBG = loadingBG.transform.position;
        positionZBG.z = zOfBG;
        loadingBG.transform.position = positionZBG;

        int zOfLoadingScreen = 11;
        Vector3 positionZLoadingScreen = loadingScreen.transform.position;
        positionZLoadingScreen.z = zOfLoadingScreen;
        loadingScreen.transform.position = positionZLoadingScreen;




        // Only a 320-wide screen moves the popup left, to 0.06; every other width uses 0.28, and y
        // is 0.5 in every case.
        switch(Screen.width)
        {

        case 320:
            popupX = 0.06f;
            popupY = 0.5f;
            break;

        case 480:
            popupX = 0.28f;
            popupY = 0.5f;
            break;

        default:
            popupX = 0.28f;
            popupY = 0.5f;
            break;

        }

        // Loading Screen
        Vector3 popupPosition = loadingScreen.transform.position;
        popupPosition.x = popupX;
        loadingScreen.transform.position = popupPosition;

        Vector3 popupPositionHI = loadingScreen.transform.position;
        popupPositionHI.y = popupY;
        loadingScreen.transform.position = popupPositionHI;

    }
}
