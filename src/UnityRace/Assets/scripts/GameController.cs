/*
 * Singleton that holds game mode, lives, seeds and level, and turns this object's x position into
 * level progress. PlayerDie is a coroutine: it removes a life, and at zero it saves the score and
 * sends the bear forward. Otherwise, after 1.5 s, it moves the bear and starts ReStartGame, which
 * rebuilds items and shows the ready-go prompt 0.5 s later. ReMakeItems either performs a full new
 * game when nowGameAgain is set, or clears items back to the current shot and respawns the player
 * just ahead of it.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class GameController : MonoBehaviour
{
public Gmode nowGameMode = Gmode.loading;

public pmode nowPlayerMode = pmode.ready;

[System.NonSerialized]
public static int maxLives = 3;

public int lives = 3;
public int seeds;
public int level = 1;

public bool gameIsOver;

public Transform readyGo_Obj;
public Transform gameOver_Obj;

public bool nowGameAgain;


[System.NonSerialized]
public static GameController instance;

private bool readyGoShown;

public int oldLevel; //체크해서 새로 부여하기
public int newLevel;

public float movedPos; //움직인 pos수치

public bool LevelUp;
public float levelUpTime;

public bool playerRespawnTime;

/// <summary>
/// The map starts at x 147.3. One level spans 1843.2 units, which is exactly nine shots of 204.8.
/// </summary>
private float mapStartPosX = 147.3f;
private float oneLevelSize = 1843.2f;
private float oneShotSize = 204.8f;


public virtual void Awake () {
	instance = (GameController)FindObjectOfType(typeof(GameController));
	
	nowPlayerMode = pmode.ready;
	
}

public virtual void Start () { 
	ResetScoreLiveStar();
	
	nowGameMode = Gmode.loading;
	
	MakeReadyGo();
	transform.position = new Vector3(21.77f, transform.position.y, transform.position.z);
}


public virtual void Update () {
	//go중?
	if(nowGameMode == Gmode.play){
		CheckGamePos();
	}

	// LevelUp stays true for one second after levelUpTime, then clears.
	if(LevelUp == true){
		if(Time.time - levelUpTime < 1){
		
		}
		else LevelUp = false;
	
	}


}

public virtual void CheckGamePos (){
	movedPos = transform.position.x - mapStartPosX;

	if(newLevel <= 5){
		// Example: x 2147.3 gives movedPos 2000, which gives level 1. Once newLevel exceeds 5,
		// level tracking stops and the else branch switches the mode to goalin.
		newLevel = (int)(movedPos / oneLevelSize);
		
		if(newLevel > oldLevel){
			LevelUp = true;
			oldLevel = newLevel;
			levelUpTime = Time.time;
		}
		
	}
	else{
	
		float newPos;
		newPos = movedPos / oneLevelSize;
		
		if(newPos > 5){
		instance.nowGameMode = Gmode.goalin;
		}
	}
	
}


public virtual IEnumerator PlayerDie(){
GameSpeed.instance.ResetSpeedUp();
WowTime.instance.ResetWow();


instance.lives -=1;	//라이프 -1

	// With no lives left, BearMgr's forward move leads to the bear's catch sequence instead of a
	// respawn.
	if(instance.lives <= 0){
		HighScores.instance.UpdateHighScore();
		nowGameMode = Gmode.gameOver;	//레이스 게임을 기다리는 상태 
		BearMgr.instance.BearIconMoveFront();
	}
	
	if(GameSetting.instance.playFX == true) {
		if(nowPlayerMode == pmode.dieHit)		FXSndMgr.instance.PlayDieHit();
		else if(nowPlayerMode == pmode.dieFall)	FXSndMgr.instance.PlayDieFall();
	}
	
	// Cleared here and set only by ReadyGoTime, so the check after the wait starts a respawn only
	// if no ready prompt was shown in the meantime.
	readyGoShown = false;
	
	//2-3라운드 부터 필요한 코드
	yield return new WaitForSeconds (1.5f);
	
	if(instance.lives > 0 && readyGoShown == false){
	
	//곰이 미리 움직이기 시작
	BearMgr.instance.BearIconMoveFront();
	
	
	StartCoroutine(ReStartGame());
	}
	
}

public virtual IEnumerator ReStartGame () {

	ReMakeItems();

	playerRespawnTime = true;
	
	yield return new WaitForSeconds (0.5f);
	ReadyGoTime();
}

public virtual void ReadyGoTime() {
	MakeReadyGo();
	readyGoShown = true;
}

public virtual void MakeReadyGo (){
	Instantiate(readyGo_Obj, new Vector3 (48, 7, -45), Quaternion.identity);
	
	if(GameSetting.instance.playFX == true) FXSndMgr3.instance.PlayReadyGo();
	nowGameMode = Gmode.ready;
}

public virtual void ReMakeItems(){
	// The NewItem mode guard stops a second call from rebuilding items twice.
	if(nowGameMode != Gmode.NewItem){
	

	nowGameMode = Gmode.NewItem;

	
	// cnt is the shot the player reached. For example, movedPos 500 gives cnt 2 and pos 556.9, and
	// the respawn point is 28 further on, at 584.9.
	int cnt = (int)(movedPos / oneShotSize);
	

	float pos = cnt * oneShotSize + mapStartPosX;
	


		// The try-again path restores speed, wow, items, score, lives and bear to their starting
		// state, and puts the controller at x 22.6.
		if(nowGameAgain == true){
		GameSpeed.instance.ResetSpeedUp();
		WowTime.instance.ResetWow();
		
		SpawnItemFood.instance.DelAllItems (10000);	//다 삭제하고,
		SpawnItemFood.instance.TryAgainSpawn();	//새 매쉬리스트와 .ArrayList,  .Texture2D캐릭터이미지로 생성!...

		
		ResetScoreLiveStar();	//Star, Score, Live, seedCnt 초기화
		BearMgr.instance.BearAllReset();
		
		transform.position = new Vector3(22.6f, transform.position.y, transform.position.z);
		nowGameAgain = false;
		}
	
		else{
		//attach, stage 모두 삭제
		SpawnItemFood.instance.DelAllItems (cnt);
		
		float newPos;
		newPos = pos + 28;
		
		//작은 타일 식이 생성한 곳 후 생성
		SpawnItemFood.instance.RespawnEasyTileFood(newPos);
		transform.position = new Vector3(newPos, transform.position.y, transform.position.z);
		}

	}
}

public virtual void ResetScoreLiveStar() {
	instance.movedPos = 0;
	instance.lives = maxLives;
	// Each reset gives full lives, 4 seeds, score 0, level 1 and cleared level tracking.
	instance.seeds = 4; //키위열매 시작시 4개부터
	HighScores.score = 0;	//실제 score 초기화 하는 곳
	instance.level = 1;
	
	instance.gameIsOver = false;
	
	MovePlayer.instance.ResetSpeed();
	
	oldLevel = 0;
	newLevel = 0;
	LevelUp = true;
	
}
}
