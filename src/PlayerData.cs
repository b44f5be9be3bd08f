/*
 * Keeps the player's progress (gold, points and level, selected car, steering type, wins and
 * per-car upgrade levels) in one object that persists across scenes, and mirrors it to
 * PlayerPrefs. The instance property returns the first object that awoke, and creates one if none
 * exists. Awake builds the fixed tables; then the first instance loads saved values, or defaults
 * if nothing was saved. AddGold and AddPlayerPoints save immediately, and the level is recomputed
 * from points whenever points are loaded or added.
 */
using UnityEngine;
using System.Collections;

public class PlayerData : MonoBehaviour 
{
    private static PlayerData _instance;
    public static PlayerData instance
    {
        get
        {
            if (!_instance)
            {
                // Before any PlayerData has awakened, one is made on its own GameObject; its Awake
                // loads the saved data.
                _instance = new GameObject("PlayerData").AddComponent<PlayerData>();
            }

            return _instance;
        }

        set
        {
            _instance = value;
        }
    }

    public int gold;
    public bool tutorialShow;
    public string loadSceneName = string.Empty;
    public int selectedCarId;
    public int steeringType = 2;
    public int playerLevel = 1;

    [HideInInspector]
    public int[] engineUpgrades;
    [HideInInspector]
    public int[] breakUpgrades;
    [HideInInspector]
    public int[] tireUpgrades;
    [HideInInspector]
    public int[] startEngine;
    [HideInInspector]
    public int[] countRaceToOpen;
    public int countWinRace;
    public int playerPoint;

    [HideInInspector]
    public int[] pointsToLevelUp;

    /// <summary>
    /// Points needed for each extra level once every threshold in pointsToLevelUp has been passed.
    /// </summary>
    private int pointToUpAfterMaxLevel = 300;

