using System;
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
		game.noOfHits = game.lastScore = game.menu = 0;
		game.isInHole = false;
		ballControl.hitPower = 0;
		falllimit.fallLimit = 0;
	}

	public void Dispose() => Assert.DoesNotContain(Engine.log, line => line.StartsWith("Exception"));

	/// <summary>Starts the mobile build at its main menu.</summary>
	protected static void Mobile()
	{
		Host.Start(false);
		Engine.Frame();
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++) {
			Engine.Frame();
		}
	}

	/// <summary>A left release over the middle of the object's GUITexture, and the frame.</summary>
	protected static void Click(string name)
	{
		Rect r = GameObject.Find(name).guiTexture.GetScreenRect();
		Click(r.x + r.width / 2, r.y + r.height / 2);
	}

	protected static void Click(float x, float y, int button = 0)
	{
		Engine.MouseAt(x, y);
		Engine.MouseUp(button);
		Engine.Frame();
	}

	protected static GUITexture Texture(string tag) => GameObject.FindWithTag(tag).guiTexture;
}
