/*
 * Drives the menus through clicks and sent messages, then checks PlayerData, PlayerPrefs, button
 * states and texts. Covered are upgrades, the rewarded-video earn button, development cheats, the
 * rate-us window and its stars, store links, messages, the loading slider, and the screenshot and
 * top-view keys. Links and screenshots are checked through the lines the Application stub prints,
 * which Game.Run captures and returns.
 */
using TalroDor.VSRATE;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void EngineButtonBuysALevel()
	{
		Game.Start();
		// With 100 gold the click spends 50, saves engine0 as 2 at once and shows 70 as the next
		// cost. Together with 130 at level 5 below, the costs fit 30 + 20 × level.
		PlayerData.instance.AddGold(100);
		Game.Run("click EngineButton");
		Assert.Equal(50, PlayerData.instance.gold);
		Assert.Equal(2, PlayerPrefs.GetInt("engine0"));
		Assert.Equal("LEVEL 2", Game.Get<Text>("EngineLevelText").text);
		Assert.Equal("70", Game.Get<Text>("EngineCostText").text);
	}

	[Fact]
	public void UpgradesStopAtLevel10AndNeedTheGold()
	{
		Game.Start();
		UpgradesMenu menu = Game.Get<UpgradesMenu>("UpgradesMenu");
		PlayerData.instance.gold = 1000;
		PlayerData.instance.engineUpgrades[0] = 5;
		PlayerData.instance.breakUpgrades[0] = 10;
		menu.UpdateText();
		Assert.Equal("130", menu.engineCostText.text);
		// At level 10 the cost text reads COMPLITE and the button is disabled. Calling
		// OnBraekButtonClick directly still leaves the level at 10, so the handler enforces the
		// cap itself.
		Assert.Equal("COMPLITE", menu.breakCostText.text);
		Assert.False(menu.breakButton.interactable);
		menu.OnBraekButtonClick();
		Assert.Equal(10, PlayerData.instance.breakUpgrades[0]);

		// 49 gold is one short of the 50 a level-1 upgrade costs, so the tire click changes
		// neither the level nor the gold.
		PlayerData.instance.gold = 49;
		Game.Run("click TireButton");
		Assert.Equal(1, PlayerData.instance.tireUpgrades[0]);
		Assert.Equal(49, PlayerData.instance.gold);
	}

	[Fact]
	public void EarnButtonFollowsTheRewardedVideo()
	{
		Game.Start();
		Assert.False(Game.Get<Button>("EarnButton").interactable);
		// The flag is set, the menu is disabled and enabled again, and the flag is cleared before
		// the check. The button still reads interactable, so it keeps the state taken when the
		// menu was enabled.
		GMHZ_Show.IncentivizedAvailable = true;
		Scene.Find("UpgradesMenu").SetActive(false);
		Scene.Find("UpgradesMenu").SetActive(true);
		GMHZ_Show.IncentivizedAvailable = false;
		Assert.True(Game.Get<Button>("EarnButton").interactable);
	}

	[Fact]
	public void CheatsAddGoldAndClearDataOnlyInADevelopmentBuild()
	{
		// Start(true) sets Debug.isDebugBuild, and the cheat clicks write to PlayerPrefs at once.
		// The later plain Start shows that all three cheat buttons are inactive outside a debug
		// build.
		Game.Start(true);
		Game.Run("click GetGold");
		Assert.Equal(10001000, PlayerPrefs.GetInt("GoldCurrent"));
		Game.Run("click ClearAllData");
		Assert.False(PlayerPrefs.HasKey("GoldCurrent"));

		Game.Start();
		Assert.False(Game.Active("GetGold") || Game.Active("RefillHealth") || Game.Active("ClearAllData"));
	}

	[Fact]
	public void RateUsWindowRunsThroughItsButtons()
	{
		Game.Start();
		Text label = Game.Get<Text>("ShowRating");
		Assert.Equal("Show Rating Windows", label.text);
		Game.Run("click ShowRating");
		Assert.True(Game.Active("RateUsWindow"));
		Assert.Equal("Hide Rating Windows", label.text);

		// The window opens with its label switched to Hide. Its three buttons open the store page
		// and an email link, and the close button returns the label to Show.
		string output = Game.Run("click RateButton", "click EmailButton", "click CloseButton");
		Assert.Contains("Open URL: market://details?id=com.games3dhere.citydriver", output);
		Assert.Contains("Open URL: mailto:feedback@example.com", output);
		Assert.False(Game.Active("RateUsWindow"));
		Assert.Equal("Show Rating Windows", label.text);
	}

	[Fact]
	public void StarClickLightsTheStarsUpToItAndRaisesTheRating()
	{
		Game.Start();
		Game.Run("click ShowRating");
		int rating = -1;
		// The handler is removed after the clicks, so the static event keeps no listener for later
		// tests. It records the last index raised.
		StarsManager.OnNewratingEventHandler rated = delegate(int index) { rating = index; };
		StarsManager.onNewratingEvent += rated;
		// Star4 then Star2: the second click lowers the rating to 2. Stars 0 to 2 end with alpha 1
		// and stars 3 and 4 with alpha 0.
		Game.Run("click Star4", "click Star2");
		StarsManager.onNewratingEvent -= rated;

		Assert.Equal(2, rating);
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(i <= 2 ? 1 : 0, Game.Get<Image>("Star" + i).color.a);
		}
		// The rate window's raycast filter returns false for this point with a null camera.
		Assert.False(Game.Get<GraphicIgnoreRaycast>("RateUsWindow").IsRaycastLocationValid(new Vector2(1, 2), null));
	}

	[Fact]
	public void StoreLinksOpenThePublisherSearchAndTheGamePage()
	{
		Game.Start();
		string output = Game.Run("click FreeGames", "click RateUsLink");
		// FreeGames opens the store search by publisher, and RateUsLink opens the game's page
		// under the bundle id set in the Application stub.
		Assert.Contains("Open URL: market://search?q=pub:Tailspin+Play", output);
		Assert.Contains("Open URL: market://details?id=com.games3dhere.citydriver", output);
	}

	[Fact]
	public void MessageShowsTextButNotAnEmptyOne()
	{
		Game.Start();
		// An empty text leaves MessageText inactive. Send passes the rest of the command, spaces
		// included, as a single text.
		Game.Get<TextManager>("Message").ShowText("");
		Assert.False(Game.Active("MessageText"));
		Game.Run("send Message ShowText Mission complete");
		Assert.True(Game.Active("MessageText"));
		Assert.Equal("Mission complete", Game.Get<Text>("MessageText").text);
	}

	[Fact]
	public void LoadingSliderFollowsTheSceneLoad()
	{
		Game.Start();
		Game.Run("frames 3");
		// The slider matches the load progress, which the SceneManager stub raises by 0.1 a frame.
		// Three frames give 0.3, and 20 more stop at the 0.9 cap. Four decimal places absorb the
		// float sums.
		Assert.Equal(0.3f, Game.Get<Slider>("LoadingSlider").value, 4);
		Game.Run("frames 20");
		Assert.Equal(0.9f, Game.Get<Slider>("LoadingSlider").value, 4);
	}

	[Fact]
	public void KeysTakeScreenshotsAndTurnTheCameraToTheTopView()
	{
		Game.Start();
		string output = Game.Run("key P");
		Assert.Contains("Screenshot 1.jpg written blank", output);
		// Splitting on "Screenshot" yields one more piece than there are printed lines, so one P
		// press writes two screenshots.
		Assert.Equal(2, output.Split("Screenshot").Length - 1);

		Game.Run("key O");
		Transform camera = Scene.Find("Camera").transform;
		// O gives a top view: the camera sits at 2000 on y, pitched 90 degrees, with a far clip of
		// 3000. The car camera is disabled, while Screenshoter stays enabled.
		Assert.Equal(new Vector3(0, 2000, 0), camera.position);
		Assert.Equal(new Vector3(90, 0, 0), camera.eulerAngles);
		Assert.Equal(3000, camera.GetComponent<Camera>().farClipPlane);
		Assert.False(camera.GetComponent<RCCCarCamera>().enabled);
		Assert.True(camera.GetComponent<Screenshoter>().enabled);
	}
}
