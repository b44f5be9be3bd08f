/*
 * Debug-only cheat buttons: each button is shown and wired to its action only when
 * Debug.isDebugBuild is true, and is hidden otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameCheats : MonoBehaviour
{
    public Button getGoldButton;
    public Button refillHealth;
    public Button clearAllData;

    private void Start()
    {
        getGoldButton.gameObject.SetActive(Debug.isDebugBuild);
        refillHealth.gameObject.SetActive(Debug.isDebugBuild);
        clearAllData.gameObject.SetActive(Debug.isDebugBuild);
        if (Debug.isDebugBuild)
        {
            getGoldButton.onClick.AddListener( () => { GetGold(); } );
            refillHealth.onClick.AddListener( () => { RefillHealth(); } );
            clearAllData.onClick.AddListener( () => { ClearAllData(); } );
        }
    }

    public void GetGold()
    {
        // Goes through the shared PlayerData singleton, which must already exist.
        PlayerData.instance.AddGold(1000);
    }

    public void RefillHealth()
    {

    }

    public void ClearAllData()
    {
        // Delegates wiping of saved player data to PlayerData.
        PlayerData.instance.ClearData();
    }
}
