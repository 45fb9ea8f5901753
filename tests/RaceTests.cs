using UnityEngine;
using Xunit;

public class RaceTests : Play
{
	[Fact]
	public void FingersDriveAndTurnTheRacerToTheGoalAndRestartPutsItBack()
	{
		Load(3);
		Transform racer = GameObject.Find("Racer").transform;
		Player.Finger(0, 100, 100);
		Player.Frames(60);
		Assert.True(racer.position.z > 8);
		Assert.Equal("00:01", Find<UILabel>("Timer").text);
		Assert.True(racer.GetComponent<ParticleSystem>().enableEmission);

		Player.Finger(1, 960, 100);
		Player.Frame();
		Assert.Contains("Animation Racer: UfoRight", Printed);
		Player.Finger(1, 1020, 100);
		Assert.Equal(Screen.width * 0.08f, RaceControls.RacerTurning, 3);
		Player.Finger(1, 700, 100);
		Player.Frame();
		Assert.Equal(-Screen.width * 0.08f, RaceControls.RacerTurning, 3);
		Assert.Contains("Animation Racer: UfoLeft", Printed);
		Player.Lift(1);

		Player.Frames(100);
		Assert.True(GameObject.Find("Victory").activeSelf);
		Player.Lift(0);
		Player.Press("Restart");
		Assert.Equal(0, racer.position.z);
		Assert.Null(GameObject.Find("Victory"));
	}

	[Fact]
	public void NextRaceAfterTheWayBackToTheMenuDrawsControlsAndTimes()
	{
		Load(3);
		Player.Finger(0, 100, 100);
		Player.Frames(200);
		Player.Lift(0);
		Player.Press("BackToMenu");
		Player.Frame();
		Assert.Equal(0, Application.loadedLevel);

		Player.Press("RaceButton");
		Player.Press("RacePack2");
		Player.Frames(2);
		Assert.Equal(4, Application.loadedLevel);
		Assert.True(Drew("DrawTexture buttonTexture"));
		Assert.True(Drew("DrawTexture joystickTexture"));
		Player.Finger(0, 100, 100);
		Player.Frames(60);
		Assert.Equal("00:01", Find<UILabel>("Timer").text);
	}

	[Fact]
	public void TouchTesterListsTheFingersUntilHidden()
	{
		Load(3);
		Player.Finger(2, 500, 500);
		Assert.True(Drew("FingerID: 2"));
		Player.Press("HideTouches");
		Assert.False(Drew("FingerID"));
	}

	[Fact]
	public void ObstacleMovesUpAndTurnsBack()
	{
		Load(3);
		Assert.True(MovesUpAndBack(GameObject.Find("Obstacle").transform, 8, 2));

		// One with the default distance of 2 travels most of it before it turns.
		Assert.True(MovesUpAndBack(new GameObject("SmallObstacle").AddComponent<ObstacleAnimator>().transform, 1.5f, 0.5f));

		// Within 500 frames it rises above top and comes back below bottom.
		static bool MovesUpAndBack(Transform obstacle, float top, float bottom)
		{
			int frames = 0;
			while (obstacle.position.y <= top && frames++ < 500)
			{
				Player.Frame();
			}
			while (obstacle.position.y >= bottom && frames++ < 500)
			{
				Player.Frame();
			}
			return frames < 500;
		}
	}
}
