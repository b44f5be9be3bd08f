using UnityEngine.UI;
using Xunit;

public class UpgradesTests
{
	[Fact]
	public void EngineButtonBuysALevel()
	{
		Game.Start();
		PlayerData.instance.AddGold(100);
		Game.Run("click TutorialClose", "click EngineButton");
		Assert.Equal(50, PlayerData.instance.gold);
		Assert.Equal(2, PlayerData.instance.engineUpgrades[0]);
		Assert.Equal("LEVEL 2", Game.Get<Text>("EngineLevelText").text);
		Assert.Equal("70", Game.Get<Text>("EngineCostText").text);
	}
}
