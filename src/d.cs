/*
 * Drives a level-select screen made of legacy GUITexture elements, where each level button's
 * texture tells whether it is locked. Awake reads PlayerPrefs to unlock buttons, fill in star
 * ratings and pick the course title art. OnGUI then lays out the backgrounds, title, buttons and
 * stars on every GUI event, using hard-coded sizes chosen by exact screen width. Update turns a
 * mouse release over an unlocked button into a load of that level through the callMenu coroutine.
 * The isLoading flag is shared state: callMenu sets it, and adjustButtons, called from OnGUI,
 * reads it to show or hide the loading overlay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Expects its arrays to be filled in the inspector with matching lengths: levels, allLevelNames
/// and levelsTexture are indexed in parallel, and OnGUI assumes at least ten level buttons and two
/// background entries.
/// </summary>
[Serializable]
public class d : MonoBehaviour
{
	/// <summary>
	/// Index 0 is stretched to the full screen and index 1 to the full width minus 25 pixels of
	/// height, each time OnGUI runs.
	/// </summary>
	public GUITexture[] levelBG;

	/// <summary>
	/// Level buttons; slots 0 to 8 form a three-by-three grid and slot 9 is sized and placed on its
	/// own below it.
	/// </summary>
	public GUITexture[] levels;

	/// <summary>
	/// Course title art; Awake picks an entry by matching the first name in allLevelNames against a
	/// fixed list of eight names.
	/// </summary>
	public Texture[] levelTitle;

	/// <summary>
	/// PlayerPrefs keys per level, also used directly as scene names when loading; index i belongs
	/// to levels[i].
	/// </summary>
	public string[] allLevelNames;

	/// <summary>
	/// Unlocked art for each button; Awake copies entry i+1 onto levels[i+1] once level i is
	/// cleared.
	/// </summary>
	public Texture[] levelsTexture;

	public Texture starCompleted;

	public Texture starNotCompleted;

	/// <summary>
	/// Starts as a prefab reference; Awake spawns it and then replaces this field with the scene
	/// instance found by the "courseTitle" tag.
	/// </summary>
	public GameObject courseTitle;

	/// <summary>
	/// Three star images per level, level1Stars through level9Stars matching level indices 0
	/// through 8; applyStars fills them from the left.
	/// </summary>
	public GUITexture[] level1Stars;

	public GUITexture[] level2Stars;

	public GUITexture[] level3Stars;

	public GUITexture[] level4Stars;

	public GUITexture[] level5Stars;

	public GUITexture[] level6Stars;

	public GUITexture[] level7Stars;

	public GUITexture[] level8Stars;

	public GUITexture[] level9Stars;

	/// <summary>
	/// Like loadingBG, starts as a prefab and is later replaced by the spawned instance tagged
	/// "loadingPopUp" each time adjustButtons runs.
	/// </summary>
	public GameObject loadingScreen;

	public GameObject loadingBG;

	/// <summary>
	/// Set only by callMenu; adjustButtons reads it to enable or hide the loading overlay.
	/// </summary>
	public bool isLoading;

	/// <summary>
	/// Runs once before the screen draws, so unlock state and stars reflect saved progress from the
	/// first frame.
	/// </summary>
	public void Awake()
	{
		// All three prefabs are spawned at this object's transform; they are found again later
		// only by tag, so each prefab must carry the tag that adjustButtons and OnGUI search for.
		UnityEngine.Object.Instantiate(this.loadingScreen, this.transform.position, this.transform.rotation);
		UnityEngine.Object.Instantiate(this.loadingBG, this.transform.position, this.transform.rotation);
		UnityEngine.Object.Instantiate(this.courseTitle, this.transform.position, this.transform.rotation);
		// A level counts as cleared only when its saved string is exactly "Cleared"; a missing key
		// reads as "Notcleared" and leaves that level's button and stars untouched.
		for (int i = 0; i < this.allLevelNames.Length; i++)
		{
			if (PlayerPrefs.GetString(this.allLevelNames[i], "Notcleared").Equals("Cleared"))
			{
				// Clearing index 8 unlocks nothing, so button 9 keeps whatever texture it was
				// given in the editor. Example: clearing index 2 sets levels[3] to
				// levelsTexture[3].
				if (i != 8)
				{
					this.levels[i + 1].texture = this.levelsTexture[i + 1];
				}
				// Stars are filled only for cleared levels; applyStars does nothing for an index
				// with no star array.
				this.applyStars(i);
			}
		}
		// Swaps the prefab reference for the live instance spawned above, so the title texture is
		// set on the object that is actually drawn.
		this.courseTitle = GameObject.FindWithTag("courseTitle");
		string firstLevelName = this.allLevelNames[0];
		// If the first level name matches none of these eight, the title keeps the texture from
		// its prefab.
		if (firstLevelName == "Hole1practice")
		{
			this.courseTitle.guiTexture.texture = this.levelTitle[0];
		}
		else if (firstLevelName == "Hole1FREE")
		{
			this.courseTitle.guiTexture.texture = this.levelTitle[1];
		}
		else if (firstLevelName == "Hole1a")
		{
			this.courseTitle.guiTexture.texture = this.levelTitle[2];
		}
		else if (firstLevelName == "Hole1b")
		{
			this.courseTitle.guiTexture.texture = this.levelTitle[3];
		}
		else if (firstLevelName == "Hole1c")
		{
			this.courseTitle.guiTexture.texture = this.levelTitle[4];
		}
		else if (firstLevelName == "Hole1d")
		{
			this.courseTitle.guiTexture.texture = this.levelTitle[5];
		}
		else if (firstLevelName == "Hole1e")
		{
			this.courseTitle.guiTexture.texture = this.levelTitle[6];
		}
		else if (firstLevelName == "Hole1f")
		{
			this.courseTitle.guiTexture.texture = this.levelTitle[7];
		}
	}

	/// <summary>
	/// Started from Update with a name from allLevelNames, which must match a scene in the build.
	/// </summary>
	public virtual IEnumerator callMenu(string LevelName)
	{
		this.isLoading = true;
		// Waits one frame after raising isLoading, so OnGUI can run adjustButtons and show the
		// loading overlay before the blocking LoadLevel call.
		yield return null;
		Application.LoadLevel(LevelName);
	}

	/// <summary>
	/// Polls for a left-button release instead of using GUI events, and hit-tests every button
	/// against the raw mouse position.
	/// </summary>
	public void Update()
	{
		if (Input.GetMouseButtonUp(0))
		{
			for (int i = 0; i < this.levels.Length; i++)
			{
				// Locking is expressed only by texture name: a button still showing the texture
				// named "lockedLevel" ignores clicks, and swapping its texture in Awake is what
				// makes it clickable.
				if (this.levels[i].HitTest(Input.mousePosition) && !this.levels[i].texture.name.Equals("lockedLevel"))
				{
					string levelToLoad = this.allLevelNames[i];
					this.StartCoroutine(this.callMenu(levelToLoad));
				}
			}
		}
	}

	/// <summary>
	/// Runs on every GUI event, so all sizes and positions below are applied again each time rather
	/// than once.
	/// </summary>
	public void OnGUI()
	{
		this.adjustButtons();
		// Looked up again on each call, so the title still gets laid out if the stored reference
		// has been replaced.
		this.courseTitle = GameObject.FindWithTag("courseTitle");
		float starHeight;
		float topStarsY;
		float middleStarsY;
		float lastLevelWidth;
		float lastLevelHeight;
		float lastLevelX;
		float lastLevelY;
		float titleWidth;
		float titleHeight;
		float titleX;
		float titleY;
		float buttonWidth;
		float buttonHeight;
		float topRowY;
		float middleRowY;
		float leftColumnX;
		float centerColumnX;
		float rightColumnX;
		float starWidth;
		// Rect and Vector3 are structs, so each property is copied out, changed and written back;
		// changing the copy alone would have no effect on the element.
		Rect pixelInset = this.levelBG[0].guiTexture.pixelInset;
		pixelInset.width = Screen.width;
		this.levelBG[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.levelBG[0].guiTexture.pixelInset;
		pixelInset.height = Screen.height;
		this.levelBG[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.levelBG[1].guiTexture.pixelInset;
		pixelInset.width = Screen.width;
		this.levelBG[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.levelBG[1].guiTexture.pixelInset;
		pixelInset.height = Screen.height - 25;
		this.levelBG[1].guiTexture.pixelInset = pixelInset;
		// Layout is picked by exact width: 480, 320 and 600 have their own values and any other
		// width uses the last set. Sizes are in pixels while positions are fractions of the
		// screen; for example a title x of 0.134 on a 480-wide screen puts its anchor about 64
		// pixels from the left.
		int screenWidth = Screen.width;
		if (screenWidth == 480)
		{
			titleWidth = 350;
			titleHeight = 101;
			titleX = 0.134f;
			titleY = 0.76f;
			buttonWidth = 85;
			buttonHeight = 90;
			topRowY = 0.63f;
			middleRowY = 0.45f;
			leftColumnX = 0.135f;
			centerColumnX = 0.421f;
			rightColumnX = 0.7f;
			starWidth = 24;
			starHeight = 21;
			topStarsY = 0.59f;
			middleStarsY = 0.41f;
			lastLevelWidth = 179;
			lastLevelHeight = 71;
			lastLevelX = 0.32f;
			lastLevelY = 0.1f;
		}
		else if (screenWidth == 320)
		{
			titleWidth = 350;
			titleHeight = 101;
			titleX = -0.04f;
			titleY = 0.76f;
			buttonWidth = 65;
			buttonHeight = 70;
			topRowY = 0.63f;
			middleRowY = 0.45f;
			leftColumnX = 0.135f;
			centerColumnX = 0.421f;
			rightColumnX = 0.7f;
			starWidth = 24;
			starHeight = 21;
			topStarsY = 0.59f;
			middleStarsY = 0.41f;
			lastLevelWidth = 179;
			lastLevelHeight = 71;
			lastLevelX = 0.26f;
			lastLevelY = 0.08f;
		}
		else if (screenWidth == 600)
		{
			titleWidth = 350;
			titleHeight = 101;
			titleX = 0.2f;
			titleY = 0.76f;
			buttonWidth = 85;
			buttonHeight = 90;
			topRowY = 0.63f;
			middleRowY = 0.45f;
			leftColumnX = 0.145f;
			centerColumnX = 0.43f;
			rightColumnX = 0.71f;
			starWidth = 24;
			starHeight = 21;
			topStarsY = 0.59f;
			middleStarsY = 0.41f;
			lastLevelWidth = 179;
			lastLevelHeight = 71;
			lastLevelX = 0.35f;
			lastLevelY = 0.1f;
		}
		else
		{
			titleWidth = 350;
			titleHeight = 101;
			titleX = 0.25f;
			titleY = 0.76f;
			buttonWidth = 100;
			buttonHeight = 90;
			topRowY = 0.63f;
			middleRowY = 0.45f;
			leftColumnX = 0.145f;
			centerColumnX = 0.43f;
			rightColumnX = 0.71f;
			starWidth = 24;
			starHeight = 21;
			topStarsY = 0.59f;
			middleStarsY = 0.41f;
			lastLevelWidth = 179;
			lastLevelHeight = 71;
			lastLevelX = 0.35f;
			lastLevelY = 0.1f;
		}
		// Button 9 uses its own size and position and is skipped by the grid sizing in the loop
		// below.
		pixelInset = this.levels[9].pixelInset;
		pixelInset.width = lastLevelWidth;
		this.levels[9].pixelInset = pixelInset;
		pixelInset = this.levels[9].pixelInset;
		pixelInset.height = lastLevelHeight;
		this.levels[9].pixelInset = pixelInset;
		Vector3 position = this.levels[9].transform.position;
		position.x = lastLevelX;
		this.levels[9].transform.position = position;
		position = this.levels[9].transform.position;
		position.y = lastLevelY;
		this.levels[9].transform.position = position;
		pixelInset = this.courseTitle.guiTexture.pixelInset;
		pixelInset.width = titleWidth;
		this.courseTitle.guiTexture.pixelInset = pixelInset;
		pixelInset = this.courseTitle.guiTexture.pixelInset;
		pixelInset.height = titleHeight;
		this.courseTitle.guiTexture.pixelInset = pixelInset;
		position = this.courseTitle.transform.position;
		position.x = titleX;
		this.courseTitle.transform.position = position;
		position = this.courseTitle.transform.position;
		position.y = titleY;
		this.courseTitle.transform.position = position;
		// The title is placed at depth 4, below the loading backdrop at 10 and the popup at 11, so
		// the overlay draws over it when shown.
		position = this.courseTitle.transform.position;
		position.z = 4f;
		this.courseTitle.transform.position = position;
		int index;
		// Lays out the grid by index: 0 to 2 go to the top row and 3 to 5 to the middle row. For 6
		// to 8 only x is set, so their height stays at whatever the editor gave them. Example:
		// index 4 goes to the middle row and the center column.
		for (index = 0; index < this.levels.Length; index++)
		{
			if (index != 9)
			{
				pixelInset = this.levels[index].guiTexture.pixelInset;
				pixelInset.width = buttonWidth;
				this.levels[index].guiTexture.pixelInset = pixelInset;
				pixelInset = this.levels[index].guiTexture.pixelInset;
				pixelInset.height = buttonHeight;
				this.levels[index].guiTexture.pixelInset = pixelInset;
			}
			// The lower bound always holds here, so this check picks out exactly the first three
			// buttons.
			if (index >= 0 && index <= 2)
			{
				position = this.levels[index].transform.position;
				position.y = topRowY;
				this.levels[index].transform.position = position;
			}
			if (index > 2 && index <= 5)
			{
				position = this.levels[index].transform.position;
				position.y = middleRowY;
				this.levels[index].transform.position = position;
			}
			// Column follows index modulo 3: 0, 3 and 6 go left, 1, 4 and 7 to the center, 2, 5
			// and 8 to the right. Index 9 matches no case here and keeps the x set for it above.
			switch (index)
			{
			case 0:
			case 3:
			case 6:
			{
				position = this.levels[index].transform.position;
				position.x = leftColumnX;
				this.levels[index].transform.position = position;
				break;
			}
			default:
			{
				switch (index)
				{
				case 1:
				case 4:
				case 7:
				{
					position = this.levels[index].transform.position;
					position.x = centerColumnX;
					this.levels[index].transform.position = position;
					break;
				}
				case 2:
				case 5:
				case 8:
				{
					position = this.levels[index].transform.position;
					position.x = rightColumnX;
					this.levels[index].transform.position = position;
					break;
				}
				}
				break;
			}
			}
		}
		// Star x positions are never set in this method; only their size and, for the first six
		// levels, their row height come from the layout values chosen above.
		pixelInset = this.level1Stars[0].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level1Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level1Stars[0].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level1Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level1Stars[1].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level1Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level1Stars[1].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level1Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level1Stars[2].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level1Stars[2].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level1Stars[2].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level1Stars[2].guiTexture.pixelInset = pixelInset;
		position = this.level1Stars[0].transform.position;
		position.y = topStarsY;
		this.level1Stars[0].transform.position = position;
		position = this.level1Stars[1].transform.position;
		position.y = topStarsY;
		this.level1Stars[1].transform.position = position;
		position = this.level1Stars[2].transform.position;
		position.y = topStarsY;
		this.level1Stars[2].transform.position = position;
		pixelInset = this.level2Stars[0].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level2Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level2Stars[0].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level2Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level2Stars[1].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level2Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level2Stars[1].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level2Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level2Stars[2].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level2Stars[2].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level2Stars[2].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level2Stars[2].guiTexture.pixelInset = pixelInset;
		position = this.level2Stars[0].transform.position;
		position.y = topStarsY;
		this.level2Stars[0].transform.position = position;
		position = this.level2Stars[1].transform.position;
		position.y = topStarsY;
		this.level2Stars[1].transform.position = position;
		position = this.level2Stars[2].transform.position;
		position.y = topStarsY;
		this.level2Stars[2].transform.position = position;
		pixelInset = this.level3Stars[0].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level3Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level3Stars[0].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level3Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level3Stars[1].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level3Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level3Stars[1].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level3Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level3Stars[2].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level3Stars[2].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level3Stars[2].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level3Stars[2].guiTexture.pixelInset = pixelInset;
		position = this.level3Stars[0].transform.position;
		position.y = topStarsY;
		this.level3Stars[0].transform.position = position;
		position = this.level3Stars[1].transform.position;
		position.y = topStarsY;
		this.level3Stars[1].transform.position = position;
		position = this.level3Stars[2].transform.position;
		position.y = topStarsY;
		this.level3Stars[2].transform.position = position;
		pixelInset = this.level4Stars[0].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level4Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level4Stars[0].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level4Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level4Stars[1].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level4Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level4Stars[1].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level4Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level4Stars[2].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level4Stars[2].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level4Stars[2].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level4Stars[2].guiTexture.pixelInset = pixelInset;
		// Stars for levels 4 to 6 sit on the middle row, matching buttons 3 to 5.
		position = this.level4Stars[0].transform.position;
		position.y = middleStarsY;
		this.level4Stars[0].transform.position = position;
		position = this.level4Stars[1].transform.position;
		position.y = middleStarsY;
		this.level4Stars[1].transform.position = position;
		position = this.level4Stars[2].transform.position;
		position.y = middleStarsY;
		this.level4Stars[2].transform.position = position;
		pixelInset = this.level5Stars[0].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level5Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level5Stars[0].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level5Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level5Stars[1].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level5Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level5Stars[1].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level5Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level5Stars[2].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level5Stars[2].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level5Stars[2].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level5Stars[2].guiTexture.pixelInset = pixelInset;
		position = this.level5Stars[0].transform.position;
		position.y = middleStarsY;
		this.level5Stars[0].transform.position = position;
		position = this.level5Stars[1].transform.position;
		position.y = middleStarsY;
		this.level5Stars[1].transform.position = position;
		position = this.level5Stars[2].transform.position;
		position.y = middleStarsY;
		this.level5Stars[2].transform.position = position;
		pixelInset = this.level6Stars[0].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level6Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level6Stars[0].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level6Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level6Stars[1].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level6Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level6Stars[1].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level6Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level6Stars[2].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level6Stars[2].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level6Stars[2].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level6Stars[2].guiTexture.pixelInset = pixelInset;
		position = this.level6Stars[0].transform.position;
		position.y = middleStarsY;
		this.level6Stars[0].transform.position = position;
		position = this.level6Stars[1].transform.position;
		position.y = middleStarsY;
		this.level6Stars[1].transform.position = position;
		position = this.level6Stars[2].transform.position;
		position.y = middleStarsY;
		this.level6Stars[2].transform.position = position;
		pixelInset = this.level7Stars[0].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level7Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level7Stars[0].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level7Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level7Stars[1].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level7Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level7Stars[1].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level7Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level7Stars[2].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level7Stars[2].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level7Stars[2].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level7Stars[2].guiTexture.pixelInset = pixelInset;
		// Stars for levels 7 to 9 are only resized, mirroring how buttons 6 to 8 keep their editor
		// height.
		pixelInset = this.level8Stars[0].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level8Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level8Stars[0].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level8Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level8Stars[1].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level8Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level8Stars[1].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level8Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level8Stars[2].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level8Stars[2].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level8Stars[2].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level8Stars[2].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level9Stars[0].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level9Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level9Stars[0].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level9Stars[0].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level9Stars[1].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level9Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level9Stars[1].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level9Stars[1].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level9Stars[2].guiTexture.pixelInset;
		pixelInset.width = starWidth;
		this.level9Stars[2].guiTexture.pixelInset = pixelInset;
		pixelInset = this.level9Stars[2].guiTexture.pixelInset;
		pixelInset.height = starHeight;
		this.level9Stars[2].guiTexture.pixelInset = pixelInset;
	}

	/// <summary>
	/// Called at the start of OnGUI each time, so the overlay's visibility follows isLoading with
	/// no separate show or hide call.
	/// </summary>
	public virtual void adjustButtons()
	{
		// Refreshes both fields from the scene by tag; this relies on the instances spawned in
		// Awake being present.
		this.loadingBG = GameObject.FindWithTag("loadingBG");
		this.loadingScreen = GameObject.FindWithTag("loadingPopUp");
		// The overlay is hidden while browsing and shown once callMenu raises isLoading.
		if (!this.isLoading)
		{
			this.loadingScreen.guiTexture.enabled = false;
			this.loadingBG.guiTexture.enabled = false;
		}
		else
		{
			this.loadingScreen.guiTexture.enabled = true;
			this.loadingBG.guiTexture.enabled = true;
		}
		// The backdrop covers the whole screen from the bottom-left corner at any resolution.
		Rect pixelInset = this.loadingBG.guiTexture.pixelInset;
		pixelInset.width = Screen.width;
		this.loadingBG.guiTexture.pixelInset = pixelInset;
		pixelInset = this.loadingBG.guiTexture.pixelInset;
		pixelInset.height = Screen.height;
		this.loadingBG.guiTexture.pixelInset = pixelInset;
		Vector3 position = this.loadingBG.transform.position;
		position.x = 0f;
		this.loadingBG.transform.position = position;
		position = this.loadingBG.transform.position;
		position.y = 0f;
		this.loadingBG.transform.position = position;
		// Depth 10 for the backdrop and 11 for the popup puts the popup in front of the backdrop
		// and both in front of the title at depth 4.
		position = this.loadingBG.transform.position;
		position.z = 10f;
		this.loadingBG.transform.position = position;
		position = this.loadingScreen.transform.position;
		position.z = 11f;
		this.loadingScreen.transform.position = position;
		float popupX;
		float popupY;
		// Only a 320-wide screen moves the popup further left; 480 and every other width give the
		// same 0.28 position.
		int screenWidth = Screen.width;
		if (screenWidth == 320)
		{
			popupX = 0.06f;
			popupY = 0.5f;
		}
		else if (screenWidth == 480)
		{
			popupX = 0.28f;
			popupY = 0.5f;
		}
		else
		{
			popupX = 0.28f;
			popupY = 0.5f;
		}
		position = this.loadingScreen.transform.position;
		position.x = popupX;
		this.loadingScreen.transform.position = position;
		position = this.loadingScreen.transform.position;
		position.y = popupY;
		this.loadingScreen.transform.position = position;
	}

	/// <summary>
	/// Rates level i by comparing two saved integers and turns one, two or three of its stars to
	/// starCompleted. It never switches a star back to another texture, so stars it does not touch
	/// keep their editor texture.
	/// </summary>
	public virtual void applyStars(int i)
	{
		// A stored value of 0, or no value at all, means no score is saved, and the level is left
		// with no stars changed.
		int strokes = PlayerPrefs.GetInt(this.allLevelNames[i] + "PAR", 0);
		if (strokes != 0)
		{
			// Three stars if the saved count is below this value, two if equal, one if above.
			// Example: a saved value of 3 against 4 gives three stars, 4 against 4 gives two, 6
			// against 4 gives one. A missing second key reads as 0, so any saved count above 0
			// then gives one star.
			int actualPar = PlayerPrefs.GetInt(this.allLevelNames[i] + "actualPAR", 0);
			// Each branch below maps index 0 to 8 onto level1Stars to level9Stars; any other index
			// changes nothing.
			if (strokes < actualPar)
			{
				if (i == 0)
				{
					for (int star = 0; star < 3; star++)
					{
						this.level1Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 1)
				{
					for (int star = 0; star < 3; star++)
					{
						this.level2Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 2)
				{
					for (int star = 0; star < 3; star++)
					{
						this.level3Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 3)
				{
					for (int star = 0; star < 3; star++)
					{
						this.level4Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 4)
				{
					for (int star = 0; star < 3; star++)
					{
						this.level5Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 5)
				{
					for (int star = 0; star < 3; star++)
					{
						this.level6Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 6)
				{
					for (int star = 0; star < 3; star++)
					{
						this.level7Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 7)
				{
					for (int star = 0; star < 3; star++)
					{
						this.level8Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 8)
				{
					for (int star = 0; star < 3; star++)
					{
						this.level9Stars[star].texture = this.starCompleted;
					}
				}
			}
			else if (strokes == actualPar)
			{
				// Same index mapping as above, with only the first two stars turned on.
				if (i == 0)
				{
					for (int star = 0; star < 2; star++)
					{
						this.level1Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 1)
				{
					for (int star = 0; star < 2; star++)
					{
						this.level2Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 2)
				{
					for (int star = 0; star < 2; star++)
					{
						this.level3Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 3)
				{
					for (int star = 0; star < 2; star++)
					{
						this.level4Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 4)
				{
					for (int star = 0; star < 2; star++)
					{
						this.level5Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 5)
				{
					for (int star = 0; star < 2; star++)
					{
						this.level6Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 6)
				{
					for (int star = 0; star < 2; star++)
					{
						this.level7Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 7)
				{
					for (int star = 0; star < 2; star++)
					{
						this.level8Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 8)
				{
					for (int star = 0; star < 2; star++)
					{
						this.level9Stars[star].texture = this.starCompleted;
					}
				}
			}
			else if (strokes > actualPar)
			{
				// Same index mapping again, with only the first star turned on.
				if (i == 0)
				{
					for (int star = 0; star < 1; star++)
					{
						this.level1Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 1)
				{
					for (int star = 0; star < 1; star++)
					{
						this.level2Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 2)
				{
					for (int star = 0; star < 1; star++)
					{
						this.level3Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 3)
				{
					for (int star = 0; star < 1; star++)
					{
						this.level4Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 4)
				{
					for (int star = 0; star < 1; star++)
					{
						this.level5Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 5)
				{
					for (int star = 0; star < 1; star++)
					{
						this.level6Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 6)
				{
					for (int star = 0; star < 1; star++)
					{
						this.level7Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 7)
				{
					for (int star = 0; star < 1; star++)
					{
						this.level8Stars[star].texture = this.starCompleted;
					}
				}
				if (i == 8)
				{
					for (int star = 0; star < 1; star++)
					{
						this.level9Stars[star].texture = this.starCompleted;
					}
				}
			}
		}
	}

	public d()
	{
	}
}
