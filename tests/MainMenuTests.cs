using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests
{
	static GUITexture Texture(string name, string tag, float x, float y, float width, float height)
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.localPosition = new Vector3(x, y, 0);
		o.transform.localScale = Vector3.zero;
		GUITexture t = o.AddComponent<GUITexture>();
		t.texture = new Texture2D((int)width, (int)height) { name = name };
		t.pixelInset = new Rect(0, 0, width, height);
		return t;
	}

	static void MainMenu(string name)
	{
		mainMenuScript menu = new GameObject("menu").AddComponent<mainMenuScript>();
		menu.menuLogo = Texture("logo", "Untagged", 0.1f, 0.75f, 600, 110);
		menu.menuButtons = new[] {
			Texture("start", "Untagged", 0, 0.55f, 320, 70), Texture("howTo", "Untagged", 0, 0.4f, 320, 70),
			Texture("checkin", "Untagged", 0, 0.25f, 320, 70), Texture("store", "Untagged", 0, 0.1f, 320, 50)
		};
		menu.menuBG = new[] { Texture("bg", "Untagged", 0, 0, 1, 1), Texture("bgTop", "Untagged", 0, 0, 1, 1) };
		menu.loadingScreen = Engine.Prefab(Texture("loading", "loadingPopUp", 0, 0, 256, 128).gameObject);
		menu.loadingBG = Engine.Prefab(Texture("loadingBG", "loadingBG", 0, 0, 1, 1).gameObject);
	}

	[Fact]
	public void AReleaseOverTheHowToButtonShowsTheLoadingOverlayAndLoadsHowToPlay()
	{
		Engine.Start(new[] { "Main_Menu" }, name => { if (name == "Main_Menu") MainMenu(name); }, 800, 480);
		Engine.Frame();
		Assert.False(GameObject.FindWithTag("loadingPopUp").guiTexture.enabled);

		Rect howTo = GameObject.Find("howTo").guiTexture.GetScreenRect();
		Engine.MouseAt(howTo.x + 10, howTo.y + 10);
		Engine.MouseUp(0);
		Engine.Frame();
		Assert.True(GameObject.FindWithTag("loadingPopUp").guiTexture.enabled);
		Assert.True(GameObject.FindWithTag("loadingBG").guiTexture.enabled);

		Engine.Frame();
		Engine.Frame();
		Assert.Equal("HowToPlay", Application.loadedLevelName);
	}
}
