/*
 * Every second FixedUpdate, shows this object's renderer when ButtonDown leaves OnUp and hides it
 * on OnUp, acting only when the state changed since the last check.
 */
using UnityEngine;
public class buttonDown : MonoBehaviour {
	
	public ButtonStat ButtonDown = ButtonStat.OnUp;
	

	public float offset;
	public ButtonStat oldButtonDown;

	int gapCnt;  
	
	void Start(){
		ButtonDown = ButtonStat.OnUp;
		oldButtonDown = ButtonStat.OnUp;
	}
	
	void FixedUpdate () {
	
		gapCnt++;
		if(gapCnt >= 2) {

			gapCnt = 0;
			if(oldButtonDown != ButtonDown){
				
				if(gameObject.tag != "Button"){
						if(ButtonDown == ButtonStat.OnUp)   renderer.enabled = false;
						else 								renderer.enabled = true;
				}
				else {
					if(ButtonDown == ButtonStat.OnUp)   renderer.enabled = false;
						else 								renderer.enabled = true;				
				}

				// Stored so the renderer is set again only after ButtonDown changes.
				oldButtonDown = ButtonDown;

			}
		}

	}
}
