/*
 * Drives the chasing bear object every physics step. It fades its looping background audio in or
 * out, slides it between a front and a back position on a random timer, and runs the catch and
 * exit sequences. BearMgr enables it through BearGoarStart, which calls BearBG_VolumeOn and
 * BearPosReset, sets a 3-second timer and picks Front mode. The volumeSet and volumeUp pair is
 * shared between the fade calls and FixedUpdate, and a finished fade-out deactivates the whole
 * object.
 */
using UnityEngine;

[System.Serializable]
public class BearGoaring : MonoBehaviour
{
public goarKind goarActing = goarKind.Front;

public bool catchPlayerStart;

public bool disapperStart;

public float goarNextTime;

private bool BgPlayed;

public Transform BearCatchAni;

private bool volumeSet;

private bool volumeUp;

public virtual void Start () {

}

public virtual void FixedUpdate () {

// Once the game is over, the bear switches itself off at the start of each step.
if(GameController.instance.gameIsOver == true) this.gameObject.active = false;	

//##### 곰 배경 소리 설정 #####
if(volumeSet == true){
	if(volumeUp == true){
		// The fade-in adds 0.005 per physics step, so going from 0.02 to 0.5 takes about 96 steps.
		// Only then does BearBGPlay start the looping clip.
		if(audio.volume < 0.5f)	audio.volume += 0.005f;
		else {
			audio.volume = 0.5f;
			BearBGPlay();
			volumeSet = false;
		}
	}
	else {
		// The fade-out stops at the 0.02 floor, stops the clip and deactivates the object, so any
		// BearBG_VolumeDown call also ends up hiding the bear.
		if(audio.volume > 0.02f)	audio.volume -= 0.005f;
		else {
			audio.volume = 0.02f;
			BearBGStop();
			volumeSet = false;
			this.gameObject.active=false;
		}
	}
}


//##### 곰 행동 관리 패턴 #####
if(goarActing != goarKind.None){
	// The timer only counts down while it is positive. When it expires, it is re-armed and a
	// random integer from 1 to 3 is cast to goarKind as the next mode.
	if(goarNextTime > 0){
		goarNextTime -= Time.deltaTime;
		if(goarNextTime <= 0){
			NextGoarTimer();
			goarActing = (goarKind)Random.Range(1, 4);
		}
	}

//곰의 보로로로 패턴 액션1. 화면이 넓혀지는 전방 소환.
	if(goarActing == goarKind.Front){
		// Front slides right at 10 units per second and is clamped at x 0.2.
		if(transform.position.x >= 0.2f) {
			transform.position = new Vector3(0.2f, transform.position.y, transform.position.z);
		}
		else{
			transform.position = new Vector3(transform.position.x + 10 * Time.deltaTime, transform.position.y, transform.position.z);
		}
	}
//곰의 보로로로 패턴 액션2. 화면이 넓혀지지 않는 뒷편 소환.
	else if(goarActing == goarKind.Back){
		// Back slides left at 10 units per second and is clamped at x -12.
		if(transform.position.x <= -12) {
			transform.position = new Vector3(-12, transform.position.y, transform.position.z);
		}
		else{
			transform.position = new Vector3(transform.position.x - 10 * Time.deltaTime, transform.position.y, transform.position.z);
		}
	}

//Ending Run에서 완전히 사라지는 부분.
	if(GameController.instance.nowPlayerMode == pmode.ending_run) disapperStart = true;

}

//곰 액션3. 플레이어 잡아먹어서 게임 오버 시키기.
if(catchPlayerStart == true){
	// Setting None each step makes the chase block above skip from the next step, so the catch run
	// owns the movement.
	goarActing = goarKind.None;
	transform.position = new Vector3(transform.position.x + 35 * Time.deltaTime, transform.position.y, transform.position.z);
		// Once the bear is past x 10.2, the run ends: the audio fades out, the game-over flag is
		// set, and the catch animation is spawned at a fixed spot.
		if(transform.position.x > 10.2f){
			BearBG_VolumeDown();
			catchPlayerStart = false;
			transform.position = new Vector3(10.2f, transform.position.y, transform.position.z);
			GameController.instance.gameIsOver = true;
			Instantiate(BearCatchAni, new Vector3(47, 4, -50), Quaternion.identity);
			this.gameObject.active=false;
		}
}


//키위새(곰) 퇴장 액션. (엔딩런 후, 다음 맵으로 넘어가면 그 맵에 키위새(곰) 미리 대기하도록)
if(disapperStart == true){
	goarActing = goarKind.None;
	transform.position = new Vector3(transform.position.x - 10 * Time.deltaTime, transform.position.y, transform.position.z);
		// Past x -24, the bear is parked at -40 with its renderer off, while the fade-out started
		// here later deactivates it.
		if(transform.position.x < -24){
			BearBG_VolumeDown();
			disapperStart = false;
			transform.position = new Vector3(-40, transform.position.y, transform.position.z);
			renderer.enabled = false;
		}
}

}


public virtual void BearPosReset(){
	transform.position = new Vector3(-50, transform.position.y, transform.position.z);
}

public virtual void NextGoarTimer () {
	// Random.Range with integers excludes the maximum, so this gives 1 or 2, which scales to 0.8
	// or 1.6 seconds.
	goarNextTime = Random.Range(1, 3);
	goarNextTime *= 0.8f;
}

public virtual void BearBG_VolumeOn(){
	volumeSet = true;
	// The fade-in starts from 0.02, the same floor where a fade-out stops.
	audio.volume = 0.02f;
	volumeUp = true;
	BearMgr.instance.PlayBearRunSnd();
}

public virtual void BearBG_VolumeDown(){
	volumeSet = true;
	volumeUp = false;
	BearMgr.instance.StopBearRunSnd();
}

public virtual void BearBGPlay() {
	if(GameSetting.instance.playFX == true){
		audio.loop = true;
		audio.Play();
	}
	
}

public virtual void BearBGStop() {
	audio.Stop();
}

/// <summary>
/// A full reset leaves the bear inactive, in mode None, with its audio stopped and any pending fade
/// cancelled.
/// </summary>
public virtual void BearGoarReset () {
	BearBGStop();
	BearPosReset();
	NextGoarTimer();
	goarActing = goarKind.None;
	volumeSet = false;
	this.gameObject.active=false;
}
}
