/*
 * Sweeps this object rightward when the level changes to one from night through winter. While
 * playing or at the goal, it moves 180 units per second to x 50.52, starts the player's speed-up
 * and sound, waits speedUpStaying seconds, then moves on and resets past x 125.
 */
using UnityEngine;

[System.Serializable]
public class GameSpeed : MonoBehaviour
{
private bool SpeedUpTime;
private bool center;
private float SpeedUpStartTime;

private float speedUpStaying = 1; //1초 동안 정지한다..

private GLevel oldLevel;
private GLevel nowLevel;

[System.NonSerialized]
public static GameSpeed instance;

public Transform endLevel;

public virtual void Start () {
	SpeedUpTime = false;
	center = false;
	
	instance = (GameSpeed)FindObjectOfType(typeof(GameSpeed));
}

public virtual void FixedUpdate () {
if(GameController.instance.nowGameMode == Gmode.play || GameController.instance.nowGameMode == Gmode.goalin) {
	
	
	nowLevel = (GLevel)GameController.instance.newLevel;
	
	// Comparing against the previous step's level means each level change is acted on once, not
	// every step.
	if(nowLevel != oldLevel){
		if(nowLevel >= GLevel.night && nowLevel <= GLevel.winter) SpeedUpTime = true;
		
		//길이 라운드 상점에서 where there is way, where there is will 를 구매했을때
		if(nowLevel == GLevel.endLevel) endLevel.gameObject.SetActiveRecursively(true);
		
		oldLevel = nowLevel;
	}
	
	
	
	
	
	if(SpeedUpTime == true){
	
		if(center == false){
			if(center == false) transform.position = new Vector3(transform.position.x + (180*Time.deltaTime), transform.position.y, transform.position.z);	 //일반스피드 1 (화면 안에 들어갔을 때)
			
			if(transform.position.x >= 50.52f && center == false){
				center = true;
				// This time is where the wait starts; the else branch moves again only after
				// speedUpStaying seconds.
				SpeedUpStartTime = Time.time;
			    
			    MovePlayer.instance.SpeedUp();
			    if(GameSetting.instance.playFX == true)	FXSndMgr2.instance.PlaySpeedUp(); 
			}
		}
		else{
			if(Time.time - SpeedUpStartTime >= speedUpStaying){
				transform.position = new Vector3(transform.position.x + (180*Time.deltaTime), transform.position.y, transform.position.z); //이만큼 빨라진다...
			}

			if(transform.position.x > 125){
			
				ResetSpeedUp();
			}
		}
	}
	
	}
}

/// <summary>
/// Clearing both flags and returning to x -26 lets the next qualifying level change start a new
/// sweep.
/// </summary>
public virtual void ResetSpeedUp() {
	instance.center = false;
	instance.SpeedUpTime = false;	
	transform.position = new Vector3(-26, transform.position.y, transform.position.z);
}
}
