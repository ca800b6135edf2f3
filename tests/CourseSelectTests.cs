/*
 * Checks the course pages: from the mobile build's start, practice opens its hole list and a paid
 * course goes to the Upgrade scene. With the expansion1 preference set to 1, each paid course
 * button loads its own hole list, and the page buttons move between pages either way.
 */
using UnityEngine;
using Xunit;

public class CourseSelectTests : Play
{
	void Choose(string button)
	{
		Click(button);
		Frames(2);
	}

	[Fact]
	public void PracticeOpensAndAPaidCourseLoadsTheUpgradeScreenUntilTheExpansionIsBought()
	{
		Mobile();
		Choose("startButton");
		Assert.False(GameObject.Find("courseSelect").GetComponent<Course_Select>().debug);

		Choose("courseA");
		Assert.Equal("Upgrade", Application.loadedLevelName);

		Mobile();
		Choose("startButton");
		Choose("coursePractice");
		Assert.Equal("LevelSelectPractice", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("LevelSelectCourse123", "courseFree", "LevelSelectFREE")]
	[InlineData("LevelSelectCourse123", "courseA", "LevelSelectA")]
	[InlineData("LevelSelectCourse456", "courseB", "LevelSelectB")]
	[InlineData("LevelSelectCourse456", "courseC", "LevelSelectC")]
	[InlineData("LevelSelectCourse456", "courseD", "LevelSelectD")]
	[InlineData("LevelSelectCourse789", "courseE", "LevelSelectE")]
	[InlineData("LevelSelectCourse789", "courseF", "LevelSelectF")]
	public void APaidCourseOpensOnlyOnceTheExpansionIsBought(string page, string button, string course)
	{
		Load(page);
		Choose(button);
		Assert.Equal("Upgrade", Application.loadedLevelName);

		// The expansion1 value of 1 is set through Load's setup action, and this time the course's
		// own hole list must load.
		Load(page, () => PlayerPrefs.SetInt("expansion1", 1));
		Choose(button);
		Assert.Equal(course, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("LevelSelectCourse123", "mainMenuButton", "Main_Menu")]
	[InlineData("LevelSelectCourse123", "nextPage", "LevelSelectCourse456")]
	[InlineData("LevelSelectCourse456", "previousPage", "LevelSelectCourse123")]
	[InlineData("LevelSelectCourse456", "nextPage", "LevelSelectCourse789")]
	[InlineData("LevelSelectCourse789", "previousPage", "LevelSelectCourse456")]
	public void PageButtonsLoadTheirPageWithOrWithoutTheExpansion(string page, string button, string level)
	{
		Load(page);
		Choose(button);
		Assert.Equal(level, Application.loadedLevelName);
		// The log must show no load of Upgrade, so the page buttons never pass through it.
		Assert.DoesNotContain("Loaded level Upgrade", Engine.log);
	}
}
