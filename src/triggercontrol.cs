/*
 * Detects a ball entering a cup trigger, plays two sounds, records the hole's result in
 * PlayerPrefs and hands off to the camera controller's finish step. Start caches the camPivot
 * found on the object tagged camController. OnTriggerEnter runs its body at most once per
 * instance, guarded by isInHole. It calls saveDataInPrefs while game.noOfHits still holds the
 * stroke count, then callFinish, then moves the count into game.lastScore and zeroes it.
 * saveDataInPrefs picks a branch by the loaded scene's name, writes a best score, a fixed par and
 * a cleared flag under keys built from that name, and puts a level-select scene name into
 * levelToLoad.
 */
using UnityEngine;

/// <summary>
/// Unity serializes the public fields below on this MonoBehaviour, so each one can be set or
/// inspected in the Inspector.
/// </summary>
[System.Serializable]
public class triggercontrol : MonoBehaviour
{
	/// <summary>
	/// Started with PlayOneShot on this object's AudioSource when the ball is first detected.
	/// PlayOneShot does not queue, so this clip and apSound begin in the same frame and overlap
	/// rather than play one after the other.
	/// </summary>
	public AudioClip ballInHole;
	/// <summary>
	/// Second clip, started immediately after ballInHole in the same call. Nothing in this class
	/// assigns either clip, so both come from the Inspector.
	/// </summary>
	public AudioClip apSound;
	/// <summary>
	/// Per-instance guard. It is false until the first ball enters, then true for the rest of this
	/// component's life, so later trigger contacts do nothing, for example a ball rolling out and
	/// back in. It is separate from game.isInHole, which is set in the same step. Nothing in this
	/// class sets it back to false.
	/// </summary>
	public bool isInHole = false;
	/// <summary>
	/// Filled in Start from the camController object. OnTriggerEnter calls its callFinish, so it
	/// must be non-null by the first trigger event.
	/// </summary>
	public camPivot camInternalScript;
	/// <summary>
	/// Overwritten in Start by the tag lookup, so any value set in the Inspector is replaced.
	/// </summary>
	public GameObject cam;
	/// <summary>
	/// Name of the level-select scene that saveDataInPrefs chooses for the group the current hole
	/// belongs to, for example LevelSelectC for Hole4c. Nothing in this class loads it. It keeps
	/// its previous value when the scene name matches no branch.
	/// </summary>
	public string levelToLoad;

	/// <summary>
	/// Finds the camera controller by tag, then its camPivot component by type name. The scene
	/// therefore needs an object tagged camController that carries camPivot.
	/// </summary>
	public virtual void Start()
	{
		// If no active object has this tag, cam is null and the GetComponent call on the next line
		// throws a NullReferenceException.
		cam = GameObject.FindWithTag("camController");
		// The string overload looks the component up by its type name and returns a Component,
		// hence the cast. If the object has no camPivot, the result is null and the later
		// callFinish call throws.
		camInternalScript = (camPivot)(cam.GetComponent("camPivot"));
	}

	/// <summary>
	/// Unity calls this for every collider that enters this object's trigger. Only a collider whose
	/// GameObject is tagged ball counts, and only the first time. Colliders with any other tag
	/// leave isInHole false, so a ball can still clear the hole afterwards.
	/// </summary>
	public virtual void OnTriggerEnter(Collider ball)
	{
		// isInHole is tested first, so after a clear the tag is not even read. The tag match is
		// exact and case-sensitive: an object tagged Ball would be ignored.
		if (!isInHole && ball.gameObject.tag == "ball")
		{
			// The legacy audio shortcut resolves to this GameObject's AudioSource, so this object
			// must carry one for the sounds to play.
			audio.PlayOneShot(ballInHole);
			audio.PlayOneShot(apSound);
			// Shared flag for code outside this class. It is set before the save and callFinish,
			// so it already reads true while they run.
			game.isInHole = true;
			// Order matters here. The save reads game.noOfHits, so it must run before the reset below
			// sets the count to 0. Moved after the reset, every hole would be recorded as cleared in
			// 0 strokes.
			saveDataInPrefs( );
			// Hands off to the camera controller once the result is stored. It runs while
			// game.noOfHits still holds the stroke count, because the reset comes three lines
			// later.
			camInternalScript.callFinish( );
			// Set only after the save and callFinish have run. From here on, the first operand of
			// the condition turns away every later trigger entry for this instance.
			isInHole = true;
			// Copied before the reset for the same reason the save runs first. A 4-stroke hole
			// leaves lastScore at 4 and noOfHits at 0.
			game.lastScore = game.noOfHits;
			game.noOfHits = 0;
			// Logs the count right after it was zeroed, so the console shows 0 on every clear.
			Debug.Log(game.noOfHits);
		}
	}

