/*
 * Moves the object named "GameController" along x at mySpeed units per second while the game mode
 * is go, play or goalin, and lets other code change that speed. Start stores a static instance
 * found in the scene and sets the base speed. SpeedUp picks a speed from the level, SlowGo lowers
 * it and ResetSpeed restores it.
 */
using UnityEngine;

 [System.Serializable]
 public class MovePlayer : MonoBehaviour {
 	public float mySpeed;
 	[System.NonSerialized]
 	static public MovePlayer instance;
 	
 	public void Start () {
 		instance = FindObjectOfType(typeof(MovePlayer)) as MovePlayer;
 		ResetSpeed();
 	}
 		
 	public void Update () {
 		// Only the copy on the object named GameController moves; any other copy only holds a
 		// speed.
 		if(this.gameObject.name == "GameController"){
 		
	 		if(GameController.instance.nowGameMode == Gmode.go
	 			|| GameController.instance.nowGameMode == Gmode.play
	 				|| GameController.instance.nowGameMode == Gmode.goalin){
	 			// For example, mySpeed 57 with a deltaTime of 0.02 adds 1.14 to x this frame.
	 			var movingDistance = transform.position.x + (mySpeed*Time.deltaTime);
	 			transform.position = new Vector3(movingDistance, transform.position.y, transform.position.z);
	 		
	 		}
 		}
 	}
 	
 	public void SpeedUp(){
 		// Any level outside 0 to 5 leaves mySpeed unchanged.
 		if(GameController.instance.newLevel == 0)
 			mySpeed = 57;
 		else if(GameController.instance.newLevel == 1)
 			mySpeed = 57;
 		else if(GameController.instance.newLevel == 2)
 			mySpeed = 59; 
 		else if(GameController.instance.newLevel == 3)
 			mySpeed = 62; 
 		else if(GameController.instance.newLevel == 4)
 			mySpeed = 65; 
 		else if(GameController.instance.newLevel == 5)
 			mySpeed = 68;
 	}
 	
 	public void SlowGo(){
 		mySpeed = 30;
 	}
 	
 	public void ResetSpeed(){
 		mySpeed = 57;
 	}
 	
 }
