 /*
  * Attaches the camera to Controller once go mode starts, and moves it to NullParent when the
  * player mode reaches ending_slow. cameraReset records which parent is current, so each switch
  * happens once.
  */
 using UnityEngine;
 
 [System.Serializable]
 public class PlayerCam : MonoBehaviour {
 
	private bool cameraReset;
 	public Transform Controller;

	public Transform NullParent;


 	public void FixedUpdate() {
    	
    	if(GameController.instance.nowGameMode == Gmode.go 
    			&& cameraReset == false){
		    FindCameraParent();
    	}
    	if(GameController.instance.nowPlayerMode == pmode.ending_slow
    				&& cameraReset == true){
    		NullCameraParent();
	    }
 	}
 	
 	public void FindCameraParent(){
	   transform.parent = Controller.transform;
	   cameraReset = true;
 	}
 	
 	public void NullCameraParent(){
		transform.parent = NullParent.transform;
		cameraReset = false;
 	}
 }
