/*
 * Keeps score for a round of holes and draws an immediate-mode GUI. Depending on the static menu
 * value it shows the main menu, the par and hits display during play, a scorecard once the ball is
 * in, or a final total screen. Other scripts report strokes and the in-hole state through the
 * static fields. Update turns these into results for each hole, and OnGUI reads them every frame.
 * Holes are numbered from 1.
 */
using System;
using UnityEngine;

[Serializable]
public class game : MonoBehaviour
{
	/// <summary>
	/// Static, so other scripts can change the stroke count without a reference to this instance.
	/// </summary>
	[NonSerialized]
	public static int noOfHits;

	[NonSerialized]
	public static int lastScore;

	[NonSerialized]
	public static bool isInHole;

	/// <summary>
	/// Holds mainMenu (0 by default), gameMenu (1) or scoreMenu (2), so the main menu shows first.
	/// </summary>
	[NonSerialized]
	public static int menu;

	public int noOfHoles;

	/// <summary>
	/// Par for each hole, indexed from 1. Index 0 is never read, so the length must be greater than
	/// noOfHoles.
	/// </summary>
	public int[] holes;

	public int[] holesHits;

	public int[] holesTotal;

	public int curentHole;

	[NonSerialized]
	public static int gameMenu = 1;

	[NonSerialized]
	public static int scoreMenu = 2;

	[NonSerialized]
	public static int mainMenu;

	public int holeTotalScore;

	public int totalGameScore;

	public float normalSW;

	public float normalSH;

	public GUISkin minigolfSkin;

	public Texture2D mainMenuBack;

	public Texture2D scores9;

	public Texture2D parHits;

	public Texture2D holeTotal;

	public Texture2D totalScoreTex;

	public virtual void Awake()
	{
		// Passing the component keeps its whole GameObject across scene loads, so the scores
		// survive the move from hole to hole.
		DontDestroyOnLoad(this);
		curentHole = 1;
	}

