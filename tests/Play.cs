using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game's scenes as example/ builds them, from a fresh engine stand-in and with the
/// scripts' static values at their start. A script's exception, which the stand-in logs and goes
/// on from, fails the test.
/// </summary>
public abstract class Play : IDisposable
{
	protected Play()
	{
		game.noOfHits = game.lastScore = game.menu = testhole.menu = 0;
		game.isInHole = testhole.isInHole = false;
		ballControl.hitPower = ballControlAndroid.hitPower = g.hitPower = ballControl_old.hitPower = ballControl_originalSource.hitPower = 0;
		g.speedX = g.speedY = g.speedZ = ballControl_old.speedX = ballControl_old.speedY = ballControl_old.speedZ = 0;
		ballControl_originalSource.speedX = ballControl_originalSource.speedY = ballControl_originalSource.speedZ = 0;
		falllimit.fallLimit = 0;
	}

	public void Dispose() => Assert.DoesNotContain(Engine.log, line => line.StartsWith("Exception"));

	/// <summary>Starts the mobile build at its main menu.</summary>
	protected static void Mobile()
	{
		Host.Start(false);
		Engine.Frame();
	}

	/// <summary>
	/// Starts the mobile build at the scene, which alter may change as it is built, before it wakes:
	/// a control attached in place of the one that the scene holds.
	/// </summary>
	protected static void Load(string scene, Action alter = null)
	{
		Engine.Start(Host.mobileBuild, name => { Scenes.Build(name); alter?.Invoke(); }, 800, 480);
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	/// <summary>Starts the desktop build at its menu and starts the round: Hole1 loads.</summary>
	protected static void Desktop()
	{
		Host.Start(true);
		Engine.Frame();
		ClickButton("startgame");
		Engine.Frame();
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++) {
			Engine.Frame();
		}
	}

	/// <summary>A left release over the middle of the GUITexture of the object with this name or tag, and the frame.</summary>
	protected static void Click(string name)
	{
		Rect r = (GameObject.Find(name) ?? GameObject.FindWithTag(name)).guiTexture.GetScreenRect();
		Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>A finger touching down over the middle of the object's GUITexture, and the frame.</summary>
	protected static void Touch(string name)
	{
		Rect r = GameObject.Find(name).guiTexture.GetScreenRect();
		Engine.TouchAt(r.x + r.width / 2, r.y + r.height / 2, TouchPhase.Began);
		Engine.Frame();
	}

	protected static void Click(float x, float y, int button = 0)
	{
		Engine.MouseAt(x, y);
		Engine.MouseUp(button);
		Engine.Frame();
	}

	/// <summary>A left release over the middle of the button that OnGUI last drew in this style.</summary>
	protected static void ClickButton(string style)
	{
		Rect r = Engine.drawn.Last(d => d.kind == "button" && d.style == style).rect;
		Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>The texts that OnGUI last drew in this style.</summary>
	protected static string[] Texts(string style) => Engine.drawn.Where(d => d.style == style).Select(d => d.text).ToArray();

	/// <summary>
	/// A stroke with the hit button: the first click starts the meter, which rises 0.15 a frame,
	/// and the click after the given frames strikes with 0.15 × (frames + 1); then the ball rolls
	/// to rest.
	/// </summary>
	protected static void Stroke(int frames)
	{
		Click("hitButton");
		Frames(frames);
		Click("hitButton");
		Rigidbody ball = GameObject.FindWithTag("ball").rigidbody;
		for (int i = 0; i < 1000 && ball.velocity.magnitude > 0; i++) {
			Engine.Frame();
		}
	}

	/// <summary>The ball put into the hole after the given strokes.</summary>
	protected static void Sink(int strokes)
	{
		game.noOfHits = strokes;
		GameObject.FindWithTag("ball").transform.position = GameObject.Find("hole").transform.position;
		Engine.Frame();
	}

	protected static void Hold(KeyCode key, int frames)
	{
		for (int i = 0; i < frames; i++) {
			Engine.KeyHeld(key);
			Engine.Frame();
		}
	}

	/// <summary>The heading about y, in degrees, that the transform faces.</summary>
	protected static float Heading(Transform t) => (float)(Math.Atan2(t.forward.x, t.forward.z) * 180 / Math.PI + 360) % 360;

	protected static GUITexture Texture(string tag) => GameObject.FindWithTag(tag).guiTexture;
}
