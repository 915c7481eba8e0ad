// Stand-in for the RCC vehicle package's classes that src/ calls, written from those callers.
// No vehicle physics: the car moves only where the host puts it. The camera manager places the
// main camera in the orbit or the chase view and hands its target to the fixed child cameras.
using UnityEngine;
using UnityEngine.UI;

public class RCCCarControllerV2 : MonoBehaviour
{
	public static RCCCarControllerV2 mee;
	public bool canControl = true;
	public bool runEngineAtAwake = true;
	public bool engineRunning;
	public bool steeringWheelControl;

	void Awake() { mee = this; }

	void Start()
	{
		if (runEngineAtAwake) engineRunning = true;
	}

	public void KillOrStartEngine() { engineRunning = !engineRunning; }
}

public class RCCCameraOrbit : MonoBehaviour
{
	public static float camdist = -10;
}

public class RCCCarCamera : MonoBehaviour
{
	public Transform playerCar;
}

public class RCCCamManager : MonoBehaviour
{
	public static RCCCamManager mee;
	public Transform target;
	public int cameraChangeCount;

	void Awake() { mee = this; }

	void Update() { Place(); }

	/// <summary>View 0 orbits the target at RCCCameraOrbit.camdist; any other is the chase view.</summary>
	public void ChangeCamera()
	{
		foreach (RCCChildFixedCam fixedCam in FindObjectsOfType(typeof(RCCChildFixedCam)))
			fixedCam.player = target;
		Place();
	}

	void Place()
	{
		Camera cam = Camera.main;
		Transform car = cameraChangeCount == 0 ? target : GetComponent<RCCCarCamera>().playerCar;
		if (cam == null || car == null) return;
		cam.transform.position = car.position + car.forward * (cameraChangeCount == 0 ? RCCCameraOrbit.camdist : -6f) + Vector3.up * 2;
		cam.transform.LookAt(car);
	}
}

public class RCCUIDashboardDisplay : MonoBehaviour
{
	public static RCCUIDashboardDisplay mee;
	public Text TimeLabel;

	void Awake() { mee = this; }
}
