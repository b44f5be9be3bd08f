/*
 * Scene-wide hub that other components reach through the static instance. Awake publishes the
 * instance, builds the object pool and finds the player if none is assigned. Start then
 * initializes both bot controllers, points the car camera at the player's current car, applies the
 * stored steering type and recalculates the level. The steering code maps a mode to two flags on
 * each car's RCC controller. The string overload also records the id (0 accelerometer, 1 wheel, 2
 * arrows) and saves it, while the int overload only applies an id that is already stored.
 */
using DG.Tweening;
using Fyber;
using Fyber.Unity;
using UnityEngine;
using UnityEngine.Profiling;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public static GameController instance;

    public BotController botController;
    public BotController botControllerHumans;
    public TaskController taskController;

    public MissionManager missionManager;
    public MonoPull pull;

    public PlayerController player;

    public GameMenuController gameMenu;

    Transform playerTransform;
    public RCCCarCamera carCamera;

    public ZoneBordersController zoneController;

    private void Awake() {
        Profiler.maxNumberOfSamplesPerFrame = -1;

        // This is assigned in Awake so that Start methods and trigger callbacks elsewhere can use
        // it.
        instance = this;
        pull.Init();

        // This fallback needs a Player-tagged object that carries a PlayerController.
        if (player == null)
            player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
    }

    private void Start() {
        botController.Init();
        botControllerHumans.Init();

        // The camera follows the car that is current when Start runs.
        carCamera.playerCar = player.currentPlayerCarTransform;
        
        // Steering init 
        SetSteeringType(PlayerData.instance.steeringType);
        
        // level init 
        PlayerData.instance.CalculateLevel();
    }

    public void Popup(string message) {
    }

    public void Popup(string message, Vector3 position, Color color) {
    }
    #region SteeringController

    private void UseAccelerometer(bool enable) {
  
        // Every car in player.Cars gets the flag, and cars without an RCCCarControllerV2 are
        // skipped.
        foreach (var car in player.Cars) {
            var carController = car.GetComponent<RCCCarControllerV2>();
            if (carController != null) {
                carController.useAccelerometerForSteer = enable;
            }
        }
    }

    private void UseSteeringWheel(bool enable) {
   
        foreach (var car in player.Cars) {
            var carController = car.GetComponent<RCCCarControllerV2>();
            if (carController != null) {
                carController.steeringWheelControl = enable;
            }
        }
    }

    /// <summary>
    /// An unrecognized name changes nothing but still triggers a save.
    /// </summary>
    public void SetSteeringType(string param) {
        switch (param) {
            case "Accelerometer":
                PlayerData.instance.steeringType = 0;
                UseAccelerometer(true);
                break;
            case "Arrows":
                PlayerData.instance.steeringType = 2;
                UseAccelerometer(false);
                UseSteeringWheel(false);
                break;
            case "Wheel":
                PlayerData.instance.steeringType = 1;
                UseAccelerometer(false);
                UseSteeringWheel(true);
                break;
        }

        PlayerData.instance.SaveData();
    }

    /// <summary>
    /// Nothing is saved here, and an id outside 0–2 has no effect.
    /// </summary>
    public void SetSteeringType(int id) {
        switch (id) {
            //accelerometer
            case 0:
                UseAccelerometer(true);
                break;
            //arrows
            case 2:
                UseAccelerometer(false);
                UseSteeringWheel(false);
                break;
            //wheel
            case 1:
                UseAccelerometer(false);
                UseSteeringWheel(true);
                break;
        }
    }

    #endregion

    private void Update() {
        if (Input.GetKey(KeyCode.P)) {
            // While P is held, a screenshot is taken every frame, overwriting the same file at ten
            // times the resolution.
            Application.CaptureScreenshot("1.jpg", 10);
        }
    }
    
}
