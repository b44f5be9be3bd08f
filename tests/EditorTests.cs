/*
 * Checks the scene's editor helpers. Named menu items renumber checkpoints, set car masses, thin
 * the terrain's trees and clear saved data. The box spawner fills a grid, shows crates by count
 * and spawns frame by frame. Each test begins with Game.Start, which removes every object and all
 * saved data and rebuilds the scene, so no test relies on an earlier one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EditorTests
{
	[Fact]
	public void MenuItemsNumberCheckpointsSetWeightsRemoveTreesAndClearData()
	{
		Game.Start();
		Game.Run("send MapIcon0 OnMouseUp");
		// Checkpoint00 gets a wrong index first, so the check below shows that SetIds renumbers
		// every checkpoint under Mission0Checkpoints to 0, 1, 2.
		Game.Get<Checkpoint>("Checkpoint00").checkpointIndex = 7;
		Game.Run("send Mission0Checkpoints SetIds", "send Car0 SetWeight", "send Car1 SetWeight", "send Terrain RemoveTree", "send PlayerData ClearData");

		Assert.Equal(new[] { 0, 1, 2 }, Scene.Find("Mission0Checkpoints").transform.GetComponentsInChildren<Checkpoint>().Select(c => c.checkpointIndex));
		// The same SetWeight message gives Car0 a mass of 1500, while Car1 ends at 1, the default
		// mass in the Rigidbody stub.
		Assert.Equal(1500, Game.Get<Rigidbody>("Car0").mass);
		Assert.Equal(1, Game.Get<Rigidbody>("Car1").mass);
		// Assert.Equal compares the sequences in order, so this also fixes the order of the four
		// trees that remain.
		Assert.Equal(new float[] { 5, 4, 2, 1 }, Game.Get<TerrainCollider>("Terrain").terrainData.treeInstances.Select(t => t.position.x));
		Assert.False(PlayerPrefs.HasKey("GoldCurrent"));
	}

	[Fact]
	public void BoxSpawnerFillsTheGridAndShowsBoxesByCount()
	{
		Game.Start();
		ObjectLimiter limiter = Game.Get<ObjectLimiter>("Limiter");
		// The Boxes parent is moved off the origin, so the localPosition check below shows that
		// crates are placed relative to it.
		Scene.Find("Boxes").transform.position = new Vector3(5, 0, 0);
		limiter.Spawn();
		// Names carry the grid cell, and the last index runs 0 to 2 before the middle one steps.
		// The fourth crate, [0:1:0], sits 0.3 up, so the middle index is a 0.3 step on y.
		Assert.Equal(new[] { "Crate[0:0:0]", "Crate[0:0:1]", "Crate[0:0:2]", "Crate[0:1:0]" }, limiter.listObj.Select(o => o.name));
		Assert.Equal(new Vector3(0, 0.3f, 0), limiter.listObj[3].transform.localPosition);

		// Set(2) shows the first two crates in list order and hides the rest. A negative count
		// shows every crate, and ClearSet hides them all.
		limiter.Set(2);
		Assert.Equal(new[] { true, true, false, false }, limiter.listObj.Select(o => o.activeSelf));
		limiter.Set(-1);
		Assert.All(limiter.listObj, o => Assert.True(o.activeSelf));
		limiter.ClearSet();
		Assert.All(limiter.listObj, o => Assert.False(o.activeSelf));

		// The list ends with 2 entries, not 6, so a new spawn replaces the crates listed before.
		limiter.Spawn(2);
		Assert.Equal(2, limiter.listObj.Count);

		limiter.ClearSpawn();
		Assert.Empty(limiter.listObj);
		Assert.Equal(0, Scene.Find("Boxes").transform.childCount);

		// The tutorial is closed first because Time.timeScale is 0 while it shows. SpawnIC spawns
		// over frames: after 100 frames between 15 and 26 crates exist, and after 200 frames the
		// full 27.
		Game.Run("click TutorialClose", "send Boxes SpawnIC", "frames 100");
		Assert.InRange(limiter.listObj.Count, 15, 26);
		Game.Run("frames 100");
		Assert.Equal(27, limiter.listObj.Count);
		// The 27th crate, the last of the 3 by 3 by 3 grid, is two 0.3 steps up and two 0.5 steps
		// along x and z.
		Assert.Equal(new Vector3(1, 0.6f, 1), limiter.listObj[26].transform.localPosition);
	}
}
