/*
 * Each frame while the game is not paused, this reads the device's sideways tilt. It eases the
 * tilt into a speed that slides the car along z within a fixed band, and rolls the steering object
 * by the tilt.
 */
using UnityEngine;
using EVP;

public class AccelerometerInput : MonoBehaviour
{
	
	public float excloValue = 0f;
	float tilt;

	float smoothspeed=0;

	public VehicleStandardInput car;
	public GameObject steering;
	
	void Start ()
	{
		car = GetComponent<VehicleStandardInput> ();

	}
	void Update ()
	{
		#region Accelerometer based input
		if (!GameController.IsGamePaused) {
			// Tilt is inverted and scaled by 3 before clamping, so a reading of 0.5 gives -1.5 and
			// anything past 1 in magnitude saturates at ±3.
			tilt = Mathf.Clamp (-Input.acceleration.x * 3f, -3, 3);
			smoothspeed = Mathf.Lerp (smoothspeed, tilt, Time.deltaTime * 1f);
		
			#region Car Control
			// The eased speed is added to the current z every frame, so it acts as a per-frame
			// offset, and the clamp keeps z between -853 and -837.
			car.transform.position = new Vector3 (transform.position.x, transform.position.y, Mathf.Clamp (smoothspeed + transform.position.z, -853, -837));
			steering.transform.localRotation = Quaternion.Euler (0f, 0, tilt * 4f);
			#endregion
		}
		#endregion

	}

}
