/*
 * Checks the hole list of a course page against the stored preferences. It tests which holes are
 * open or locked by their textures, how many stars a cleared hole shows, and the title taken from
 * the page's first hole.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HoleSelectTests : Play
{
	static string TextureOf(string name) => GameObject.Find(name).guiTexture.texture.name;

	/// <summary>
	/// Counts the hole's three star objects whose texture is starCompleted.
	/// </summary>
	static int Stars(int hole) => Enumerable.Range(1, 3).Count(k => TextureOf("hole" + hole + "Star" + k) == "starCompleted");

	[Fact]
	public void HoleOneOpensALockedHoleDoesNothingAndTheLastButtonReturnsToTheCoursePage()
	{
		Load("LevelSelectPractice");
		// The selector's idle animation plays when the page loads.
		Assert.Contains("Animation idle played on selector", Engine.log);
		Assert.Equal("hole1", TextureOf("hole1"));
		Assert.Equal("lockedLevel", TextureOf("hole2"));

		Click("hole2");
		Frames(2);
		Assert.Equal("LevelSelectPractice", Application.loadedLevelName);

		Click("hole1");
		Frames(2);
		Assert.Equal("Hole1practice", Application.loadedLevelName);

		Load("LevelSelectPractice");
		Click("backButton");
		Frames(2);
		Assert.Equal("LevelSelectCourse123", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(3, 3)]
	[InlineData(4, 2)]
	[InlineData(5, 1)]
	[InlineData(0, 0)]
	public void AClearedHoleShowsStarsForItsBestStrokesAgainstPar(int strokes, int stars)
	{
		Load("LevelSelectPractice", () => {
			PlayerPrefs.SetString("Hole1practice", "Cleared");
			PlayerPrefs.SetInt("Hole1practicePAR", strokes);
			PlayerPrefs.SetInt("Hole1practiceactualPAR", 4);
		});
		// Against a par of 4, best strokes of 3, 4 and 5 give 3, 2 and 1 stars, and a stored 0
		// gives none.
		Assert.Equal(stars, Stars(1));
	}

	[Fact]
	public void AClearedHoleOpensTheNextAndHoleNineOpensNothing()
	{
		Load("LevelSelectPractice", () => {
			PlayerPrefs.SetString("Hole5practice", "Cleared");
			PlayerPrefs.SetString("Hole9practice", "Cleared");
		});
		// Clearing hole 5 opens hole 6 only; clearing hole 9 opens nothing, and the back button
		// keeps its own texture.
		Assert.Equal("hole6", TextureOf("hole6"));
		Assert.Equal("lockedLevel", TextureOf("hole7"));
		Assert.Equal("backButton", TextureOf("backButton"));
	}

	[Theory]
	[InlineData("LevelSelectPractice", "titlepractice")]
	[InlineData("LevelSelectFREE", "titleFREE")]
	[InlineData("LevelSelectA", "titlea")]
	[InlineData("LevelSelectB", "titleb")]
	[InlineData("LevelSelectC", "titlec")]
	[InlineData("LevelSelectD", "titled")]
	[InlineData("LevelSelectE", "titlee")]
	[InlineData("LevelSelectF", "titlef")]
	public void TheCourseTitleFollowsTheFirstHolesName(string scene, string title)
	{
		Load(scene, () => PlayerPrefs.SetInt("expansion1", 1));
		Assert.Equal(title, Texture("courseTitle").texture.name);
	}
}