    private void Awake()
    {
        // The tables are built before LoadData runs, because LoadData calls CalculateLevel, which
        // reads pointsToLevelUp.
        SetPointsToLevelUp();

        SetStartEngine();
        SetNeedToOpen();

        // The first PlayerData survives scene loads and loads saved data; any later copy destroys
        // its own GameObject.
        if (_instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;

            LoadData();
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    private void Initialize()
    {
        engineUpgrades = new int[19];
        breakUpgrades = new int[19];
        tireUpgrades = new int[19];

        for (int i = 0; i < 19; i++)
        {
            engineUpgrades[i] = 1;
            breakUpgrades[i] = 1;
            tireUpgrades[i] = 1;
        }
		countWinRace = 0;
        tutorialShow = false;
    }

    public void AddGold(int amount)
    {
        gold += amount;
        SaveData();
    }
    
    public void LoadData()
    {
        Debug.Log("Load data");
        // If the GoldCurrent key exists, data was saved before; otherwise the defaults are used.
        if (!PlayerPrefs.HasKey("GoldCurrent"))
        {
            LoadDefault();
        }
        else
        {
            gold = PlayerPrefs.GetInt("GoldCurrent");
            steeringType = PlayerPrefs.GetInt("SteeringType");
            playerPoint = PlayerPrefs.GetInt("playerPoint");
            CalculateLevel();
            selectedCarId = PlayerPrefs.GetInt("SelectedCarId");
            countWinRace = PlayerPrefs.GetInt("countWinRace");

            for (int i = 0; i < 19; i++)
            {
                engineUpgrades[i] = PlayerPrefs.GetInt("engine" + i.ToString());
                breakUpgrades[i] = PlayerPrefs.GetInt("break" + i.ToString());
                tireUpgrades[i] = PlayerPrefs.GetInt("tire" + i.ToString());
            } 

            tutorialShow = PlayerPrefs.GetInt("tutorialShow") == 1;
        }
    }

    void LoadDefault()
    {
        // Debug builds start with 10,000,000 gold.
        if (Debug.isDebugBuild)
            gold = 10000000;
        
        selectedCarId = 0;
        Initialize();
    }

    public void SaveData()
    {
        PlayerPrefs.SetInt("SteeringType", steeringType);

        PlayerPrefs.SetInt("GoldCurrent", gold);
        PlayerPrefs.SetInt("SelectedCarId", selectedCarId);
		PlayerPrefs.SetInt ("countWinRace", countWinRace);
        PlayerPrefs.SetInt("playerPoint", playerPoint);

        for (int i = 0; i < 19; i++)
        {
            PlayerPrefs.SetInt("engine" + i.ToString(), engineUpgrades[i]);
            PlayerPrefs.SetInt("break" + i.ToString(), breakUpgrades[i]);
            PlayerPrefs.SetInt("tire" + i.ToString(), tireUpgrades[i]);
        } 
        PlayerPrefs.SetInt("tutorialShow", tutorialShow ? 1 : 0);
        PlayerPrefs.Save();
    }
    private void OnApplicationQuit()
    {
        // The tutorial flag is saved as false on quit, so Tutorial opens its panel again on the
        // next launch.
        SetTutorialShownAndSave(false);
        SaveData();
    }

    public void SetTutorialShownAndSave(bool isSet)
    {
        tutorialShow = isSet;
        PlayerPrefs.SetInt("tutorialShow", tutorialShow ? 1 : 0);
        SaveData();
    }

	[ContextMenu("Clear")]
	public void ClearData()
	{
		// Deletes every PlayerPrefs key, not only these. Initialize then resets upgrades, wins and
		// the tutorial flag, while gold, points and the selected car keep their in-memory values
		// until the next save.
		PlayerPrefs.DeleteAll();
		Initialize();
	}

	void SetStartEngine()
	{
		startEngine = new int[] {2000, 2100, 2200, 2300, 2400, 2500, 2400, 2700, 2900, 2600, 2500, 3000, 2900, 3100, 3200, 3400, 3500, 3600, 3500};
	}

	void SetNeedToOpen()
	{
		countRaceToOpen = new int[] {0, 3, 7, 12, 18, 25, 33, 40, 19999999, 19999999, 19999999, 19999999, 19999999, 19999999, 19999999, 19999999, 19999999, 19999999, 19999999};
	}

    void SetPointsToLevelUp()
    {
        pointsToLevelUp = new int[] { 0, 100, 250, 400, 700, 1000 };
    }

    public void AddPlayerPoints(int count)
    {
        // ShowNow is called only when the recomputed level is higher than the level before the
        // points were added.
        int levelBefore = playerLevel;

        playerPoint += count;
        CalculateLevel();
        SaveData();
        if (playerLevel > levelBefore)
        {
            GMHZ_Show.Instance.ShowNow();
        }
    }

    public void CalculateLevel()
    {
        // Counts the thresholds reached. For example, 450 points passes 0, 100, 250 and 400,
        // giving level 4, and starts OpenBorder for 1, 2 and 3. With 1650 points, all six
        // thresholds pass for level 6, and (1650-1000)/300 = 2 more levels give 8.
        playerLevel = 0;
        for (int i = 0; i < pointsToLevelUp.Length; i++)
        {
            if (playerPoint >= pointsToLevelUp[i])
            {
                if(playerLevel > 0)
                {
                    StartCoroutine(OpenBorder(playerLevel));
                }

                playerLevel++;
            }
        }

        if(playerLevel >= pointsToLevelUp.Length)
        {
            int lastPoint = playerPoint - pointsToLevelUp[pointsToLevelUp.Length - 1];
            lastPoint = lastPoint / pointToUpAfterMaxLevel;
            playerLevel += lastPoint;
        }
    }

    IEnumerator OpenBorder(int id)
    {
        // Waits half a second, then opens border id-1, but only if a GameController instance
        // exists at that moment.
        yield return new WaitForSeconds(0.5f);
        if (GameController.instance)
        {
            GameController.instance.zoneController.SetBorderOpen(id - 1);
        }
    }

    public int GetNextLevelNeededPoints()
    {
        int neededPoint = 0;

        if (playerLevel >= pointsToLevelUp.Length)
        {
            // Inverse of the overflow formula in CalculateLevel: at level 8 the next level, 9, needs
            // 1000 + (9-6)*300 = 1900 points.
            neededPoint = playerLevel + 1 - pointsToLevelUp.Length;
            neededPoint = pointsToLevelUp[pointsToLevelUp.Length - 1] + (neededPoint * pointToUpAfterMaxLevel);
        }
        else
        {
            // While still inside the table, the next level needs the entry at the current level;
            // for example, level 4 needs 700 points.
            neededPoint = pointsToLevelUp[playerLevel];
        }

        return neededPoint;
    }
}
