using UnityEngine;
using Xunit;

public class DesktopTests : Play
{
	[Fact]
	public void TheScorecardTakesEachFinishedHolesStrokesAndTheTotalSumsTheHolesPlayed()
	{
		Desktop();
		Assert.Equal("Hole1", Application.loadedLevelName);
		Stroke(21);
		Stroke(21);
		Stroke(21);
		Assert.True(game.isInHole);
		Assert.Equal(new[] { "3", "3", "0" }, new[] { Texts("par")[0], Texts("hits")[0], Texts("total")[0] });
		Assert.Equal(new[] { "0" }, Texts("gametotal"));

		ClickButton("nexthole");
		Engine.Frame();
		Assert.Equal("Hole2", Application.loadedLevelName);
		Stroke(32);
		Stroke(32);
		Assert.Equal(new[] { "4", "2", "-2" }, new[] { Texts("par")[1], Texts("hits")[1], Texts("total")[1] });
		Assert.Equal(new[] { "-2" }, Texts("gametotal"));
	}
}
