/*
 * Toggles between two cameras. Each UpdateAngles call enables the camera for the current state,
 * flips the state and counts the press in click. The first call after Start enables camera 0.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {

	public Camera[] totalcameras;
	
	public int click;
	public enum cameraangles
	{
		inside,
		standard,
		
	}
	
	cameraangles angles;
	
	void Start () {
		
		angles = cameraangles.inside;
		click = 0;
	}
	
	public void UpdateAngles()
	{
		switch (angles) {
		case cameraangles.inside:
			
			totalcameras[0].enabled = true;
			totalcameras[1].enabled = false;
			
			angles = cameraangles.standard;
			click++;
			
			break;
			
			

		case cameraangles.standard:
			totalcameras[0].enabled = false;
			totalcameras[1].enabled = true;
			
			// The follow distance and height are reapplied every time the second camera is
			// switched on.
			totalcameras[1].GetComponent<SmoothFollow>().distance =15f;
			totalcameras[1].GetComponent<SmoothFollow>().height =5f;
			
			
			angles = cameraangles.inside;
			click++;
			
			break;
		
		}
	}
}
