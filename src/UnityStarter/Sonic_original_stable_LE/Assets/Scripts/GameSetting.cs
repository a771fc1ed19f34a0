/*
 * Loads the saved BGM and FX switches at Awake and starts or stops this object's looping
 * background audio.
 */
using UnityEngine;

public class GameSetting : MonoBehaviour {
    static public GameSetting instance;
	public bool playBGM = true;
	public bool playFX = true;

    void Awake() {
        instance = (GameSetting)FindObjectOfType(typeof(GameSetting));
		int BGM = PlayerPrefs.GetInt("BGM");
		// A stored 0, or a missing key, turns the switch off.
		if(BGM == 0) playBGM = false;
		int FX = PlayerPrefs.GetInt("FX");
		if(FX == 0) playFX = false;

    }
	public void BG_Snd_On () {
		if(!audio.isPlaying){
			audio.loop = true;
			audio.Play();
		}
	}
	public void BG_Snd_Off () {
		audio.Stop();
	}	
}
