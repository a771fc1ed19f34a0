/*
 * Handles touches on the game-over screen. Each new touch is cast as a ray into the scene, and a
 * hit on the object named goMenu or playAgain shows that button as pressed. After a 0.3 second
 * delay it stops this object's audio and loads the mainMenu or loading scene. Start reads the
 * sound settings once from the FX and BGM player prefs, where 1 means on, and loops the background
 * audio when BGM is 1.
 */
using UnityEngine;
using System.Collections;

public class InputGameOver : MonoBehaviour {
	public RaycastHit hit;
	
	int playSndFX;
	int playSndBG;
	
	public object ray;
	
	bool  goMenuOn = false;
	bool  playAgainOn = false;
	
	muteFX muteJS;
	public Transform mute;
	
	void  Start () {
		muteJS = (muteFX)mute.GetComponent(typeof(muteFX));
		playSndFX = PlayerPrefs.GetInt("FX");
		playSndBG = PlayerPrefs.GetInt("BGM");
		if(playSndBG == 1){
			audio.loop = true;
			audio.Play();
		} 
	}
	
	void  Update () {
		int touchCount = Input.touchCount;
		if(touchCount > 0) {
			for	(int J=0; J<touchCount; J++){
				Touch touch = Input.GetTouch(J);
				// On Touch Begin
				if(touch.phase == TouchPhase.Began) {
					ray = Camera.main.ScreenPointToRay(touch.position);
					// Any collider within 100 units plays the click sound when FX is 1, even if it
					// is not one of the two buttons.
					if(Physics.Raycast((Ray)ray, out hit, 100)){
						
						if(playSndFX == 1)	muteJS.PlayClickSnd();
						
						buttonDown buttonDownJS = null;
						
						if(hit.collider.gameObject.name == "goMenu"){
							buttonDownJS = (buttonDown)hit.collider.gameObject.GetComponent(typeof(buttonDown));
							buttonDownJS.ButtonDown = ButtonStat.OnDown;
							goMenuOn = true;
						}
						else if(hit.collider.gameObject.name == "playAgain"){
							buttonDownJS = (buttonDown)hit.collider.gameObject.GetComponent(typeof(buttonDown));
							buttonDownJS.ButtonDown = ButtonStat.OnDown;
							playAgainOn = true;
						}		
						
					}
				}
			}
		}
		
		// Each flag is cleared before its coroutine starts, so a tap starts one delayed load, and
		// the scene changes 0.3 s after the press.
		if(goMenuOn == true)		{ goMenuOn = false; StartCoroutine(GoMenu()); }
		if(playAgainOn == true)	{ playAgainOn = false; StartCoroutine(PlayAgain()); }
	}
	
	IEnumerator GoMenu(){
		yield return new WaitForSeconds(0.3f);
		goMenuOn = false;
		audio.Stop();
		Application.LoadLevel("mainMenu");
	}
	
	IEnumerator PlayAgain(){
		yield return new WaitForSeconds(0.3f);
		playAgainOn = false;
		audio.Stop();
		Application.LoadLevel("loading");
	}
}
