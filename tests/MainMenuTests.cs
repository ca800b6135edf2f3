/*
 * Tests that start the mobile build at its main menu through Play.Mobile and release clicks over
 * its GUITexture buttons. They check the loading overlay, the engine log of check-ins and opened
 * links, the scene loaded after two frames, and screen-relative layout.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Play
{
	[Fact]
	public void AReleaseOverTheHowToButtonShowsTheLoadingOverlayAndLoadsHowToPlay()
	{
		Mobile();
		Assert.False(Texture("loadingPopUp").enabled);

		Click("howToButton");
		Assert.True(Texture("loadingPopUp").enabled);
		Assert.True(Texture("loadingBG").enabled);

		Frames(2);
		Assert.Equal("HowToPlay", Application.loadedLevelName);
	}

	[Fact]
	public void ButtonsCheckInOpenTheStoreAndStartAtTheCourseSelectLaidOutForTheScreen()
	{
		Mobile();
		// The start button sits at 15% of the 800-pixel width, which is 120, and the overlay fills
		// the 800×480 screen.
		Assert.Equal(0.15f * 800, GameObject.Find("startButton").guiTexture.GetScreenRect().x, 3);
		Assert.Equal(new Rect(0, 0, 800, 480), GameObject.Find("menuOverlay").guiTexture.GetScreenRect());

		Click("checkinButton");
		Click("storeButton");
		Assert.Contains(Engine.log, line => line.StartsWith("HeyzapLib.checkin") && line.EndsWith("Just started playing 3D Mini Golf Masters on Android"));
		Assert.Contains("Application.OpenURL https://play.google.com/store/apps/developer?id=Sample+Studio", Engine.log);
		Assert.Equal("Main_Menu", Application.loadedLevelName);

		Click("startButton");
		Frames(2);
		Assert.Equal("LevelSelectCourse123", Application.loadedLevelName);
	}

	[Fact]
	public void HowToPlayFillsTheScreenAndAClickReturnsToTheMainMenu()
	{
		Mobile();
		Click("howToButton");
		Frames(2);
		// The screen is resized after the scene has loaded, so this checks that the Player texture
		// is laid out again in the following frame.
		Engine.SetScreen(1024, 768);
		Engine.Frame();
		Assert.Equal(new Rect(0, 0, 1024, 768), Texture("Player").GetScreenRect());

		// The release is at a corner with no button, so any click returns to the menu.
		Click(10, 10);
		Engine.Frame();
		Assert.Equal("Main_Menu", Application.loadedLevelName);
	}
}
