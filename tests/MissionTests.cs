/*
 * Plays missions from their map icons. Starting one enables the obstacles and its checkpoints,
 * disables the mission points and puts Car0 at the mission's point. Checkpoints count only in
 * order, the last one wins and saves the reward, and the timer can end a mission unwon. Mission
 * ids and the checkpoint radius are also checked after setup.
 */
using UnityEngine;
using Xunit;

public class MissionTests
{
	[Fact]
	public void MissionFromItsMapIconIsWonThroughItsCheckpointsInOrder()
	{
		Game.Start();
		// Car0 is given a velocity before the mission starts, yet it still ends exactly at
		// MissionPoint0.
		Game.Run("click TutorialClose", "push Car0 5 0 0", "send MapIcon0 OnMouseUp");
		Assert.True(Game.Active("Obstacles"));
		Assert.False(Game.Active("MissionPoints"));
		Assert.True(Game.Active("Mission0Checkpoints"));
		Assert.Equal(Game.Position("MissionPoint0"), Game.Position("Car0"));

		// Each checkpoint passed is disabled, and after two of the three no win is counted yet.
		Game.Run("enter Checkpoint00 Car0", "enter Checkpoint01 Car0");
		Assert.False(Game.Active("Checkpoint01"));
		Assert.Equal(0, PlayerData.instance.countWinRace);

		Game.Run("enter Checkpoint02 Car0");
		Assert.False(Game.Active("Obstacles"));
		Assert.False(Game.Active("Mission0Checkpoints"));
		Assert.True(Game.Active("MissionPoints"));
		// The last checkpoint ends the mission, and the win count and 100 points reach PlayerPrefs
		// at once.
		Assert.Equal(1, PlayerPrefs.GetInt("countWinRace"));
		Assert.Equal(100, PlayerPrefs.GetInt("playerPoint"));
	}

	[Fact]
	public void TimerLosesTheMissionAndOnlyTheNextCheckpointCounts()
	{
		Game.Start();
		// Checkpoint11 entered before Checkpoint10 stays active, since only the next checkpoint in
		// order counts.
		Game.Run("click TutorialClose", "send MapIcon1 OnMouseUp", "enter Checkpoint11 Car0");
		Assert.True(Game.Active("Checkpoint11"));

		// 490 frames after Checkpoint10 the mission still runs, and 20 more end it by the timer.
		// The time limit thus lies between 490 and 510 frames, and the late entry into
		// Checkpoint11 earns no win or points.
		Game.Run("enter Checkpoint10 Car0", "frames 490");
		Assert.False(Game.Active("Checkpoint10"));
		Assert.True(Game.Active("Mission1Checkpoints"));

		Game.Run("frames 20", "enter Checkpoint11 Car0");
		Assert.False(Game.Active("Mission1Checkpoints"));
		Assert.True(Game.Active("MissionPoints"));
		Assert.Equal(0, PlayerData.instance.countWinRace);
		Assert.Equal(0, PlayerData.instance.playerPoint);
	}

	[Fact]
	public void MissionPointsAreNumberedInOrderOrAtRandomWithinTheMissions()
	{
		Game.Start();
		GetMissionPoint[] points = { Game.Get<GetMissionPoint>("MissionPoint0"), Game.Get<GetMissionPoint>("MissionPoint1") };
		// The ids start in scene order, 0 and 1. Twenty runs of SetRandomIds must each keep every
		// id within the two missions.
		Assert.Equal(new[] { 0, 1 }, new[] { points[0].missionId, points[1].missionId });

		for (int i = 0; i < 20; i++)
		{
			Game.Run("send MissionPoints SetRandomIds");
			Assert.InRange(points[0].missionId, 0, 1);
			Assert.InRange(points[1].missionId, 0, 1);
		}
	}

	[Fact]
	public void CheckpointRadiusGrowsOnce()
	{
		Game.Start();
		Game.Run("send MapIcon0 OnMouseUp");
		GameObject checkpoints = Scene.Find("Mission0Checkpoints");
		checkpoints.SetActive(false);
		checkpoints.SetActive(true);
		// The checkpoints are enabled once by the mission start and again by the toggle. The
		// radius still ends at 0.6, so the growth is not repeated on each enable.
		Assert.Equal(0.6f, Game.Get<SphereCollider>("Checkpoint00").radius, 5);
	}
}
