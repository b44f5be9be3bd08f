/*
 * Checks that PlayerData values survive a restart through PlayerPrefs and that quitting clears the
 * tutorial flag. It also checks the level that points give, that the steering buttons set the cars
 * and save the choice, and that the tutorial pauses time until it is closed. Game.Restart keeps
 * the saved data, while Game.Start wipes it.
 */
using UnityEngine;
using Xunit;

public class PlayerDataTests
{
	[Fact]
	public void DataIsSavedAndLoadedAgainAndQuittingClearsTheTutorialFlag()
	{
		Game.Start();
		PlayerData data = PlayerData.instance;
		data.gold = 7;
		data.playerPoint = 260;
		data.steeringType = 0;
		data.selectedCarId = 2;
		data.countWinRace = 4;
		data.engineUpgrades[18] = 9;
		data.breakUpgrades[1] = 3;
		data.tireUpgrades[2] = 5;
		// This is the only save call made, yet every value set above comes back after the restart.
		data.SetTutorialShownAndSave(true);
		Game.Restart();

		data = PlayerData.instance;
		// playerLevel was never set here: 3 is the level that 260 points give.
		Assert.Equal(new[] { 7, 260, 3, 0, 2, 4 }, new[] { data.gold, data.playerPoint, data.playerLevel, data.steeringType, data.selectedCarId, data.countWinRace });
		Assert.Equal(new[] { 9, 3, 5 }, new[] { data.engineUpgrades[18], data.breakUpgrades[1], data.tireUpgrades[2] });
		Assert.True(data.tutorialShow);

		data.gold = 8;
		// Quit saves the gold of 8 set after the last save and clears tutorialShow.
		Engine.Quit();
		Game.Restart();
		Assert.Equal(8, PlayerData.instance.gold);
		Assert.False(PlayerData.instance.tutorialShow);
	}

	[Fact]
	public void LevelFollowsTheTableThenEvery300Points()
	{
		Game.Start();
		PlayerData data = PlayerData.instance;
		// Each case holds points, expected level and points needed for the next level. 999 gives
		// level 5 with 1000 next, and 1000 gives level 6. Past the table each level takes 300
		// more, so 1600 gives level 8 with 1900 next.
		int[][] cases = { new[] { 0, 1, 100 }, new[] { 999, 5, 1000 }, new[] { 1000, 6, 1300 }, new[] { 1600, 8, 1900 } };
		foreach (int[] levelCase in cases)
		{
			data.playerPoint = levelCase[0];
			data.CalculateLevel();
			Assert.Equal(levelCase[1], data.playerLevel);
			Assert.Equal(levelCase[2], data.GetNextLevelNeededPoints());
		}
	}

	[Fact]
	public void SteeringButtonsSetTheCarsAndSaveTheChoice()
	{
		Game.Start();
		RCCCarControllerV2 car = Game.Get<RCCCarControllerV2>("Car5");
		// Wheel saves type 1, Accelerometer saves type 0 and leaves steeringWheelControl on too,
		// and Arrows saves type 2 with both off.
		Game.Run("click Wheel");
		Assert.True(car.steeringWheelControl);
		Assert.False(car.useAccelerometerForSteer);
		Assert.Equal(1, PlayerPrefs.GetInt("SteeringType"));

		Game.Run("click Accelerometer");
		Assert.True(car.useAccelerometerForSteer);
		Assert.True(car.steeringWheelControl);
		Assert.Equal(0, PlayerPrefs.GetInt("SteeringType"));

		Game.Run("click Arrows");
		Assert.False(car.useAccelerometerForSteer || car.steeringWheelControl);
		Assert.Equal(2, PlayerPrefs.GetInt("SteeringType"));
	}

	[Fact]
	public void TutorialPausesUntilClosedAndIsNotShownAgain()
	{
		Game.Start();
		Assert.True(Game.Active("TutorialPanel"));
		// While the tutorial shows, Time.timeScale is 0. Closing it sets 1, and the flag it saves
		// keeps the tutorial hidden after Restart.
		Assert.Equal(0, Time.timeScale);

		Game.Run("click TutorialClose");
		Assert.False(Game.Active("TutorialPanel"));
		Assert.Equal(1, Time.timeScale);

		Game.Restart();
		Assert.False(Game.Active("TutorialPanel"));
		Assert.Equal(1, Time.timeScale);
	}
}
