/*
 * Tests that play the Hole1practice scene through Play's helpers: Load builds it at 800×480, Click
 * and Hold feed input one frame at a time, and Stroke and Sink stand in for whole shots. Each test
 * checks the game's static fields, the engine log, what OnGUI drew and PlayerPrefs. Play's
 * constructor resets those statics before every test, and its Dispose fails a test when a script
 * exception was logged. That shared static state is why the assembly turns off parallel tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Playing a hole: Hole1practice, par 4, with the hole 10 units ahead of the start.</summary>
public class HoleTests : Play
{
	/// <summary>
	/// The ball is looked up on every call and not cached, because retry and menu clicks load a new
	/// scene with a new ball object.
	/// </summary>
	static GameObject Ball() => GameObject.FindWithTag("ball");

	/// <summary>
	/// The tests treat a negative screen-rect x as hidden, since finishmenu is moved off screen
	/// rather than disabled.
	/// </summary>
	static bool OnScreen(string name) => GameObject.Find(name).guiTexture.GetScreenRect().x >= 0;

	[Fact]
	public void TheBallAndCameraControlAppearAtTheStartWithTheirButtonsAndHiddenScreens()
	{
		Load("Hole1practice");
		Assert.Equal(Vector3.zero, Ball().transform.position);
		// A heading of 180 means the ball faces −z, which is the direction of the strike velocity
		// checked in the next test.
		Assert.Equal(180, Heading(Ball().transform), 3);
		Assert.Equal(Vector3.zero, GameObject.FindWithTag("camController").transform.position);
		foreach (string tag in new[] { "leftButton", "rightButton", "retryButton", "menuButton" }) {
			Assert.True(Texture(tag).enabled);
		}
		Assert.False(Texture("finishScreen").enabled);
		Assert.False(OnScreen("finishmenu"));
		Assert.False(Texture("loadingPopUp").enabled);
		Assert.Null(GameObject.FindWithTag("joystick"));
	}

	[Fact]
	public void TheSecondClickOnTheHitButtonStrikesWithTheMetersPowerAndCountsTheStroke()
	{
		Load("Hole1practice");
		Click("hitButton");
		Frames(9);
		// The bar texture is named from the rounded power. Strike power follows Stroke's rule,
		// 0.15 × (9 + 1) = 1.5, the speed expected along −z below.
		Assert.Contains(Engine.drawn, d => d.texture == "powerBar" + Mathf.Round(ballControl.hitPower));

		Click("hitButton");
		Assert.Equal(1, game.noOfHits);
		Assert.Contains("Sound ballHit played on ball(Clone)", Engine.log);
		Vector3 velocity = Ball().rigidbody.velocity;
		Assert.Equal(0, velocity.x, 3);
		Assert.Equal(-1.5f, velocity.z, 3);
	}

	[Fact]
	public void ArrowKeysTurnButtonsAndTheSliderTurnTheCameraAboutTheBallWhichItFollows()
	{
		Load("Hole1practice");
		Transform pivot = GameObject.FindWithTag("camController").transform;
		Assert.Contains("45%", Texts(null));
		Hold(KeyCode.LeftArrow, 20);
		// Each frame of arrow at the 45% slider turns 2700/60 × Deg2Rad ≈ 0.785°, so 20 frames
		// give about 164.29°. The same 20 frames on the right button bring it back to 180.
		Assert.Equal(180 - 20 * 2700 / 60f * Mathf.Deg2Rad, Heading(pivot), 2);

		Rect right = Texture("rightButton").GetScreenRect();
		for (int i = 0; i < 20; i++) {
			Engine.TouchAt(right.x + 10, right.y + 10, TouchPhase.Stationary);
			Engine.Frame();
		}
		Assert.Equal(180, Heading(pivot), 2);

		Rect slider = Engine.drawn.Single(d => d.kind == "slider").rect;
		// A release three quarters of the way down the slider sets it to 75%. The rate then
		// becomes 4500.25/60 × Deg2Rad ≈ 1.309° a frame.
		Click(slider.x + slider.width / 2, slider.y + slider.height * 3 / 4);
		Engine.Frame();
		Assert.Contains("75%", Texts(null));
		Hold(KeyCode.RightArrow, 1);
		Assert.Equal(180 + 4500.25f / 60 * Mathf.Deg2Rad, Heading(pivot), 2);

		// Stroke returns only once the ball is at rest, so this checks that the pivot has caught
		// up with where the ball stopped.
		Stroke(20);
		Assert.Equal(Ball().transform.position, pivot.position);
	}

	[Fact]
	public void TheArrowShowsWhileTheBallRestsAndHidesWhileItMoves()
	{
		Load("Hole1practice");
		Renderer arrow = GameObject.Find("aimArrow").renderer;
		Assert.Equal("arrow", arrow.material.name);
		Click("hitButton");
		Frames(10);
		Click("hitButton");
		Engine.Frame();
		Assert.Equal("invisible", arrow.material.name);
	}

	[Fact]
	public void OutOfBoundsTheBallReturnsAboveItsLastStrokeAndStops()
	{
		Load("Hole1practice");
		// The constructor set fallLimit to 0, so the −5 here comes from the loaded scene.
		Assert.Equal(-5, falllimit.fallLimit);
		// 115 frames at about 0.785° turn the aim near +x, away from the hole, so a 0.15 × 41 =
		// 6.15 strike leaves the course. The ball then reappears 0.2 above the origin, where the
		// stroke was taken.
		Hold(KeyCode.LeftArrow, 115);
		Click("hitButton");
		Frames(40);
		Click("hitButton");
		Frames(120);
		Assert.Contains("Sound ahhhh played on ball(Clone)", Engine.log);
		Assert.Equal(new Vector3(0, 0.2f, 0), Ball().transform.position);
		Assert.Equal(Vector3.zero, Ball().rigidbody.velocity);
	}

	[Fact]
	public void TwoStrokesIntoTheHoleSaveTheScoreAndShowTheFinishScreen()
	{
		Load("Hole1practice");
		// Each Stroke(32) strikes with 0.15 × 33 = 4.95, and two such strokes reach the hole 10
		// units ahead.
		Stroke(32);
		Stroke(32);
		Assert.True(game.isInHole);
		Assert.Equal(2, game.lastScore);
		// Sinking moves the count into lastScore and zeroes noOfHits. The PAR key keeps the
		// strokes, and actualPAR keeps the hole's par of 4.
		Assert.Equal(0, game.noOfHits);
		Assert.Equal(2, PlayerPrefs.GetInt("Hole1practicePAR"));
		Assert.Equal(4, PlayerPrefs.GetInt("Hole1practiceactualPAR"));
		Assert.Equal("Cleared", PlayerPrefs.GetString("Hole1practice"));
		Assert.Contains("Sound ballInHole played on hole", Engine.log);
		Assert.Contains("Sound applause played on hole", Engine.log);
		Assert.True(OnScreen("finishmenu"));
		Assert.True(Texture("finishScreen").enabled);
	}

	[Fact]
	public void TheFinishScreenChecksInItsStarsRetriesWithNoStrokesAndReturnsToTheHoleSelect()
	{
		Load("Hole1practice");
		Sink(3);
		Click("finishcheckin");
		Assert.Contains(Engine.log, line => line.StartsWith("HeyzapLib.checkin") && line.EndsWith("I just got 3 stars on 3D Mini Golf Masters for Android!"));

		// A nonzero count is set so that the retry's reset to 0 can be seen. The two frames after
		// the click let the level load finish.
		game.noOfHits = 2;
		Click("finishretry");
		Frames(2);
		Assert.Equal("Hole1practice", Application.loadedLevelName);
		Assert.Equal(0, game.noOfHits);
		Assert.False(OnScreen("finishmenu"));

		Sink(3);
		Click("finishmenu");
		Frames(2);
		Assert.Equal("LevelSelectPractice", Application.loadedLevelName);
	}

	/// <summary>
	/// Against par 4, the cases are one over par giving 1 star, par giving 2 and one under giving
	/// 3.
	/// </summary>
	[Theory]
	[InlineData(5, 1)]
	[InlineData(4, 2)]
	[InlineData(3, 3)]
	public void TheFinishScreenShowsStarsForTheStrokesAgainstPar(int strokes, int stars)
	{
		Load("Hole1practice");
		Sink(strokes);
		Engine.Frame();
		Assert.Equal(stars, Enumerable.Range(1, 3).Count(k => GameObject.Find("finishStar" + k).guiTexture.texture.name == "starMarked"));
	}

	[Fact]
	public void RetryWhilePlayingShowsTheLoadingOverlayAndReloadsTheHoleWithNoStrokes()
	{
		Load("Hole1practice");
		// The overlay, the hidden hit button and the zeroed count all show in the click's own
		// frame, before the reload completes.
		Stroke(10);
		Click("retryButton");
		Assert.True(Texture("loadingPopUp").enabled);
		Assert.False(GameObject.Find("hitButton").guiTexture.enabled);
		Assert.Equal(0, game.noOfHits);
		Frames(2);
		Assert.Equal("Hole1practice", Application.loadedLevelName);
		Assert.Equal(Vector3.zero, Ball().transform.position);
	}

	/// <summary>
	/// The hole-select scene is picked from the hole scene's name, so each naming family gets one
	/// case.
	/// </summary>
	[Theory]
	[InlineData("Hole3FREE", "LevelSelectFREE")]
	[InlineData("Hole1practice", "LevelSelectPractice")]
	[InlineData("Hole2a", "LevelSelectA")]
	[InlineData("Hole1b", "LevelSelectB")]
	[InlineData("Hole1c", "LevelSelectC")]
	[InlineData("Hole1d", "LevelSelectD")]
	[InlineData("Hole1f", "LevelSelectF")]
	[InlineData("Hole1e", "LevelSelectE")]
	public void TheMenuButtonReturnsToTheHoleSelectThatTheScenesNameChooses(string hole, string holeSelect)
	{
		// The alter callback sets expansion1 before the scene wakes, in every case.
		Load(hole, () => PlayerPrefs.SetInt("expansion1", 1));
		Click("menuButton");
		Frames(2);
		Assert.Equal(holeSelect, Application.loadedLevelName);
	}

	/// <summary>
	/// A stored 0 is replaced by the first result. After that, a lower count replaces the stored
	/// one, while a higher count (6 against 5) leaves it.
	/// </summary>
	[Theory]
	[InlineData(0, 5, 5)]
	[InlineData(5, 4, 4)]
	[InlineData(5, 6, 5)]
	public void TheBestStrokesAreKeptAcrossClears(int stored, int strokes, int best)
	{
		Load("Hole1practice", () => PlayerPrefs.SetInt("Hole1practicePAR", stored));
		Sink(strokes);
		Assert.Equal(best, PlayerPrefs.GetInt("Hole1practicePAR"));
	}

	[Fact]
	public void AHoleThatNoBranchNamesWritesNothing()
	{
		// Hole1 matches no naming branch, so no prefs are written. GetInt returns 0 for a missing
		// key, and a sum of 0 means both int keys are unset.
		Load("Hole1");
		Sink(3);
		Assert.True(game.isInHole);
		Assert.Equal("", PlayerPrefs.GetString("Hole1"));
		Assert.Equal(0, PlayerPrefs.GetInt("Hole1PAR") + PlayerPrefs.GetInt("Hole1actualPAR"));
	}

	/// <summary>
	/// A foreign rigidbody at the hole neither finishes nor touches the count. After a real finish,
	/// putting the ball back and sinking again leaves lastScore at 3 and the count at 7, and plays
	/// the sound once.
	/// </summary>
	[Fact]
	public void OnlyTheBallsFirstEntryFinishesTheHole()
	{
		Load("Hole1practice");
		GameObject stone = new GameObject("stone");
		stone.AddComponent<Rigidbody>();
		stone.AddComponent<Collider>();
		stone.transform.position = GameObject.Find("hole").transform.position;
		game.noOfHits = 3;
		Engine.Frame();
		Assert.False(game.isInHole);
		Assert.Equal(3, game.noOfHits);

		Sink(3);
		Ball().transform.position = Vector3.zero;
		Engine.Frame();
		Sink(7);
		Assert.Equal(3, game.lastScore);
		Assert.Equal(7, game.noOfHits);
		Assert.Single(Engine.log, "Sound ballInHole played on hole");
	}

	/// <summary>
	/// At 0.15 a frame, the meter reaches 18 after about 120 frames. It then falls to about 0 and
	/// climbs again, ending more than 5 above its low.
	/// </summary>
	[Fact]
	public void TheMeterRisesTo18FallsTo0AndRisesAgain()
	{
		Load("Hole1practice");
		Click("hitButton");
		float[] power = Enumerable.Range(0, 300).Select(_ => { Engine.Frame(); return ballControl.hitPower; }).ToArray();
		int top = System.Array.IndexOf(power, power.Max());
		int bottom = System.Array.IndexOf(power, power.Skip(top).Min());
		Assert.InRange(power[top], 17.9f, 18.2f);
		Assert.InRange(top, 115, 121);
		Assert.InRange(power[bottom], -0.2f, 0.1f);
		Assert.True(power[^1] > power[bottom] + 5);
	}

	/// <summary>
	/// A release with button 1 zeroes the power and removes the bar. The next left click therefore
	/// restarts the meter instead of striking, and the count stays 0.
	/// </summary>
	[Fact]
	public void ARightClickCancelsTheMeter()
	{
		Load("Hole1practice");
		Click("hitButton");
		Frames(10);
		Rect hit = GameObject.Find("hitButton").guiTexture.GetScreenRect();
		Click(hit.x + 10, hit.y + 10, 1);
		Assert.Equal(0, ballControl.hitPower);
		Assert.DoesNotContain(Engine.drawn, d => d.texture != null && d.texture.StartsWith("powerBar"));
		Click("hitButton");
		Assert.Equal(0, game.noOfHits);
	}

	/// <summary>
	/// The three clicks fall while the ball is still rolling after the first strike, and none of
	/// them adds a stroke.
	/// </summary>
	[Fact]
	public void NoStrokeIsTakenWhileTheBallMoves()
	{
		Load("Hole1practice");
		Click("hitButton");
		Frames(10);
		Click("hitButton");
		Click("hitButton");
		Click("hitButton");
		Assert.Equal(1, game.noOfHits);
	}

	/// <summary>
	/// The camera is pitched 30° and the heading is turned for 30 frames. The 0.15 × 20 = 3 strike
	/// still has zero y and its full magnitude, along the camera's heading.
	/// </summary>
	[Fact]
	public void TheStrokeGoesAlongTheCamerasHeadingFlattenedWithTheWholePower()
	{
		Load("Hole1practice");
		Transform camera = GameObject.FindWithTag("ballCam").transform;
		camera.localRotation = Quaternion.Euler(30, 0, 0);
		Hold(KeyCode.LeftArrow, 30);
		Click("hitButton");
		Frames(19);
		Click("hitButton");
		Vector3 velocity = Ball().rigidbody.velocity;
		Assert.Equal(0, velocity.y);
		Assert.Equal(3, velocity.magnitude, 3);
		Assert.Equal(Heading(camera), (float)(System.Math.Atan2(velocity.x, velocity.z) * 180 / System.Math.PI + 360) % 360, 2);
	}
}
