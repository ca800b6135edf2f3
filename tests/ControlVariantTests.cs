using UnityEngine;
using Xunit;

/// <summary>The controls that the code offers in place of the ones that the scenes hold.</summary>
public class ControlVariantTests : Play
{
	/// <summary>Swaps the ball's stroke control for another, with the same art and sounds.</summary>
	static T SwapStrokeControl<T>() where T : MonoBehaviour
	{
		ballControl mouse = BallPrefab().GetComponent<ballControl>();
		mouse.enabled = false;
		T control = BallPrefab().AddComponent<T>();
		foreach (string field in new[] { "pBar", "gSkin", "ahhhhSound", "ballHitSound" }) {
			typeof(T).GetField(field).SetValue(control, typeof(ballControl).GetField(field).GetValue(mouse));
		}
		return control;
	}

	[Fact]
	public void TouchWaitTouchStrikesOnceAlongTheCamerasHeadingWithTheMetersPower()
	{
		ballControlAndroid.hitPower = 0;
		Load("Hole1practice", () => SwapStrokeControl<ballControlAndroid>());
		Touch("hitButton");
		Frames(20);
		Touch("hitButton");

		Assert.Equal(1, game.noOfHits);
		Vector3 velocity = GameObject.FindWithTag("ball").rigidbody.velocity;
		Assert.Equal(0, velocity.x, 3);
		Assert.Equal(-0.15f * 21, velocity.z, 3);
	}
}