	/// <summary>
	/// Unity still calls this during GUI events, but the body is empty, so nothing is drawn.
	/// </summary>
	public virtual void OnGUI()
	{
	}

	/// <summary>
	/// Records the result of the loaded scene by comparing its name against each known hole in
	/// turn; the first exact match wins and the rest are skipped. Every branch does the same four
	/// steps and differs only in the par number and the level-select name. It updates the best
	/// stroke count under name+PAR, stores the par under name+actualPAR, stores Cleared under the
	/// bare name, and sets levelToLoad. A scene name that matches no branch writes nothing and
	/// leaves levelToLoad unchanged.
	/// </summary>
	public virtual void saveDataInPrefs()
	{
		// Application.loadedLevelName is read again for each comparison and each key. All of those
		// reads name the same scene, so in this branch the keys expand to Hole1FREEPAR and
		// Hole1FREEactualPAR.
		if (Application.loadedLevelName.Equals("Hole1FREE"))
		{
			// Best-score rule. GetInt returns 0 for a missing key, so 0 means no record yet and
			// the current count is written as is. Otherwise the count replaces the stored one only
			// when it is lower or equal. Example: stored 5, cleared in 4, 4 is written; cleared in
			// 6, 5 stays. A stored 0 cannot be told apart from no record, so a later clear always
			// overwrites it.
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Par for this hole is 3. It is written on every clear, even when the best score does
			// not improve, so the key exists as soon as the hole has been cleared once.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 3);
			// Cleared marker stored under the plain scene name. A repeat clear writes the same
			// value again, so the stored string does not change.
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			// All nine FREE holes send the player back to LevelSelectFREE. Their pars, in order,
			// are 3, 4, 3, 4, 5, 3, 5, 4 and 5.
			levelToLoad = "LevelSelectFREE";
		}
		else if (Application.loadedLevelName.Equals("Hole2FREE"))
		{
			// With a stored best of 6 and a clear in 6, the equal count passes the test and is
			// written again, leaving the stored value unchanged.
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole2FREE stores par 4, the same value Hole4FREE and Hole8FREE write below.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectFREE";
		}
		else if (Application.loadedLevelName.Equals("Hole3FREE"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 3);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectFREE";
		}
		else if (Application.loadedLevelName.Equals("Hole4FREE"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectFREE";
		}
		else if (Application.loadedLevelName.Equals("Hole5FREE"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole5FREE stores 5, the highest par in the FREE group, shared with Hole7FREE and
			// Hole9FREE.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectFREE";
		}
		else if (Application.loadedLevelName.Equals("Hole6FREE"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 3);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectFREE";
		}
		else if (Application.loadedLevelName.Equals("Hole7FREE"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectFREE";
		}
		else if (Application.loadedLevelName.Equals("Hole8FREE"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole8FREE stores 4; the best-score line above it stays independent of this number,
			// so a best of 2 and a par of 4 can coexist.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectFREE";
		}
		else if (Application.loadedLevelName.Equals("Hole9FREE"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectFREE";
		}
		else if (Application.loadedLevelName.Equals("Hole1a"))
		{
			// First branch of the a group. From here to Hole9a the target is LevelSelectA, and the
			// pars run 4, 3, 4, 4, 4, 4, 5, 4, 4, so six of the nine are 4.
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectA";
		}
		else if (Application.loadedLevelName.Equals("Hole2a"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole2a stores par 3, the only 3 in the a group.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 3);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectA";
		}
		else if (Application.loadedLevelName.Equals("Hole3a"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectA";
		}
		else if (Application.loadedLevelName.Equals("Hole4a"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectA";
		}
		else if (Application.loadedLevelName.Equals("Hole5a"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole5a stores 4 like its neighbours. Only the scene name in the keys tells it apart
			// from Hole4a and Hole6a.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectA";
		}
		else if (Application.loadedLevelName.Equals("Hole6a"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectA";
		}
		else if (Application.loadedLevelName.Equals("Hole7a"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole7a stores 5, the only 5 in the a group.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectA";
		}
		else if (Application.loadedLevelName.Equals("Hole8a"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectA";
		}
		else if (Application.loadedLevelName.Equals("Hole9a"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectA";
		}
		else if (Application.loadedLevelName.Equals("Hole1b"))
		{
			// The b group, Hole1b to Hole9b, returns to LevelSelectB. Its pars run 4, 4, 4, 4, 6,
			// 4, 4, 4, 5.
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectB";
		}
		else if (Application.loadedLevelName.Equals("Hole2b"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectB";
		}
		else if (Application.loadedLevelName.Equals("Hole3b"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			// Hole3b stores 4. The keys it writes are Hole3bPAR, Hole3bactualPAR and Hole3b.
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectB";
		}
		else if (Application.loadedLevelName.Equals("Hole4b"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectB";
		}
		else if (Application.loadedLevelName.Equals("Hole5b"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole5b stores par 6, the largest number stored for any b hole.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 6);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectB";
		}
		else if (Application.loadedLevelName.Equals("Hole6b"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectB";
		}
		else if (Application.loadedLevelName.Equals("Hole7b"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectB";
		}
		else if (Application.loadedLevelName.Equals("Hole8b"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectB";
		}
		else if (Application.loadedLevelName.Equals("Hole9b"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole9b stores 5, the only b hole besides Hole5b that does not store 4.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectB";
		}
		else if (Application.loadedLevelName.Equals("Hole1c"))
		{
			// The c group returns to LevelSelectC with pars 3, 4, 5, 6, 5, 5, 5, 4, 6. Hole4c and
			// Hole9c both store 6.
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 3);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectC";
		}
		else if (Application.loadedLevelName.Equals("Hole2c"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectC";
		}
		else if (Application.loadedLevelName.Equals("Hole3c"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectC";
		}
		else if (Application.loadedLevelName.Equals("Hole4c"))
		{
			// Example for Hole4c: a first clear in 8 strokes stores 8, because the stored value
			// was 0. A later clear in 7 passes the lower-or-equal test and replaces it.
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole4c stores par 6, the first 6 in the c group.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 6);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectC";
		}
		else if (Application.loadedLevelName.Equals("Hole5c"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole5c stores 5, as do Hole6c and Hole7c after it.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectC";
		}
		else if (Application.loadedLevelName.Equals("Hole6c"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectC";
		}
		else if (Application.loadedLevelName.Equals("Hole7c"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectC";
		}
		else if (Application.loadedLevelName.Equals("Hole8c"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectC";
		}
		else if (Application.loadedLevelName.Equals("Hole9c"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 6);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectC";
		}
		else if (Application.loadedLevelName.Equals("Hole1d"))
		{
			// The d group returns to LevelSelectD. Its pars run 4, 4, 3, 5, 4, 5, 4, 5, 6.
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectD";
		}
		else if (Application.loadedLevelName.Equals("Hole2d"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectD";
		}
		else if (Application.loadedLevelName.Equals("Hole3d"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole3d stores par 3, the only 3 in the d group.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 3);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectD";
		}
		else if (Application.loadedLevelName.Equals("Hole4d"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole4d stores 5, alternating with 4 through Hole8d.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectD";
		}
		else if (Application.loadedLevelName.Equals("Hole5d"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectD";
		}
		else if (Application.loadedLevelName.Equals("Hole6d"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectD";
		}
		else if (Application.loadedLevelName.Equals("Hole7d"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectD";
		}
		else if (Application.loadedLevelName.Equals("Hole8d"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectD";
		}
		else if (Application.loadedLevelName.Equals("Hole9d"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole9d stores par 6, the only 6 in the d group.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 6);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectD";
		}
		else if (Application.loadedLevelName.Equals("Hole1e"))
		{
			// The e group returns to LevelSelectE. Its pars run 4, 5, 5, 4, 5, 6, 6, 4, 6, and
			// three of them store 6, more than any other group.
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectE";
		}
		else if (Application.loadedLevelName.Equals("Hole2e"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectE";
		}
		else if (Application.loadedLevelName.Equals("Hole3e"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectE";
		}
		else if (Application.loadedLevelName.Equals("Hole4e"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectE";
		}
		else if (Application.loadedLevelName.Equals("Hole5e"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole5e stores 5, matching Hole2e and Hole3e.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectE";
		}
		else if (Application.loadedLevelName.Equals("Hole6e"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 6);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectE";
		}
		else if (Application.loadedLevelName.Equals("Hole7e"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole7e stores 6, the same as Hole6e just before it.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 6);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectE";
		}
		else if (Application.loadedLevelName.Equals("Hole8e"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectE";
		}
		else if (Application.loadedLevelName.Equals("Hole9e"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole9e stores 6, the last of the three 6s in the e group.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 6);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectE";
		}
		else if (Application.loadedLevelName.Equals("Hole1f"))
		{
			// The f group returns to LevelSelectF. Its pars run 4, 4, 4, 5, 4, 4, 5, 5, 3.
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectF";
		}
		else if (Application.loadedLevelName.Equals("Hole2f"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectF";
		}
		else if (Application.loadedLevelName.Equals("Hole3f"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectF";
		}
		else if (Application.loadedLevelName.Equals("Hole4f"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole4f stores 5, the first 5 in the f group.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectF";
		}
		else if (Application.loadedLevelName.Equals("Hole5f"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectF";
		}
		else if (Application.loadedLevelName.Equals("Hole6f"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectF";
		}
		else if (Application.loadedLevelName.Equals("Hole7f"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectF";
		}
		else if (Application.loadedLevelName.Equals("Hole8f"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 5);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectF";
		}
		else if (Application.loadedLevelName.Equals("Hole9f"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole9f stores par 3, the only 3 in the f group.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 3);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectF";
		}
		else if (Application.loadedLevelName.Equals("Hole1practice"))
		{
			// Practice holes go through the same best-score, par and cleared writes as every other
			// hole, so their results also persist under their own scene-name keys. The branch
			// target is LevelSelectPractice, and the pars run 4, 3, 4, 4, 4, 4, 3, 4, 4.
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectPractice";
		}
		else if (Application.loadedLevelName.Equals("Hole2practice"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole2practice stores 3, the same as Hole7practice.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 3);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectPractice";
		}
		else if (Application.loadedLevelName.Equals("Hole3practice"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectPractice";
		}
		else if (Application.loadedLevelName.Equals("Hole4practice"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectPractice";
		}
		else if (Application.loadedLevelName.Equals("Hole5practice"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Hole5practice stores 4, under keys that begin with Hole5practice, so it cannot
			// collide with Hole5FREE or Hole5a.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectPractice";
		}
		else if (Application.loadedLevelName.Equals("Hole6practice"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectPractice";
		}
		else if (Application.loadedLevelName.Equals("Hole7practice"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 3);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectPractice";
		}
		else if (Application.loadedLevelName.Equals("Hole8practice"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectPractice";
		}
		else if (Application.loadedLevelName.Equals("Hole9practice"))
		{
			if ((PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")) == 0)) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits); else if ((game.noOfHits <= PlayerPrefs.GetInt((Application.loadedLevelName + "PAR")))) PlayerPrefs.SetInt((Application.loadedLevelName + "PAR"), game.noOfHits);
			// Last branch. A scene name not matched by this point skips every write, including a
			// differently cased one such as hole9practice, since Equals compares ordinally and is
			// case-sensitive.
			PlayerPrefs.SetInt((Application.loadedLevelName + "actualPAR"), 4);
			PlayerPrefs.SetString(Application.loadedLevelName, "Cleared");
			levelToLoad = "LevelSelectPractice";
		}
	}

	/// <summary>
	/// Empty body: calling it does nothing.
	/// </summary>
	public virtual void Main()
	{
	}
}
