/*
 * Runs the in-game pause menu: toggling freezes or resumes time through Time.timeScale, mutes or
 * restores the two bear audio sources, and shows or hides this object's hierarchy. It also saves
 * the BGM and FX switches held by GameSetting.instance, and its coroutines reset timeScale before
 * leaving for mainMenu or asking GameController to restart.
 */
using UnityEngine;
using System.Collections;

public class pause : MonoBehaviour {
		
	public Transform	bearSndBG;
	public Transform	bearSndWalk;

	public	Transform tryAgainPad;

	
	public void Pause(){								// Pause When Pause Button Clicked
			// timeScale 0 is taken as already paused, so the same button resumes.
			if(Time.timeScale == 0)		StartGame();
			else{
				tryAgainPad.renderer.enabled = false;
				StopGame();
			}
	}

	public void StopGame(){								// Pause Game
			Time.timeScale = 0;
			SndOff();
			ShowScreen();						// Show Screen	
	}
	
	public void StartGame(){							// Resume Game
			Time.timeScale = 1;
			SndOn();
			HideScreen();						// Hide Screen	
	}

	public void  ShowScreen () {
		gameObject.SetActiveRecursively(true);	
	}	
	public void  HideScreen () {
		gameObject.SetActiveRecursively(false);	
	}
	
	public void Resume(){								// Resume Function
			StartGame();
	}
	
	public IEnumerator goMenu(){							// goMenu	Function Goto mainMenu Screen
			Time.timeScale = 1;
			// timeScale is set to 1 first because WaitForSeconds uses scaled time and would never
			// finish while paused.
			yield return new WaitForSeconds(0.3f);
			Application.LoadLevel("mainMenu");
	}
	
	public IEnumerator TryAgain(){						// TryAgain Function Retry Game 
		GameController.instance.nowGameMode = Gmode.tryAgain;
			
	Time.timeScale = 1;
	yield return new WaitForSeconds(0.3f);

		GameController.instance.nowGameAgain = true;
		// Started on GameController so deactivating this object in StartGame does not stop it.
		GameController.instance.StartCoroutine(GameController.instance.ReStartGame());
		StartGame();
	}
	
	public void BGM(){ // BGM on/off
		if(!GameSetting.instance.playBGM){
			GameSetting.instance.playBGM = true;
			GameSetting.instance.BG_Snd_On();
			PlayerPrefs.SetInt("BGM", 1);
		}
		else{
			GameSetting.instance.playBGM = false;
			GameSetting.instance.BG_Snd_Off();
			PlayerPrefs.SetInt("BGM", 0);
		}
	}
	public void FX(){
		if(!GameSetting.instance.playFX){
			GameSetting.instance.playFX = true;
			PlayerPrefs.SetInt("FX", 1);
		}
		else{
			GameSetting.instance.playFX = false;
			PlayerPrefs.SetInt("FX", 0);
		}
	}
	
	public void SndOff(){
		bearSndBG.transform.audio.volume = 0;
		bearSndWalk.transform.audio.volume = 0;
	}
	public void SndOn(){
		bearSndBG.transform.audio.volume = 0.2f;
		bearSndWalk.transform.audio.volume = 0.1f;
	}
}
