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
}
