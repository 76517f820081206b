/*
 * Runs the bus selection screen. Start shows the saved "Score" as cash and hides the lock when
 * cash reaches 20000. The bus buttons highlight a ring, store the "Car" index and set a selection
 * flag. The select button then loads scene 13 only if a flag is set.
 */
using UnityEngine;

public class BusSelection : MonoBehaviour {

	int cash;
	public AudioClip touch;

	public GameObject ring0;
	public GameObject ring1;

	bool vehicle0;
	bool vehicle1;
	public GameObject lock_image;
	public GameObject loading;
	GameObject scores;
	
	void Start () {
		
		if (Application.platform == RuntimePlatform.Android) {
			adstest.Instance.Show_startApp ();
		}
		
		scores = GameObject.Find("TextScore");
		cash = PlayerPrefs.GetInt("Score");
		
		
		
		scores.GetComponent<UnityEngine.UI.Text>().text=cash.ToString();
		
		lock_image = GameObject.Find("lock");
		
		vehicle0 = false;
		vehicle1 = false;		
		
		ring0.SetActive(false);
		ring1.SetActive(false);
		
		
		// The lock is only hidden here and in bus2; nothing shows it again.
		if (cash>=20000)
		{
			lock_image.SetActive(false);
		}
		
	}
	
	
	void Update () {
		
	}
	
	public void bus1()
	{
		GetComponent<AudioSource> ().PlayOneShot (touch);
		ring0.SetActive(true);
		ring1.SetActive(false);

		PlayerPrefs.SetInt ("Car",0);
		
		vehicle0 = true;
		vehicle1 = false;
		
	}
	
	/// <summary>
	/// The ring lights even when cash is short, but the car index, flag and score change only if
	/// the check passes.
	/// </summary>
	public void bus2()
	{
		GetComponent<AudioSource> ().PlayOneShot (touch);
		ring0.SetActive(false);
		ring1.SetActive(true);
		
		
		if (cash>=20000)
		{
			PlayerPrefs.SetInt ("Car",1);
			
			
			// Each passing press charges again: from 25000, one press saves 5000, and a second
			// press then fails the check.
			cash=cash-20000;
			lock_image.SetActive(false);
			PlayerPrefs.SetInt("Score",cash);
			
			
			
			
			vehicle0 = false;
			vehicle1 = true;
			Debug.Log ("bus2");
		}
		
	}
	
	public void selectButton()
	{
		GetComponent<AudioSource> ().PlayOneShot (touch);
		// The flags live only in this instance, so a bus must be chosen on this visit before the
		// select button does anything.
		if (vehicle0) {
			loading.SetActive(true);
			Application.LoadLevel (13);
		}
		if (vehicle1) {
			Debug.Log ("bus2");
			loading.SetActive (true);
			Application.LoadLevel (13);
		}
	}

	public void backButton()
	{
		GetComponent<AudioSource> ().PlayOneShot (touch);
		Application.LoadLevel (0);
		
	}
	
}
