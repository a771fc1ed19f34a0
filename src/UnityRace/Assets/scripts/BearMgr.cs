using UnityEngine;

[System.Serializable]
public class BearMgr : MonoBehaviour
{
[System.NonSerialized]
public static BearMgr instance;

public Transform bearCry;

public Transform BigIcon;
public Transform BearGoar;

public Transform IconBoom;
public MeterIconMove PlayerIcon;
public BearGoaring BearGoarJS;

public bool bearStartOn;

public float bearPosX;

private float goalPosX;

private float gapSizeWithPlayer;

private bool BearIcon_GoFront;
private bool BearIcon_Damage;
private float bearIconTime;
private float bearGoarSndTime;
private float bearBreathSndTime;


public virtual void Awake () {
	instance = (BearMgr)FindObjectOfType(typeof(BearMgr));

	PlayerIcon = (MeterIconMove)PlayerIcon.GetComponent(typeof(MeterIconMove));
	BearGoarJS = (BearGoaring)BearGoarJS.GetComponent(typeof(BearGoaring));
	
	  
	BearAllReset();
}


public virtual void FixedUpdate (){

//플레이어에게 추적을 시작할 때.
if(bearStartOn == false){
//플레이어가 너무 많이 나갔음. 일정 거리 이상 되지 않으면 출발이 되지 않도록 함, 그리고 라이프가 부족하면 필요에 따라 바로 출발.
	float nowBearGoalPos = 20.88f + (gapSizeWithPlayer * GameController.instance.lives);
	if(PlayerIcon.myPos >= nowBearGoalPos){
		bearStartOn = true;
		transform.position = new Vector3(PlayerIcon.myPos - (gapSizeWithPlayer * GameController.instance.lives), transform.position.y, transform.position.z);
		BearBreathSndNextTime();
		PlayBearAwake();
		renderer.enabled = true;
	}
	else if(GameController.instance.lives <= 1){
		bearStartOn = true;
		transform.position = new Vector3(21.5f, transform.position.y, transform.position.z);
		renderer.enabled = true;
		bearGoarSndTime = Time.time;
	}
	else {
		bearStartOn = false;
		renderer.enabled = false;
	}
}
//플레이어가 다시 돌아와, 일정 이상 범위 내에 들어온 경우, 추적을 멈춤.
else{
		if(GameController.instance.lives > 1 && PlayerIcon.myPos - (gapSizeWithPlayer * GameController.instance.lives) < 20.88f)	bearStartOn = false;
}




//Player 있던 곳으로 따라오는 패턴.
	if(BearIcon_GoFront == true){
		transform.position = new Vector3(transform.position.x + 5 * Time.deltaTime, transform.position.y, transform.position.z);
		if(transform.position.x >= goalPosX){
			//그리고 여기서 곰의 사운드 작동...
			if(GameController.instance.lives == 1) BearGoarStart();
			else if(GameController.instance.lives == 0) BearGoarJS.catchPlayerStart = true; //곰 잡아먹기 시작.
			BearIcon_GoFront = false;
		}
	}

//Damage 입은 아이콘 사라짐
	if(BearIcon_Damage == true){
		if(Time.time - bearIconTime >= 1.2f){
			BearIcon_Damage = false;
			BigIcon.gameObject.renderer.enabled = false;
		}
	}

//곰의 중요 소리 분야 (특수한 경우: 곰에게 아이템 먹히거나, 1성에서 넋 나간 보로로로)
	if(bearGoarSndTime > 0){
		if(Time.time - bearGoarSndTime > 0.7f){
		bearGoarSndTime = 0;
		BearBreathSndNextTime();		
		PlayBearAwake();
		}
	}

//곰의 중요 소리 (계속적으로 이어지는 보로로로 소리)
	if(bearBreathSndTime > 0){
		if(GameController.instance.nowGameMode == Gmode.play){
		bearBreathSndTime -= Time.deltaTime;
			if(bearBreathSndTime <= 0){
				if(GameSetting.instance.playFX == true)	FXSndMgr_Bear.instance.PlayBearBreath();
				BearBreathSndNextTime(); //다음 소리 기획로
			}
		}
	}
}






public virtual void BearGoarStart(){
	BearGoar.gameObject.active = true;
	BearGoar.gameObject.renderer.enabled = true;
	BearGoarJS.BearBG_VolumeOn();
	BearGoarJS.BearPosReset();
	BearGoarJS.goarNextTime = 3;
	BearGoarJS.goarActing = goarKind.Front;
}

public virtual void BearIconDamage(){
	if(GameController.instance.lives < GameController.maxLives) GameController.instance.lives +=1;

	float getPos;
		
	//현재 거리에 따른 위치구하기
	getPos = PlayerIcon.myPos - (gapSizeWithPlayer * GameController.instance.lives);
	
	//아이템 먹음으로 인해 너무 왼쪽으로 밀릴때 따로 설정
	if(getPos < 21.5f) getPos = 21.5f;
	
	//아이콘 새로 위치 설정

	transform.position = new Vector3(getPos, transform.position.y, transform.position.z);




	//펑! 마크 생성
	IconBoom.transform.position = new Vector3(getPos - 1.14f, IconBoom.transform.position.y, IconBoom.transform.position.z);
	IconBoom.gameObject.active = true;
	IconBoom.GetComponent<offsetAni>().enabled = true;
	
	
	//곰얼굴 낙인 찍기
	BigIcon.gameObject.transform.position = new Vector3(getPos, BigIcon.gameObject.transform.position.y, BigIcon.gameObject.transform.position.z);
	BigIcon.gameObject.renderer.enabled = true;
	bearIconTime = Time.time;
	BearIcon_Damage = true;
		
	//곰 바로 퇴각시키기
	if(GameController.instance.lives == 2 && BearGoar.gameObject.active == true)	BearGoarJS.disapperStart = true;
	

	//곰의 으아앙 울음소리
	bearCry.gameObject.active = true;
	bearCry.GetComponent<offsetAni>().enabled = true;

}


public virtual void BearIconMoveFront(){
	goalPosX = PlayerIcon.myPos - (gapSizeWithPlayer * GameController.instance.lives);
	BearIcon_GoFront = true;
	bearGoarSndTime = Time.time;
}



public virtual void GetBearPosX(){
	bearPosX = transform.position.x;
}

public virtual void PlayBearGoar(){
	if(GameSetting.instance.playFX == true)	FXSndMgr_Bear.instance.PlayBearBreath();
}

public virtual void PlayBearAwake(){
	if(GameSetting.instance.playFX == true)	FXSndMgr_Bear.instance.PlayBearAwake();
}

public virtual void PlayBearRunSnd() {
	if(GameSetting.instance.playFX == true){
		audio.loop = true;
		audio.Play();
	}
}

public virtual void StopBearRunSnd () {
	audio.Stop();
}

public virtual void BearBreathSndNextTime (){
	bearBreathSndTime = Random.Range(10, 20);
}

public virtual void BearAllReset() {
	gapSizeWithPlayer = 5;

	bearStartOn = false;
	BearIcon_GoFront = false;
	BearIcon_Damage = false;
	bearGoarSndTime = 0;
	BearBreathSndNextTime();
	StopBearRunSnd();
	BearGoarJS.BearGoarReset();

}
}
