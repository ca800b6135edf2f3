/*
 * Drives each ball-control and camera-pivot variant in the first practice hole of the mobile
 * build, with the variants attached by name when the host starts. It checks strokes through the
 * static game state, the ball's velocity and position, the meter textures drawn, the pivot's
 * heading and the gizmo text. It sets static fields such as game.menu and game.isInHole directly
 * to put a control into or out of play.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The controls that the code offers in place of the ones that the hole scenes hold.</summary>
public class ControlVariantTests : Play
{
	static GameObject Ball() => GameObject.FindWithTag("ball");

	/// <summary>Starts the mobile build at Hole1practice with the controls that the start attaches by these names.</summary>
	static void Hole(params string[] controls)
	{
		Host.Start(false, controls);
		Application.LoadLevel("Hole1practice");
		Engine.Frame();
	}

	/// <summary>A ball that falls below the fall limit, which the stand-in's physics never does by itself.</summary>
	static void Fall()
	{
		Ball().transform.position = new Vector3(0, -10, -2);
		Engine.Frame();
	}

	[Fact]
	public void TouchWaitTouchStrikesOnceAlongTheCamerasHeadingWithTheMetersPowerAndAFallenBallGoesBack()
	{
		Hole("ballControlAndroid");
		Touch("hitButton");
		Frames(20);
		Touch("hitButton");

		Assert.Equal(1, game.noOfHits);
		Vector3 velocity = Ball().rigidbody.velocity;
		Assert.Equal(0, velocity.x, 3);
		// Zero x and negative z mean the strike goes straight along negative z; the expected speed
		// is 0.15 times 21, one more than the 20 frames between the presses.
		Assert.Equal(-0.15f * 21, velocity.z, 3);

		Fall();
		// The ball put at y -10 is under the fall limit drawn at y -5, and it comes back 0.2 above
		// the start point at the origin.
		Assert.Equal(new Vector3(0, 0.2f, 0), Ball().transform.position);
	}

	[Fact]
	public void TheHitButtonVariantStrikesAndPutsAFallenBallBackWithThePointerElsewhere()
	{
		Hole("g");
		Click("hitButton");
		Frames(10);
		Click("hitButton");
		Assert.Equal(1, game.noOfHits);
		Assert.Equal(-0.15f * 11, Ball().rigidbody.velocity.z, 3);

		// Moving the pointer off the hit button shows that the fallen ball is put back without a
		// click on the button.
		Engine.MouseAt(0, 0);
		Fall();
		Assert.Equal(new Vector3(0, 0.2f, 0), Ball().transform.position);
		Assert.Equal(Vector3.zero, Ball().rigidbody.velocity);
		Assert.Contains("Sound ahhhh played on ball(Clone)", Engine.log);
	}

	[Theory]
	[InlineData(typeof(ballControl_old))]
	[InlineData(typeof(ballControl_originalSource))]
	public void TheOldVariantsStrikeOnAClickAnywhereOnlyWhilePlayingAndPutAFallenBallBack(Type control)
	{
		Hole(control.Name);
		Click(600, 300);
		Click(600, 300);
		// Until game.menu is the playing menu, clicks anywhere give no stroke.
		Assert.Equal(0, game.noOfHits);

		game.menu = game.gameMenu;
		Click(600, 300);
		Frames(10);
		Click(600, 300);
		Assert.Equal(1, game.noOfHits);
		Assert.Equal(-0.15f * 11, Ball().rigidbody.velocity.z, 3);

		Fall();
		Assert.Equal(new Vector3(0, 0.2f, 0), Ball().transform.position);
		Assert.Contains("Sound ahhhh played on ball(Clone)", Engine.log);

		// With the ball counted as in the hole, further clicks add no stroke.
		game.isInHole = true;
		Click(600, 300);
		Click(600, 300);
		Assert.Equal(1, game.noOfHits);
	}

	[Theory]
	[InlineData("testhole")]
	[InlineData("g testhole")]
	[InlineData("ballControl_old testhole")]
	[InlineData("ballControl_originalSource testhole")]
	public void WithTestholeEachMouseControlStrikesOnTheSecondClickWithTheMetersPowerAlsoWhileTheGameIsPlaying(string controls)
	{
		Hole(controls.Split(' '));
		for (int stroke = 1; stroke <= 2; stroke++) {
			Click("hitButton");
			Frames(10);
			Click("hitButton");
			Assert.Equal(stroke, game.noOfHits);
			Assert.Equal(-0.15f * 11, Ball().rigidbody.velocity.z, 3);
			// The ball is stopped and a frame is run before the menu becomes the playing menu, so
			// the second pass checks the same two clicks while the game is playing.
			Ball().rigidbody.velocity = Vector3.zero;
			Engine.Frame();
			game.menu = game.gameMenu;
		}
	}

	[Theory]
	[InlineData("")]
	[InlineData("g")]
	[InlineData("ballControl_old")]
	[InlineData("ballControl_originalSource")]
	[InlineData("ballControlAndroid")]
	public void AtAFewFramesASecondTheMeterStopsAt18AndAt0(string control)
	{
		// RemoveEmptyEntries turns the empty case into no names at all, so no variant is attached
		// and the control that the scene holds is measured.
		Hole(control.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		game.menu = game.gameMenu;
		// A 0.3-second step moves the meter a long way each frame; the textures checked after 6
		// frames and then after 7 more are its two ends.
		Engine.step = 0.3f;
		if (control == "ballControlAndroid") {
			Touch("hitButton");
		} else {
			Click("hitButton");
		}
		Frames(6);
		Assert.Contains(Engine.drawn, d => d.texture == "powerBar18");
		Frames(7);
		Assert.Contains(Engine.drawn, d => d.texture == "powerBar0");
	}

	[Fact]
	public void TheJoystickPivotFollowsTheBallAndTurnsByMouseThenByJoystickOnlyWhileHeldButNotWhileTheBallIsIn()
	{
		Hole("ballControl_old", "camPivot_originalJoystick");
		Transform pivot = GameObject.FindWithTag("camController").transform;
		Ball().transform.position = new Vector3(1, 0, -3);
		Engine.MouseAt(30, 0);
		Engine.Frame();
		Assert.Equal(Ball().transform.position, pivot.position);
		Assert.Equal(210, Heading(pivot), 2);

		game.isInHole = true;
		Ball().transform.position = Vector3.zero;
		Engine.MouseAt(60, 0);
		Engine.Frame();
		// While the ball is in the hole, neither a moved ball nor another 30-pixel mouse move
		// changes the pivot's place or its heading.
		Assert.Equal(new Vector3(1, 0, -3), pivot.position);
		Assert.Equal(210, Heading(pivot), 2);

		game.isInHole = false;
		Rect stick = Texture("joystick").GetScreenRect();
		// A stationary touch at the joystick's right edge, halfway up, holds the stick to the
		// right; the mouse's next 30 pixels then leave no mark and the heading drops by 0.15.
		Engine.TouchAt(stick.x + stick.width, stick.y + stick.height / 2, TouchPhase.Stationary);
		Engine.MouseAt(90, 0);
		Engine.Frame();
		Assert.Equal(210 - 0.15f, Heading(pivot), 2);
		Engine.Frame();
		Assert.Equal(210 - 0.15f, Heading(pivot), 2);
	}

	[Fact]
	public void TheOldPivotFacesTheBallsHeadingAndStaysPut()
	{
		Hole("ballControl_old", "camPivot_old");
		Transform pivot = GameObject.FindWithTag("camController").transform;
		// The old pivot starts facing the ball's heading, and neither the moved ball nor ten
		// frames of the left arrow move it from the origin or off heading 180.
		Assert.Equal(Heading(Ball().transform), Heading(pivot), 3);
		Ball().transform.position = new Vector3(1, 0, -3);
		Hold(KeyCode.LeftArrow, 10);
		Assert.Equal(Vector3.zero, pivot.position);
		Assert.Equal(180, Heading(pivot), 3);
	}

	[Fact]
	public void TheEditorMarkersDrawTheStartTheFallLimitAndTheCameraPivots()
	{
		Hole("ballControl_old", "camPivot_old", "camPivot_originalJoystick");
		var gizmos = Engine.DrawGizmos();
		Assert.Contains("icon startPoint.png at (0, 0, 0)", gizmos);
		Assert.Contains("line (-100, -5, 0) to (100, -5, 0) RGBA(1, 0, 0, 1)", gizmos);
		Assert.Contains("line (0, -5, -100) to (0, -5, 100) RGBA(1, 0, 0, 1)", gizmos);
		Assert.Contains("sphere at (0, -5, 0) radius 0.5 RGBA(1, 0, 0, 1)", gizmos);
		Assert.Equal(3, gizmos.Count(line => line == "icon camcontrol.png at (0, 0, 0)"));
	}
}
