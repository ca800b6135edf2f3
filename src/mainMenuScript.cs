/*
 * Runs a main menu made of GUITexture buttons. Update maps a click released over a button to that
 * button's action. Every frame, OnGUI sizes and places the buttons, the backgrounds and a loading
 * popup to fit the screen width. Awake spawns the popup and its backdrop, and adjustButtons shows
 * them only while callMenu has set isLoading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class mainMenuScript : MonoBehaviour
{
	public GUITexture menuLogo;

	public GUITexture[] menuButtons;

	public GUITexture[] menuBG;

	public GameObject loadingScreen;

	public GameObject loadingBG;

	public bool isLoading;

	public virtual void Awake()
	{
		Instantiate(loadingScreen, transform.position, transform.rotation);
		Instantiate(loadingBG, transform.position, transform.rotation);
	}

	public virtual IEnumerator callMenu(string LevelName)
	{
		isLoading = true;
		// Waiting one frame lets OnGUI show the loading popup before the blocking LoadLevel runs.
		yield return null;
		Application.LoadLevel(LevelName);
	}

	public virtual void Update()
	{
		for (int i = 0; i < menuButtons.Length; i++) {
			if (menuButtons[i].HitTest(Input.mousePosition) && Input.GetMouseButtonUp(0)) {
				// Index 0 opens course selection, 1 the how-to screen, 2 sends a check-in message,
				// and 3 opens a store page in the browser.
				if (i == 0) {
					StartCoroutine(callMenu("LevelSelectCourse123"));
				} else if (i == 1) {
					StartCoroutine(callMenu("HowToPlay"));
				} else if (i == 2) {
					HeyzapLib.checkin("Just started playing 3D Mini Golf Masters on Android");
				} else if (i == 3) {
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
				}
			}
		}
	}

	public virtual void OnGUI()
	{
		adjustButtons();
		float buttonX;
		// At 320 pixels wide the buttons are resized, not moved: 320 by 87, index 3 320 by 51, and
		// the logo 320 by 116.
		if (Screen.width == 320) {
			buttonX = 0;
			for (int i = 0; i < menuButtons.Length; i++) {
				if (i != 3) {
					Rect buttonInset = menuButtons[i].guiTexture.pixelInset;
					buttonInset.width = 320;
					menuButtons[i].guiTexture.pixelInset = buttonInset;
					buttonInset = menuButtons[i].guiTexture.pixelInset;
					buttonInset.height = 87;
					menuButtons[i].guiTexture.pixelInset = buttonInset;
				} else {
					Rect buttonInset = menuButtons[i].guiTexture.pixelInset;
					buttonInset.width = 320;
					menuButtons[i].guiTexture.pixelInset = buttonInset;
					buttonInset = menuButtons[i].guiTexture.pixelInset;
					buttonInset.height = 51;
					menuButtons[i].guiTexture.pixelInset = buttonInset;
				}
				Rect logoInset = menuLogo.guiTexture.pixelInset;
				logoInset.width = 320;
				menuLogo.guiTexture.pixelInset = logoInset;
				logoInset = menuLogo.guiTexture.pixelInset;
				logoInset.height = 116;
				menuLogo.guiTexture.pixelInset = logoInset;
			}
		} else if (Screen.width == 480) {
			// Other widths only shift the buttons sideways. GUITexture positions are viewport
			// fractions, so 0.15 means 15 percent of the way across.
			buttonX = 0;
			for (int j = 0; j < menuButtons.Length; j++) {
				Vector3 position = menuButtons[j].transform.position;
				position.x = buttonX;
				menuButtons[j].transform.position = position;
			}
		} else if (Screen.width == 600) {
			buttonX = 0.09f;
			for (int k = 0; k < menuButtons.Length; k++) {
				Vector3 position = menuButtons[k].transform.position;
				position.x = buttonX;
				menuButtons[k].transform.position = position;
			}
		} else {
			buttonX = 0.15f;
			for (int l = 0; l < menuButtons.Length; l++) {
				Vector3 position = menuButtons[l].transform.position;
				position.x = buttonX;
				menuButtons[l].transform.position = position;
			}
		}
		// Both backgrounds are stretched to the screen, so menuBG needs at least two entries.
		Rect bgInset = menuBG[0].guiTexture.pixelInset;
		bgInset.width = Screen.width;
		menuBG[0].guiTexture.pixelInset = bgInset;
		bgInset = menuBG[0].guiTexture.pixelInset;
		bgInset.height = Screen.height;
		menuBG[0].guiTexture.pixelInset = bgInset;
		bgInset = menuBG[1].guiTexture.pixelInset;
		bgInset.width = Screen.width;
		menuBG[1].guiTexture.pixelInset = bgInset;
		bgInset = menuBG[1].guiTexture.pixelInset;
		bgInset.height = Screen.height;
		menuBG[1].guiTexture.pixelInset = bgInset;
	}

	public virtual void adjustButtons()
	{
		// Looked up on every call so the fields point to the spawned copies, which must carry
		// these tags, and not to the prefabs.
		loadingBG = GameObject.FindWithTag("loadingBG");
		loadingScreen = GameObject.FindWithTag("loadingPopUp");
		if (!(isLoading)) {
			loadingScreen.guiTexture.enabled = false;
			loadingBG.guiTexture.enabled = false;
		} else {
			loadingScreen.guiTexture.enabled = true;
			loadingBG.guiTexture.enabled = true;
		}
		Rect bgInset = loadingBG.guiTexture.pixelInset;
		bgInset.width = Screen.width;
		loadingBG.guiTexture.pixelInset = bgInset;
		bgInset = loadingBG.guiTexture.pixelInset;
		bgInset.height = Screen.height;
		loadingBG.guiTexture.pixelInset = bgInset;
		// Pins the backdrop to the viewport origin at z 10. The popup gets z 11, so it draws in
		// front.
		Vector3 bgPosition = loadingBG.transform.position;
		bgPosition.x = 0;
		loadingBG.transform.position = bgPosition;
		bgPosition = loadingBG.transform.position;
		bgPosition.y = 0;
		loadingBG.transform.position = bgPosition;
		bgPosition = loadingBG.transform.position;
		bgPosition.z = 10;
		loadingBG.transform.position = bgPosition;
		Vector3 screenPosition = loadingScreen.transform.position;
		screenPosition.z = 11;
		loadingScreen.transform.position = screenPosition;
		float popupX;
		float popupY;
		// popupY is 0.5 for every width. popupX is 0.06 on 320-wide screens and 0.28 on all
		// others.
		switch (Screen.width) {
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
		screenPosition = loadingScreen.transform.position;
		screenPosition.x = popupX;
		loadingScreen.transform.position = screenPosition;
		screenPosition = loadingScreen.transform.position;
		screenPosition.y = popupY;
		loadingScreen.transform.position = screenPosition;
	}
}
