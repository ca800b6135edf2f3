/*
 * Plays the desktop build through the static game state and the hole display and scorecard that
 * OnGUI draws. Each check follows a frame, so that level loads queued by the clicks are built
 * first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The desktop build: the menu, then Hole1 ... Hole9 with the hole display and the scorecard.</summary>
public class DesktopTests : Play
{
	static game Round() => GameObject.FindWithTag("game").GetComponent<game>();

	static int Count(string tag) => Engine.objects.Count(o => o.tag == tag);

	[Fact]
	public void TheMenuMakesTheGameAndMusicOnceKeepsThemAndTheMainMenuResetsTheRound()
	{
		Desktop();
		Assert.Equal("Hole1", Application.loadedLevelName);
		game round = Round();
		// One object tagged game and one tagged music exist after the menu, and the same counts
		// hold after returning to it, so neither is made twice.
		Assert.Equal((1, 1), (Count("game"), Count("music")));

		Sink(3);
		ClickButton("nexthole");
		Engine.Frame();
		Sink(5);
		ClickButton("mainmenu");
		Engine.Frame();
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal((1, 1), (Count("game"), Count("music")));
		Assert.Same(round, Round());
		Assert.Equal((game.mainMenu, false, 1, 0), (game.menu, game.isInHole, round.curentHole, game.noOfHits));
		// After two holes sunk in 3 and 5 strokes, the main menu leaves the round at hole 1 with
		// no strokes and a zero total.
		Assert.Equal(0, round.totalGameScore);

		ClickButton("startgame");
		Engine.Frame();
		Assert.Equal("Hole1", Application.loadedLevelName);
	}

	[Fact]
	public void TheHoleDisplayShowsParStrokesHoleAndScoreAgainstPar()
	{
		Desktop();
		Stroke(10);
		// Par 3, one stroke, hole 1, and 1 - 3 = -2 against par.
		Assert.Equal(new[] { "3", "1", "1", "-2" }, Texts("score"));
	}

	[Fact]
	public void TheScorecardTakesEachFinishedHolesStrokesAndTheTotalSumsTheHolesPlayed()
	{
		Desktop();
		Stroke(21);
		Stroke(21);
		Stroke(21);
		Assert.True(game.isInHole);
		// Three strokes on the par-3 hole total 0, so the game total is 0.
		Assert.Equal(new[] { "3", "3", "0" }, new[] { Texts("par")[0], Texts("hits")[0], Texts("total")[0] });
		Assert.Equal(new[] { "0" }, Texts("gametotal"));

		ClickButton("nexthole");
		Engine.Frame();
		Assert.Equal("Hole2", Application.loadedLevelName);
		Assert.Equal((2, false, 0), (Round().curentHole, game.isInHole, game.noOfHits));
		Stroke(32);
		Stroke(32);
		Assert.Equal(new[] { "4", "2", "-2" }, new[] { Texts("par")[1], Texts("hits")[1], Texts("total")[1] });
		// Two strokes on the par-4 second hole give -2, and the game total is 0 + -2 = -2.
		Assert.Equal(new[] { "-2" }, Texts("gametotal"));
	}

	[Fact]
	public void OnTheLastHoleTheScorecardFinishesToTheTotalScoreAndBackToTheMenu()
	{
		Desktop();
		Round().curentHole = 9;
		Sink(4);
		// On hole 9 the scorecard offers only a finish button.
		Assert.Equal(new[] { "finish" }, Engine.drawn.Where(d => d.kind == "button").Select(d => d.style));
		ClickButton("finish");
		Engine.Frame();
		Assert.Equal(game.scoreMenu, game.menu);
		Assert.Contains(Engine.drawn, d => d.texture == "totalScore");
		Assert.Equal(new[] { "-1" }, Texts("gametotal"));

		ClickButton("mainmenu");
		Engine.Frame();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeQuits()
	{
		Desktop();
		Engine.KeyUp(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Engine.quit);
		Assert.Contains("Application.Quit", Engine.log);
	}
}
