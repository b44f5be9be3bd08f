/*
 * Shows gold and the engine, brake and tire upgrade levels of the car selected in the garage,
 * prices each next upgrade, and sells it. UpdateText computes the costs that the click handlers
 * charge. It must run before a purchase, and again after one to refresh levels and prices, because
 * the handlers only change and save PlayerData.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradesMenu : MonoBehaviour 
{
	public GarageMenu garage;

	public Text goldText;

	public Text engineLevelText;
	public Text breakLevelText;
	public Text tireLevelText;

	/// <summary>
	/// Cost is startCost + (level - 1) * upgradeStep, so level 1 costs 50 and level 9 costs 210.
	/// </summary>
	int startCost = 50;
	int upgradeStep = 20;
	int costEngine;
	int costBreak;
	int costTire;

	public Text engineCostText;
	public Text breakCostText;
	public Text tireCostText;

	public Button engineButton;
	public Button breakButton;
	public Button tireButton;
	public Button earnButton;

	void OnEnable()
	{
		// The earn button reflects GMHZ_Show.IncentivizedAvailable as it was when the menu was
		// enabled; it is not checked again later.
		earnButton.interactable = GMHZ_Show.IncentivizedAvailable;
        UpdateText();
    }

	public void UpdateText()
	{
        goldText.text = PlayerData.instance.gold.ToString();
		
		engineLevelText.text = "LEVEL " + PlayerData.instance.engineUpgrades[garage.curItem].ToString();
		breakLevelText.text = "LEVEL " + PlayerData.instance.breakUpgrades[garage.curItem].ToString();
		tireLevelText.text = "LEVEL " + PlayerData.instance.tireUpgrades[garage.curItem].ToString();
		
		costEngine = startCost + (PlayerData.instance.engineUpgrades[garage.curItem] -  1) * upgradeStep;
		costBreak = startCost + (PlayerData.instance.breakUpgrades[garage.curItem] -  1) * upgradeStep;
		costTire = startCost + (PlayerData.instance.tireUpgrades[garage.curItem] -  1) * upgradeStep;

		// Level 10 is the cap: the price is replaced by a fixed label and the button is disabled.
		if(PlayerData.instance.engineUpgrades[garage.curItem] < 10)
		{
			engineCostText.text = costEngine.ToString();
			engineButton.interactable = true;
		}
		else
		{
			engineCostText.text = "COMPLITE";
			engineButton.interactable = false;
		}
		
		if(PlayerData.instance.breakUpgrades[garage.curItem] < 10)
		{
			breakCostText.text = costBreak.ToString();
			breakButton.interactable = true;
		}
		else
		{
			breakCostText.text = "COMPLITE";
			breakButton.interactable = false;
		}
		
		if(PlayerData.instance.tireUpgrades[garage.curItem] < 10)
		{
			tireCostText.text = costTire.ToString();
			tireButton.interactable = true;
		}
		else
		{
			tireCostText.text = "COMPLITE";
			tireButton.interactable = false;
		}
	}

	public void OnEngineButtonClick()
	{
		// The cap and the gold balance are checked again here because the cost was computed at the
		// last UpdateText call.
		if(PlayerData.instance.engineUpgrades[garage.curItem] < 10 && PlayerData.instance.gold >= costEngine)
		{
			PlayerData.instance.gold-=costEngine;
			PlayerData.instance.engineUpgrades[garage.curItem]++;
            PlayerData.instance.SaveData();
		}
	}
	
	public void OnBraekButtonClick()
	{
		if(PlayerData.instance.breakUpgrades[garage.curItem] < 10 && PlayerData.instance.gold >= costBreak)
		{
			PlayerData.instance.gold-=costBreak;
			PlayerData.instance.breakUpgrades[garage.curItem]++;
            PlayerData.instance.SaveData();
		}
	}
	
	public void OnTireButtonClick()
	{
		if(PlayerData.instance.tireUpgrades[garage.curItem] < 10 && PlayerData.instance.gold >= costTire)
		{
			PlayerData.instance.gold-=costTire;
			PlayerData.instance.tireUpgrades[garage.curItem]++;
            PlayerData.instance.SaveData();
		}
	}
}