	public virtual void OnGUI()
	{
		GUI.skin = minigolfSkin;
		// Scales the fixed layout to the screen: with normalSW 1024 and a screen 2048 pixels wide,
		// every x is doubled.
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / normalSW, Screen.height / normalSH, 1));
		if (menu == mainMenu) {
			GUI.DrawTexture(new Rect(0, 0, normalSW, normalSH), mainMenuBack);
			if (GUI.Button(new Rect(275, 600, 473, 63), string.Empty, "startgame")) {
				// Loads the scene named Hole followed by the hole number, Hole1 for the first
				// hole.
				Application.LoadLevel("Hole" + curentHole);
				Screen.lockCursor = true;
				Screen.showCursor = false;
				menu = gameMenu;
			}
		}
		if (menu == scoreMenu) {
			GUI.DrawTexture(new Rect((1024 - totalScoreTex.width) / 2, (768 - totalScoreTex.height) / 2, totalScoreTex.width, totalScoreTex.height), totalScoreTex);
			// Shows the total from the last scorecard frame, because that block stops running once
			// menu is scoreMenu.
			GUI.Label(new Rect(480, 397, 60, 30), totalGameScore.ToString(), "gametotal");
			if (GUI.Button(new Rect(395, 460, 236, 35), string.Empty, "mainmenu")) {
				Application.LoadLevel(0);
				Screen.lockCursor = false;
				Screen.showCursor = true;
				menu = mainMenu;
				// Resets the counters for a new round. The per-hole arrays are left as they are,
				// because an entry is overwritten when its hole is finished and only holes up to
				// curentHole are shown.
				isInHole = false;
				curentHole = 1;
				noOfHits = 0;
				holeTotalScore = 0;
				totalGameScore = 0;
			}
		}
		if (menu == gameMenu && !(isInHole)) {
			GUI.DrawTexture(new Rect(0, 768 - parHits.height, parHits.width, parHits.height), parHits);
			GUI.DrawTexture(new Rect(1024 - holeTotal.width, 768 - holeTotal.height, holeTotal.width, holeTotal.height), holeTotal);
			GUI.Label(new Rect(85, 700, 40, 30), holes[curentHole].ToString(), "score");
			GUI.Label(new Rect(85, 731, 40, 30), noOfHits.ToString(), "score");
			GUI.Label(new Rect(898, 700, 40, 30), curentHole.ToString(), "score");
			GUI.Label(new Rect(898, 731, 40, 30), holeTotalScore.ToString(), "score");
		}
		if (isInHole && menu == gameMenu) {
			// Zeroed every frame because the loop below adds up every finished hole's total again
			// on each OnGUI call.
			totalGameScore = 0;
			Screen.lockCursor = false;
			Screen.showCursor = true;
			GUI.DrawTexture(new Rect((1024 - scores9.width) / 2, 100, scores9.width, scores9.height), scores9);
			// Shows one column for each hole reached, 64 pixels apart starting at x 235, for up to
			// nine holes.
			if (curentHole > 0) {
				GUI.Label(new Rect(235, 202, 40, 30), holes[1].ToString(), "par");
				GUI.Label(new Rect(235, 251, 40, 30), holesHits[1].ToString(), "hits");
				GUI.Label(new Rect(235, 300, 40, 30), holesTotal[1].ToString(), "total");
			}
			if (curentHole > 1) {
				GUI.Label(new Rect(299, 202, 40, 30), holes[2].ToString(), "par");
				GUI.Label(new Rect(299, 251, 40, 30), holesHits[2].ToString(), "hits");
				GUI.Label(new Rect(299, 300, 40, 30), holesTotal[2].ToString(), "total");
			}
			if (curentHole > 2) {
				GUI.Label(new Rect(363, 202, 40, 30), holes[3].ToString(), "par");
				GUI.Label(new Rect(363, 251, 40, 30), holesHits[3].ToString(), "hits");
				GUI.Label(new Rect(363, 300, 40, 30), holesTotal[3].ToString(), "total");
			}
			if (curentHole > 3) {
				GUI.Label(new Rect(427, 202, 40, 30), holes[4].ToString(), "par");
				GUI.Label(new Rect(427, 251, 40, 30), holesHits[4].ToString(), "hits");
				GUI.Label(new Rect(427, 300, 40, 30), holesTotal[4].ToString(), "total");
			}
			if (curentHole > 4) {
				GUI.Label(new Rect(491, 202, 40, 30), holes[5].ToString(), "par");
				GUI.Label(new Rect(491, 251, 40, 30), holesHits[5].ToString(), "hits");
				GUI.Label(new Rect(491, 300, 40, 30), holesTotal[5].ToString(), "total");
			}
			if (curentHole > 5) {
				GUI.Label(new Rect(555, 202, 40, 30), holes[6].ToString(), "par");
				GUI.Label(new Rect(555, 251, 40, 30), holesHits[6].ToString(), "hits");
				GUI.Label(new Rect(555, 300, 40, 30), holesTotal[6].ToString(), "total");
			}
			if (curentHole > 6) {
				GUI.Label(new Rect(619, 202, 40, 30), holes[7].ToString(), "par");
				GUI.Label(new Rect(619, 251, 40, 30), holesHits[7].ToString(), "hits");
				GUI.Label(new Rect(619, 300, 40, 30), holesTotal[7].ToString(), "total");
			}
			if (curentHole > 7) {
				GUI.Label(new Rect(683, 202, 40, 30), holes[8].ToString(), "par");
				GUI.Label(new Rect(683, 251, 40, 30), holesHits[8].ToString(), "hits");
				GUI.Label(new Rect(683, 300, 40, 30), holesTotal[8].ToString(), "total");
			}
			if (curentHole > 8) {
				GUI.Label(new Rect(747, 202, 40, 30), holes[9].ToString(), "par");
				GUI.Label(new Rect(747, 251, 40, 30), holesHits[9].ToString(), "hits");
				GUI.Label(new Rect(747, 300, 40, 30), holesTotal[9].ToString(), "total");
			}
			// Example: totals of +1, -1 and 0 for holes 1 to 3 give a game total of 0.
			for (int i = 1; i <= curentHole; i++) {
				totalGameScore += holesTotal[i];
			}
			GUI.Label(new Rect(812, 300, 60, 30), totalGameScore.ToString(), "gametotal");
			// Before the last hole the player can go to the next hole or the main menu. At the
			// last hole only Finish is offered.
			if (curentHole < noOfHoles) {
				if (GUI.Button(new Rect(130, 370, 236, 35), string.Empty, "mainmenu")) {
					Application.LoadLevel(0);
					Screen.lockCursor = false;
					Screen.showCursor = true;
					menu = mainMenu;
					isInHole = false;
					curentHole = 1;
					noOfHits = 0;
					holeTotalScore = 0;
					totalGameScore = 0;
				}
				if (GUI.Button(new Rect(690, 370, 205, 34), string.Empty, "nexthole")) {
					if (curentHole < noOfHoles) {
						curentHole++;
					}
					Screen.lockCursor = true;
					Screen.showCursor = false;
					// Loads by build index here, using the hole number after the increment.
					Application.LoadLevel(curentHole);
					isInHole = false;
					noOfHits = 0;
					holeTotalScore = 0;
				}
			}
			// Finish switches to the total screen without loading a scene.
			if (curentHole == noOfHoles && GUI.Button(new Rect(445, 370, 135, 35), string.Empty, "finish")) {
				menu = scoreMenu;
			}
		}
	}

	public virtual void Update()
	{
		// Running score against par for the current hole: 4 hits on a par-2 hole gives 2.
		holeTotalScore = noOfHits - holes[curentHole];
		// Copied only once the ball is in, so the card keeps each hole's final hits and score; by then
		// triggercontrol has moved the hole's strokes into lastScore and reset noOfHits.
		if (isInHole) {
			holesTotal[curentHole] = lastScore - holes[curentHole];
			holesHits[curentHole] = lastScore;
		}
		if (Input.GetKeyUp(KeyCode.Escape)) {
			Application.Quit();
		}
	}
}
