/*
 * Mouse version of the game-over input. A left click is cast as a ray up to 100 units. A hit on
 * goMenu or playAgain marks that button pressed, plays the click sound when the FX pref is 1, and
 * after 0.3 seconds stops this object's audio and loads mainMenu or loading. Background music
 * loops from Start when the BGM pref is 1.
 */
using UnityEngine;
using System.Collections;

public class InputGameOver_keyboard : MonoBehaviour {
	
	public RaycastHit hit;
	
	int playSndFX;
	int playSndBG;
	
	public object ray;
	
	bool  goMenuOn = false;
	bool  playAgainOn = false;
	
	muteFX muteJS;
	public Transform mute;
	void  Start () 
	{
		muteJS = (muteFX)mute.GetComponent(typeof(muteFX));
		playSndFX = PlayerPrefs.GetInt("FX");
		playSndBG = PlayerPrefs.GetInt("BGM");
		
		if(playSndBG == 1){
			audio.loop = true;
			audio.Play();
		}
	}
	
	void  Update () {
		if(Input.GetMouseButtonDown(0)) 
		{
			// On Click
			Ray clickRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(clickRay, out hit, 100)){
				
				
				// Unlike the touch handler, the click sound here plays only when one of the two
				// named buttons was hit.
				bool clicked = false;

				buttonDown buttonDownJS = null;
				if(hit.collider.gameObject.name == "goMenu"){
					goMenuOn = true;
					buttonDownJS = (buttonDown)hit.collider.gameObject.GetComponent(typeof(buttonDown));
					buttonDownJS.ButtonDown = ButtonStat.OnDown;
					clicked = true;
				}
				else if(hit.collider.gameObject.name == "playAgain"){
					playAgainOn = true;
					buttonDownJS = (buttonDown)hit.collider.gameObject.GetComponent(typeof(buttonDown));
					buttonDownJS.ButtonDown = ButtonStat.OnDown;
					clicked = true;
				}
				
				if(clicked == true && playSndFX == 1)	muteJS.PlayClickSnd();
			}
		}
		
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
