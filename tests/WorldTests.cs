/*
 * Checks the running world. A restart puts the camera and steering on the saved car and the bots
 * on waypoints. Also covered are water rescue, the ad and borders on level-up, the object pool,
 * velocity damping and the obstacle reset. Positions are compared with the tolerant Vector3
 * equality of the stub, and frames advance through Game.Run.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
	[Fact]
	public void StartPutsBotsOnTheWaypointsAndTheCameraAndSteeringOnTheSavedCar()
	{
		Game.Start();
		PlayerData.instance.selectedCarId = 3;
		PlayerData.instance.steeringType = 1;
		PlayerData.instance.SetTutorialShownAndSave(true);
		Game.Restart();

		// The camera follows the saved Car3, and Car0 is inactive. Steering type 1 still reaches
		// inactive Car0 as well as Car18.
		Assert.Same(Scene.Find("Car3").transform, Game.Get<RCCCarCamera>("Camera").playerCar);
		Assert.False(Game.Active("Car0"));
		Assert.True(Game.Get<RCCCarControllerV2>("Car0").steeringWheelControl);
		Assert.False(Game.Get<RCCCarControllerV2>("Car18").useAccelerometerForSteer);

		// BotCar and the pooled clones start on waypoints. After 10 frames BotCar has moved 2
		// along x, and the car clone stands at (50, 0, 2).
		Assert.Equal(Game.Position("Waypoint0"), Game.Position("BotCar"));
		Assert.Equal(Game.Position("Waypoint1"), Game.Position("CarTemplate(Clone)"));
		Assert.Equal(Game.Position("Waypoint0"), Game.Position("HumanTemplate(Clone)"));
		Game.Run("frames 10");
		Assert.Equal(new Vector3(2, 0, 0), Game.Position("BotCar"));
		Assert.Equal(new Vector3(50, 0, 2), Game.Position("CarTemplate(Clone)"));
	}

	[Fact]
	public void CarFallenIntoWaterIsRescued()
	{
		Game.Start();
		// Car0, falling at (0, -5, 3) into Water, is put at RescuePoint, turned to 90 degrees
		// about y and stopped.
		Game.Run("push Car0 0 -5 3", "enter Water Car0");
		Assert.Equal(Game.Position("RescuePoint"), Game.Position("Car0"));
		Assert.Equal(new Vector3(0, 90, 0), Scene.Find("Car0").transform.eulerAngles);
		Assert.Equal(Vector3.zero, Game.Get<Rigidbody>("Car0").velocity);
	}

	[Fact]
	public void LevelUpShowsTheAdAndOpensABorderHalfASecondLater()
	{
		Game.Start();
		// 100 points raise the level: within 20 frames the ad line is printed and Border0 opens.
		// Ten frames later Border0 is closed and Border1 is open.
		string output = Game.Run("click TutorialClose", "send PlayerData AddPlayerPoints 100", "frames 20");
		Assert.Contains("Full-screen ad shown", output);
		Assert.True(Game.Active("Border0"));

		Game.Run("frames 10");
		Assert.False(Game.Active("Border0"));
		Assert.True(Game.Active("Border1"));
	}

	[Fact]
	public void PoolHandsOutAFreeObjectGrowsWhenNoneIsFreeAndTakesItBack()
	{
		Game.Start();
		MonoPull pull = Game.Get<MonoPull>("Pull");
		Transform cars = Scene.Find("Cars").transform;

		// With no free object under Cars, the pool makes a fourth child there and hands it out
		// with CarAI enabled. A returned BotCar is deactivated and reused by the next Pop, so the
		// count stays at 4.
		GameObject grown = pull.Pop("Cars");
		Assert.Equal(4, cars.childCount);
		Assert.Same(cars, grown.transform.parent);
		Assert.True(grown.GetComponent<CarAI>().enabled);

		pull.Return(Scene.Find("BotCar"));
		Assert.False(Game.Active("BotCar"));
		Assert.Same(Scene.Find("BotCar"), pull.Pop("Cars"));
		Assert.Equal(4, cars.childCount);
	}

	[Fact]
	public void VelocityJumpsAreDamped()
	{
		Game.Start();
		Rigidbody body = Game.Get<Rigidbody>("Car0");
		// A change of 0.3 passes whole. A jump to 1 leaves 0.27, which is 0.9 times the velocity
		// before. The next jump to 2 leaves 0.27 × 0.81.
		Game.Run("push Car0 0.3 0 0", "frames 1");
		Assert.Equal(new Vector3(0.3f, 0, 0), body.velocity);

		Game.Run("push Car0 1 0 0", "frames 1");
		Assert.Equal(new Vector3(0.27f, 0, 0), body.velocity);

		Game.Run("push Car0 2 0 0", "frames 1");
		Assert.Equal(new Vector3(0.27f * 0.81f, 0, 0), body.velocity);

		// Disabling and enabling Car0 clears the damping, so the push to 3 stands unchanged.
		Game.Run("push Car0 3 0 0");
		Scene.Find("Car0").SetActive(false);
		Scene.Find("Car0").SetActive(true);
		Game.Run("frames 1");
		Assert.Equal(new Vector3(3, 0, 0), body.velocity);
	}

	[Fact]
	public void ObstaclesAreResetWhenEnabledAgain()
	{
		Game.Start();
		GameObject obstacles = Scene.Find("Obstacles");
		Transform cone = Scene.Find("Cone").transform;
		obstacles.SetActive(true);
		cone.position = new Vector3(9, 9, 9);
		cone.eulerAngles = new Vector3(0, 45, 0);

		// The cone is moved while Obstacles is active. Disabling and enabling the group puts it
		// back at (2, 0, 30) with zero rotation.
		obstacles.SetActive(false);
		obstacles.SetActive(true);
		Assert.Equal(new Vector3(2, 0, 30), cone.position);
		Assert.Equal(Vector3.zero, cone.eulerAngles);
	}
}
