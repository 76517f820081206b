/*
 * On start, this reads the saved "Car" index and arranges the scene for that choice. It toggles
 * vehicle and trailer objects and points the main camera's follow component at the chosen vehicle,
 * with a per-vehicle distance and height. A missing key reads as 0, so the first case applies.
 */
using UnityEngine;
using EVP;

public class ActiveCarSeleced : MonoBehaviour {
	public GameObject [] vehicles;
	
	public GameObject [] vehiclePivots;
	public GameObject [] trailers;
	
	
	void Start () {
		activeVehicle (PlayerPrefs.GetInt ("Car"));
	}
	
	void Update () {
		
	}
	
	void activeVehicle (int carNo) {
		// Cases 0 and 1 only switch off the other of the first two vehicles and leave the camera
		// untouched.
		switch (carNo) {
		case 0:
			vehicles [1].SetActive (false);
			break;
		case 1:
			vehicles [0].SetActive (false);
			break;
		// Case 2 shows vehicle and trailer 2 and keeps the current camera target.
		case 2:
			vehicles[carNo].SetActive(true);
			trailers[carNo].SetActive(true);
			break;
		case 3:
			vehicles[carNo].SetActive(true);
			trailers[carNo].SetActive(true);
			// Case 3 drives the camera through VehicleCameraController. Cases 4, 5 and the default
			// use SmoothFollow on the object named "Main Camera" instead.
			Camera.main.GetComponent<VehicleCameraController>().target = vehicles[carNo].transform;
			Camera.main.GetComponent<VehicleCameraController>().smoothFollowSettings.distance=13f;
			Camera.main.GetComponent<VehicleCameraController>().smoothFollowSettings.height=7f;
			break;
		case 4:
			vehicles[carNo].SetActive(true);
			// Cases 4 and 5 follow the pivot object at the same index rather than the vehicle
			// itself.
			GameObject.Find("Main Camera").GetComponent<SmoothFollow>().SetTarget(vehiclePivots[carNo].transform);
			GameObject.Find ("Main Camera").GetComponent<SmoothFollow>().distance =11f;
			GameObject.Find ("Main Camera").GetComponent<SmoothFollow>().height =6f;
			break;
		case 5:
			vehicles[carNo].SetActive(true);
			GameObject.Find("Main Camera").GetComponent<SmoothFollow>().SetTarget(vehiclePivots[carNo].transform);
			GameObject.Find ("Main Camera").GetComponent<SmoothFollow>().distance =9.5f;
			GameObject.Find ("Main Camera").GetComponent<SmoothFollow>().height =5f;
			break;
		// Any index outside 0–5 activates nothing and makes the camera follow this object.
		default:
			GameObject.Find("Main Camera").GetComponent<SmoothFollow>().SetTarget(this.transform);
			GameObject.Find ("Main Camera").GetComponent<SmoothFollow>().distance =9.5f;
			GameObject.Find ("Main Camera").GetComponent<SmoothFollow>().height =5f;
			break;
		}
	}
}
