// Stand-ins for the vehicle-controller assets: the car and tank controllers hold only the two
// steering flags that VechicleSetting reads and sets. They drive nothing.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;

	public override string ToString () => "steering wheel " + steeringWheelControl + ", accelerometer " + useAccelerometerForSteer;
}

public class RTCTankController : MonoBehaviour
{
	public bool useAccelerometerForSteer;
	public bool steeringWheelControl;
}
