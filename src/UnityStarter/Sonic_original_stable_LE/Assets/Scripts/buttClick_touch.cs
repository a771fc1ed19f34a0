/*
 * Touch version of the in-run controls. Each new touch is raycast: BT_jump and BT_slide act only
 * in play mode, pause works while timeScale is 1, and the pause-menu items act while it is not. A
 * touch that ends or is cancelled while time runs clears all three PlayerMgr button flags and
 * raises both pads, and a frame with no touches calls ResetTouch. Input is read only in play mode,
 * or in blockHit mode with lives left, and NewItem mode forces a reset every frame.
 */
using UnityEngine;

public class buttClick_touch : MonoBehaviour {
	
	public RaycastHit hit;
	
	public buttonDown jumpPad;
	public buttonDown slidePad;
	
	public Transform tryAgainPad;
	public Transform goMenuPad;
	
	public pause pauseScr;
	
	public object ray;
	
	float tapTimeWindow;
	/// <summary>
	/// Counts jump presses in swing mode; every second one sets SwingButtonOn and resets the count
	/// to 0.
	/// </summary>
	int tapCount= 0;
	float tapTimeDelta = 0.6f;
	
	int gapCnt;
	/// <summary>
	/// Marks a pause-menu item hit so that one click sound plays for it; it is cleared only when
	/// that sound plays.
	/// </summary>
	bool	clicked = false;
	
	void Start () {
		jumpPad  = (buttonDown)jumpPad.GetComponent(typeof(buttonDown));
		slidePad = (buttonDown)slidePad.GetComponent(typeof(buttonDown));
		pauseScr = (pause)pauseScr.GetComponent(typeof(pause));
	}
	
	// Update is called once per frame
	void Update () {
		
		if(GameController.instance.nowGameMode == Gmode.play || ((GameController.instance.lives > 0) && GameController.instance.nowGameMode == Gmode.blockHit)){
		
			int touchCount = Input.touchCount;
			// With no fingers down, the slide flag and both pads are reset and Update returns,
			// skipping the rest of this frame's input.
			if(touchCount <= 0){
				ResetTouch();
				return;
			}
			
			for	(int J=0; J<touchCount; J++){
			Touch touch = Input.GetTouch(J);
			// On Touch Begin
			if(touch.phase == TouchPhase.Began) {
				ray = Camera.main.ScreenPointToRay(touch.position);
				if(Physics.Raycast((Ray)ray, out hit, 100)){
					
					if(Time.timeScale == 1){
						
						// Jump and slide respond only in play mode; in blockHit with lives left,
						// only pause and the pause menu work.
						if(GameController.instance.nowGameMode == Gmode.play){
							if(hit.collider.gameObject.name == "BT_jump")		JumpHit();
							else if(hit.collider.gameObject.name == "BT_slide"){
								if(GameSetting.instance.playFX == true)	FXSndMgr.instance.PlaySlide();
								SlideHit();
							}
						}
						if(hit.collider.gameObject.name == "pause"){
							tryAgainPad.renderer.enabled = false;
							pauseScr.Pause();
						}
					}
					else{
						if(hit.collider.gameObject.name == "Resume"){		
							clicked = true;
							pauseScr.Resume();
						}
						else if(hit.collider.gameObject.name == "TryAgain"){
							clicked = true;
							tryAgainPad.renderer.enabled = true;
							pauseScr.StartCoroutine(pauseScr.TryAgain());
						}
						else if(hit.collider.gameObject.name == "FX-on"){
							clicked = true;
							pauseScr.FX();
						}
						else if(hit.collider.gameObject.name == "BGM-on"){
							clicked = true;
							pauseScr.BGM();
						}
						else if(hit.collider.gameObject.name == "goMenu"){
							clicked = true;
							goMenuPad.renderer.enabled = true;						
							pauseScr.StartCoroutine(pauseScr.goMenu());
						}
						if(clicked == true && GameSetting.instance.playFX == true){
							FXSndMgr.instance.PlayClick();
							clicked = false;
						}
					}
				}
			}
			
			
			// On Touch End
			if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled){
				// A single lifted finger clears every button flag, even if another finger still
				// holds a pad.
				if(Time.timeScale == 1){
					PlayerMgr.instance.SlideButtonOn = false;
					PlayerMgr.instance.SwingButtonOn = false;
					PlayerMgr.instance.JumpButtonOn = false;
					slidePad.ButtonDown = ButtonStat.OnUp;
					jumpPad.ButtonDown = ButtonStat.OnUp;
				}
			}
			
		}
		}
		// NewItem is neither play nor blockHit, so the input block above is skipped and this reset
		// runs by itself every frame in that mode.
		if(GameController.instance.nowGameMode == Gmode.NewItem){
			ResetTouch();
			PlayerMgr.instance.SlideButtonOn = false;
			PlayerMgr.instance.SlideButtonOn = false;
		}
	}
	
	public void JumpHit(){
		jumpPad.ButtonDown = ButtonStat.OnDown;
		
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
	
	
	/// <summary>
	/// Clears only the slide flag and raises both pads; the jump and swing flags keep their values.
	/// </summary>
	public void ResetTouch(){
		PlayerMgr.instance.SlideButtonOn = false;
		jumpPad.ButtonDown = ButtonStat.OnUp;
		slidePad.ButtonDown = ButtonStat.OnUp;
	}
		
}
