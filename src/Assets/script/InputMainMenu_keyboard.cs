/*
 * Mouse version of the main-menu input. A left click is raycast into the scene, and the hit
 * object's name picks the action, using the same button names, camera x positions and PlayerPrefs
 * sound keys as the touch version. Start, credit and how-to clicks press their button and set a
 * flag. Update turns that flag into a coroutine, which acts after 0.7 seconds and then releases
 * the button held in buttonDownScr.
 */
using UnityEngine;
using System.Collections;

public class InputMainMenu_keyboard : MonoBehaviour
{
	private bool creditOn = false;
	private bool howtoOn = false;
	private bool startOn = false;
	private buttonDown buttonDownScr;
	
	public creditAni creditAniJS;		
	public titleAni titleAniJS;	
	
	private System.Object ray;
	public RaycastHit hit;
	
	private	int	playSndFX;
	private	int playSndBG;	
	
	private muteFX muteJS;
	
	public Transform mute;
	
	void Start () 
	{
		playSndFX = PlayerPrefs.GetInt("FX");
		playSndBG = PlayerPrefs.GetInt("BGM");
		
		creditAniJS = (creditAni)creditAniJS.GetComponent(typeof(creditAni));
		titleAniJS 	= (titleAni) titleAniJS.GetComponent(typeof(titleAni));
		muteJS 		= (muteFX) mute.GetComponent(typeof(muteFX));
		
		// Music starts only when the saved BGM value is exactly 1; a missing key reads as 0.
		if(playSndBG == 1)
		{
			audio.loop = true; 
			audio.Play (); 
		}
	}
	
	void Update () 
	{
		// GetMouseButtonDown is true only in the frame the left button goes down, so holding it
		// triggers one action.
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			if(Physics.Raycast(ray, out hit, 100)) 
			{
				// clicked marks a hit on a menu button; the mute branch never sets it, so toggling
				// mute plays no click sound.
				bool clicked = false;
				if (hit.collider.gameObject.name == "butt_start")
				{
					buttonDownScr = (buttonDown) hit.collider.gameObject.GetComponent(typeof(buttonDown));
					buttonDownScr.ButtonDown = ButtonStat.OnDown;
					startOn = true;
					clicked = true;
				} else if (hit.collider.gameObject.name == "butt_credit")	
				{
					buttonDownScr = (buttonDown) hit.collider.gameObject.GetComponent(typeof(buttonDown));
					buttonDownScr.ButtonDown = ButtonStat.OnDown;
					creditOn = true;
					clicked = true;
				}	else if (hit.collider.gameObject.name == "butt_howto")
				{
					buttonDownScr = (buttonDown) hit.collider.gameObject.GetComponent(typeof(buttonDown));
					buttonDownScr.ButtonDown = ButtonStat.OnDown;
					howtoOn = true;
					clicked = true;
				}	else if (hit.collider.gameObject.name == "mute")
				{
					
					buttonDownScr = (buttonDown) hit.collider.gameObject.GetComponent(typeof(buttonDown));
					// OnUp means sound on: a click turns both keys to 0, stops the music and
					// leaves mute drawn pressed; the next click stores 1 and restarts looping
					// music.
					if (buttonDownScr.ButtonDown == ButtonStat.OnUp)
					{
						PlayerPrefs.SetInt("FX",0);
						PlayerPrefs.SetInt("BGM",0);
						
						buttonDownScr.ButtonDown = ButtonStat.OnDown;
						
						playSndFX = 0;
						playSndBG = 0;
						
						audio.Stop();
					}else
					{
						PlayerPrefs.SetInt("FX",1);
						PlayerPrefs.SetInt("BGM",1);
						
						audio.loop = true;
						audio.Play();
						
						playSndFX = 1;
						
						buttonDownScr.ButtonDown = ButtonStat.OnUp;
					}
				}else if (hit.collider.gameObject.name == "butt_close") 
				{
					// Returns the camera to x = 0, then resets the title so the seed is hidden
					// before the title animation plays again, and stops the credit animation.
					float moveX = 0;
					Vector3 pos = Camera.main.transform.position;
					pos.x = moveX;
					Camera.main.transform.position = pos;
					
					titleAniJS.titleAniReset();
					titleAniJS.titleAniStart();
					creditAniJS.EndPlay();
					clicked = true;
				} else if (hit.collider.gameObject.name == "butt_next_1" || hit.collider.gameObject.name == "butt_prev_2" ) 
				{
					float moveX = 322.88f;
					Vector3 pos = Camera.main.transform.position;
					pos.x = moveX;
					Camera.main.transform.position = pos;
					clicked = true;
				} else if (hit.collider.gameObject.name == "butt_next_2") 
				{
					float moveX = 427.92f;
					Vector3 pos = Camera.main.transform.position;
					pos.x = moveX;
					Camera.main.transform.position = pos;
					clicked = true;
				} else if (hit.collider.gameObject.name == "butt_prev_1") 
				{
					float moveX = 217.85f;
					Vector3 pos = Camera.main.transform.position;
					pos.x = moveX;
					Camera.main.transform.position = pos;	
					clicked = true;
				}
				if (clicked == true && (playSndFX == 1)) muteJS.PlayClickSnd();
			}
		}
		// Each flag is cleared before its coroutine starts, so one click starts exactly one
		// coroutine.
		if (creditOn == true) { creditOn = false; StartCoroutine(CreditOn()); }
		if (howtoOn == true) { howtoOn = false; StartCoroutine(HowtoOn()); }
		if (startOn == true) { startOn = false; StartCoroutine(StartOn()); }
	}
	
	IEnumerator CreditOn()
	{
		yield return new WaitForSeconds(0.7f);
		
		float moveX = 108.65f;
		Vector3 pos = Camera.main.transform.position;
		pos.x = moveX;
		Camera.main.transform.position = pos;
		
		creditAniJS.AniPlay();
		buttonDownScr.ButtonDown = ButtonStat.OnUp;
		creditOn = false;	
	}
	
	IEnumerator HowtoOn()
	{
		yield return new WaitForSeconds(0.7f);
		
		float moveX = 217.85f;
		Vector3 pos = Camera.main.transform.position;
		pos.x = moveX;
		Camera.main.transform.position = pos;
		
		buttonDownScr.ButtonDown = ButtonStat.OnUp;
		howtoOn = false;	
	}
	
	IEnumerator StartOn()
	{
		// After the delay the music stops and the "loading" level is requested; the button release
		// below uses buttonDownScr as it is at that moment.
		yield return new WaitForSeconds(0.7f);
		
		audio.Stop();
		Application.LoadLevel("loading");
		
		buttonDownScr.ButtonDown = ButtonStat.OnUp;
		startOn = false;	
	}		
}
