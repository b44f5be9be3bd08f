// Stand-in for the car-physics package: the controller's steering switches and the camera's target.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
}
