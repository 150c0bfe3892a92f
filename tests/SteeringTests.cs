/*
 * Checks the steering wheel's static angle against mouse drags. Mouse y counts from the bottom, so
 * GUI y 500 becomes Screen.height - 500.
 */
using UnityEngine;
using Xunit;

public class SteeringTests
{
	// The wheel is centred at (200, 500) in GUI pixels: (200, Screen.height - 500) for the mouse.
	public SteeringTests()
	{
		Scenes.Wheel(200f, 500f);
	}

	[Fact]
	public void AQuarterTurnDragTurnsItBy90ThenReleaseLeavesPointOne()
	{
		float before = steering.angle;
		// The drag goes from 40 px right of the centre to 40 px below it, which is a quarter turn.
		Scenes.Mouse(240f, Screen.height - 500f, true);
		Scenes.Mouse(200f, Screen.height - 540f, true);
		Assert.Equal(before + 90f, steering.angle, 3);
		Scenes.Mouse(200f, Screen.height - 540f, false);
		// On release the angle is set to 0.1 whatever it was.
		Assert.Equal(0.1f, steering.angle);
	}

	[Fact]
	public void APressOutsideTurnsNothing()
	{
		float before = steering.angle;
		// Points this far from the wheel turn nothing.
		Scenes.Mouse(600f, 100f, true);
		Scenes.Mouse(650f, 200f, true);
		Assert.Equal(before, steering.angle);
		Scenes.Mouse(650f, 200f, false);
	}
}
