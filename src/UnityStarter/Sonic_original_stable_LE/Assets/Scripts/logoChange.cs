/*
 * Writes default PlayerPrefs on the first launch, then switches to mainMenu after one second.
 */
using UnityEngine;

public class logoChange : MonoBehaviour {
	float logoTime;
	bool	setScreen;
	void Awake(){
		int prefsSet = PlayerPrefs.GetInt("PrefsSet");
		// PrefsSet reads 0 until set to 1 here, so defaults are written once.
		if(prefsSet == 0){
				PlayerPrefs.SetString("Player", "HamSonic"); // active player character

				PlayerPrefs.SetInt("HighScore", 0);
				PlayerPrefs.SetInt("NewScore", 0);
				PlayerPrefs.SetInt("PrefsSet", 1);
				PlayerPrefs.SetInt("Loaded", 0);
				PlayerPrefs.SetInt("BGM", 1);
				PlayerPrefs.SetInt("FX", 1);
		}
		// Sound switches reset to on every launch.
		PlayerPrefs.SetInt("BGM", 1);
		PlayerPrefs.SetInt("FX", 1);
	}
	
	void Start () {
		logoTime = Time.time;
	}
	
	void Update () {
		if(Time.time - logoTime >= 1)
		Application.LoadLevel("mainMenu");
	}
}
