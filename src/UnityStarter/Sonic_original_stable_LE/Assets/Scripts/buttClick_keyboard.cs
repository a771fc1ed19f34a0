/*
 * Drives the player during a run from keyboard buttons and mouse clicks. The Jump and Slide
 * buttons set the pad visuals and the PlayerMgr flags, and a shared latch lets only one press act
 * until a button is released. Mouse clicks hit-test the scene: while timeScale is 1 only pause
 * reacts, and otherwise the pause-menu items call into the pause script. Input is read only in
 * play mode, or in blockHit mode while lives remain.
 */
using UnityEngine;

public class buttClick_keyboard : MonoBehaviour {
	
	/// <summary>
	/// Counts jump presses in swing mode; every second one sets SwingButtonOn and resets the count
	/// to 0.
	/// </summary>
	int tapCount = 0;
	public buttonDown jumpPad;
	public buttonDown slidePad;
	/// <summary>
	/// Latch set by a Jump or Slide press and cleared on either release; while it is set, further
	/// presses are ignored, so holding Jump also blocks Slide.
	/// </summary>
	public bool	myButtonDown;
	
	public Transform tryAgainPad;
	public Transform goMenuPad;
	
	public pause pauseScr;
	
	object ray;
	public RaycastHit hit;
	
	void Start () {
		// Each public field is replaced by the component fetched from itself, so each must be
		// assigned before Start runs.
		jumpPad  = (buttonDown)jumpPad.GetComponent(typeof(buttonDown));
		slidePad = (buttonDown)slidePad.GetComponent(typeof(buttonDown));
		pauseScr = (pause)pauseScr.GetComponent(typeof(pause));
	}
	
	// Update is called once per frame
	void Update () {
		if(GameController.instance.nowGameMode == Gmode.play || (GameController.instance.lives > 0 && GameController.instance.nowGameMode == Gmode.blockHit)){
			if(Time.timeScale == 1){
				if(Input.GetButton("Jump") && !myButtonDown){
					JumpHit();
					myButtonDown = true;
				}
				
				if(Input.GetButton("Slide") && !myButtonDown){
					SlideHit();
					myButtonDown = true;
				}
				
				
				// Releasing Slide also clears the player's slide flag, while releasing Jump only
				// raises the pad; either release reopens the latch.
				if(Input.GetButtonUp("Slide")){ // On Slide button up
					PlayerMgr.instance.SlideButtonOn = false;
					slidePad.ButtonDown = ButtonStat.OnUp;

					myButtonDown = false;
				}
				if(Input.GetButtonUp("Jump")){ // On Jump button up
					jumpPad.ButtonDown = ButtonStat.OnUp;
					myButtonDown = false;
				}
			}
			
			if(Input.GetMouseButtonDown(0)) {
				
				Ray clickRay = Camera.main.ScreenPointToRay(Input.mousePosition);
				
				if(Physics.Raycast(clickRay, out hit, 100)){
					
					
					if(Time.timeScale == 1){
						if(hit.collider.gameObject.name == "pause"){
							if(GameSetting.instance.playFX == true)	FXSndMgr.instance.PlayClick();
							tryAgainPad.renderer.enabled = false;
							pauseScr.Pause();
						}
					}
					else{
						// While time is stopped, the click sound plays for any hit, whether or not
						// it is a menu item.
						if(GameSetting.instance.playFX == true)	FXSndMgr.instance.PlayClick();
						if(hit.collider.gameObject.name == "Resume") 		pauseScr.Resume();
						else if(hit.collider.gameObject.name == "TryAgain"){
							tryAgainPad.renderer.enabled = true;
							pauseScr.StartCoroutine(pauseScr.TryAgain());
						}
						else if(hit.collider.gameObject.name == "BGM-on") pauseScr.BGM();
						else if(hit.collider.gameObject.name == "FX-on") pauseScr.FX();
						else if(hit.collider.gameObject.name == "goMenu"){
							goMenuPad.renderer.enabled = true;						
							pauseScr.StartCoroutine(pauseScr.goMenu());
						}
					}
					
				}
			}
		}
	}
	
	public void JumpHit(){
		jumpPad.ButtonDown = ButtonStat.OnDown;
		
		// From run or jumpDown a press requests a jump, and during jumpUp it requests a swing. In
		// swing mode it takes two presses: the first makes tapCount 1 and does nothing, and the
		// second makes it 2, sets SwingButtonOn and resets it to 0.
		if(GameController.instance.nowPlayerMode == pmode.run 
			|| GameController.instance.nowPlayerMode == pmode.jumpDown){
			PlayerMgr.instance.JumpButtonOn = true;
		}
		else if(GameController.instance.nowPlayerMode == pmode.jumpUp){
				PlayerMgr.instance.SwingButtonOn = true;
		}
		else if(GameController.instance.nowPlayerMode == pmode.swing){
				tapCount++;

				if(tapCount >= 2){ PlayerMgr.instance.SwingButtonOn = true; tapCount = 0; }
		}
				
	}
	
	public void SlideHit(){
		slidePad.ButtonDown = ButtonStat.OnDown;
		
		PlayerMgr.instance.SlideButtonOn = true;			
	}
}
