// The start: plays Unity's part for src/ (see README).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using EVP;

public class Program {
	/// <summary>
	/// Gives the status text of the current screen; it is null until a screen or level is built,
	/// and a bare word arriving while it is null builds the selection screen first.
	/// </summary>
	static Func<string> show;

	public static void Main (string [] args) {
		// Resets the shared static scene and status on every call, because the tests run Main many
		// times in one process; the tests expect the start ad under Android.
		Application.platform = RuntimePlatform.Android;
		GameObject.scene.Clear ();
		show = null;
		foreach (string arg in args) {
			string [] word = arg.Split ('=');
			if (show == null && word.Length == 1)
				SelectionScreen ();
			// An open scene that is empty after the argument means a level was loaded while
			// handling it, even from inside a sent message such as selectButton.
			bool wasOpen = GameObject.scene.Count > 0;
			if (word [0] == "LoadLevel")
				Application.LoadLevel (int.Parse (word [1]));
			else if (word [0] == "tilt") {
				// Sixty frames at the fixed deltaTime of 1/60 give one second of play per tilt,
				// with Update sent to all objects before LateUpdate.
				Input.acceleration.x = float.Parse (word [1]);
				for (int frame = 0; frame < 60; frame++) {
					Send ("Update");
					Send ("LateUpdate");
				}
			} else if (word.Length > 1)
				PlayerPrefs.SetInt (word [0], int.Parse (word [1]));
			else
				Send (arg);
			// The status is read before a newly loaded level is built, so one line can show the
			// old screen and then, after loaded, the new one.
			string line = arg + ": Score " + PlayerPrefs.GetInt ("Score") + " Car " + PlayerPrefs.GetInt ("Car") + (show == null ? "" : " | " + show ());
			if (GameObject.scene.Count == 0 && (wasOpen || word [0] == "LoadLevel")) {
				int level = Application.loadedLevel;
				show = () => "level " + level;
				if (level == 13)
					Level13 ();
				line += " | loaded " + show ();
			}
			Console.WriteLine (line);
		}
	}

	// An object that a Start shows comes later in the list, so it is started too.
	static void Send (string method) {
		// The copy lets a message create objects or load a level, which empties the list, without
		// breaking the loop; objects created during the send miss it.
		foreach (GameObject o in GameObject.scene.ToList ())
			if (o.activeSelf)
				o.SendMessage (method);
	}

	static string Shown (params GameObject [] objects) {
		return string.Concat (objects.Where (o => o.activeSelf).Select (o => " " + o.name
			+ (o.GetComponent<AccelerometerInput> () is AccelerometerInput car ? " z " + o.transform.position.z + " wheel " + car.steering.transform.localRotation.z : "")));
	}

	public static void SelectionScreen () {
		Text score = new GameObject ("TextScore").AddComponent<Text> ();
		new GameObject ("lock");
		BusSelection screen = new GameObject ("BusSelection").AddComponent<BusSelection> ();
		screen.gameObject.AddComponent<AudioSource> ();
		screen.touch = new AudioClip { name = "touch" };
		screen.ring0 = new GameObject ("ring0");
		screen.ring1 = new GameObject ("ring1");
		screen.loading = new GameObject ("loading");
		screen.loading.SetActive (false);
		Send ("Start");
		show = () => "score " + score.text + ", shown:" + Shown (screen.lock_image, screen.ring0, screen.ring1, screen.loading);
	}

	static void Level13 () {
		GameObject main = new GameObject ("Main Camera");
		SmoothFollow follow = main.AddComponent<SmoothFollow> ();
		VehicleCameraController controller = main.AddComponent<VehicleCameraController> ();
		CameraScript cameras = new GameObject ("cameras").AddComponent<CameraScript> ();
		cameras.totalcameras = new [] { new GameObject ("inside camera").AddComponent<Camera> (), main.AddComponent<Camera> () };
		cameras.totalcameras [0].enabled = false;
		// The selector is created before the vehicles, so the Start send reaches it first and any
		// vehicle it activates still gets Start.
		ActiveCarSeleced cars = new GameObject ("ActiveCarSeleced").AddComponent<ActiveCarSeleced> ();
		cars.vehicles = new GameObject [6];
		cars.vehiclePivots = new GameObject [6];
		cars.trailers = new GameObject [6];
		// Vehicle i stands at x = 10·i, z = -845 with its pivot on the same spot, so pivot4 is at
		// (40, 0, -845); only vehicles 0 and 1 start active.
		for (int i = 0; i < 6; i++) {
			GameObject vehicle = cars.vehicles [i] = new GameObject ("vehicle" + i);
			vehicle.transform.position = new Vector3 (i * 10, 0, -845);
			vehicle.AddComponent<VehicleStandardInput> ();
			vehicle.AddComponent<AccelerometerInput> ().steering = new GameObject ("wheel" + i);
			vehicle.SetActive (i < 2);
			(cars.vehiclePivots [i] = new GameObject ("pivot" + i)).transform.position = vehicle.transform.position;
			(cars.trailers [i] = new GameObject ("trailer" + i)).SetActive (false);
		}
		Send ("Start");
		// A missing target prints an empty name, as in "follows  10/5".
		show = () => "level 13:" + Shown (cars.vehicles.Concat (cars.trailers).ToArray ()) + ", "
			+ (main.GetComponent<Camera> ().enabled ? "Main" : "inside") + " camera on, clicks " + cameras.click
			+ ", follows " + follow.target?.gameObject.name + " " + follow.distance + "/" + follow.height + ", controller on " + controller.target?.gameObject.name
			+ " " + controller.smoothFollowSettings.distance + "/" + controller.smoothFollowSettings.height + ", Main Camera at " + main.transform.position;
	}
}
