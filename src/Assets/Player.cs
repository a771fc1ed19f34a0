 /*
  * Animates and drives the player by swapping textures from per-mode frame arrays each frame,
  * reading the player mode from GameController and writing mode changes back to it. Update picks a
  * frame rate from the mode and turns elapsed time into a frame index. It then handles transitions
  * such as jump up to swing or jump down, wraps the index with AniEndCheck and sets the texture.
  * The Go* methods start Animation clips and set the shared mode. OnTriggerEnter scores food,
  * starts death, latches spider contact and handles the finish triggers.
  */
 using UnityEngine;
 
 [System.Serializable]
 public class Player : MonoBehaviour {

 	public Transform SuperFoodFX;
 	
 	public Texture2D[] run_frames;
 	public Texture2D[] jump_frames;
 	public Texture2D[] slide_frames;
 	public Texture2D[] swing_frames;
 	public Texture2D[] swingDown_frames;
 	public Texture2D[] dieFall_frames;
 	public Texture2D[] dieHit_frames;
 	public Texture2D[] ready_frames;
 	public Texture2D[] endingRun_frames;
 	public Texture2D[] laugh_frames;
 	
 	/// <summary>
 	/// Index into the current mode's frame array; it is only valid after AniEndCheck wraps it.
 	/// </summary>
 	private int TextureIndex = 0;
 	/// <summary>
 	/// Base frames per second; Update scales it per mode.
 	/// </summary>
 	private float AniSpeed = 15.0f;
 	public bool AniEnd = false;
 	
 	/// <summary>
 	/// Seconds since the last ResetAni; it drives the frame index.
 	/// </summary>
 	private float nTime = 0;
 	private int end_laugh_times = 0;
 	
 	private float framesPerSecond;
 	private int frames;
 	
 	private int smallFoodScore = 50;
 
 	/// <summary>
 	/// Copied from GameController every Update so that modes are compared as ints.
 	/// </summary>
 	public int myMode = 8;
 	
 	public bool IsReadySwing;
 	public bool spiderActived;
 
 	public void Start () {
 		ResetAni();
 		end_laugh_times = 0;
 		
 		IsReadySwing = false;
 		spiderActived = false;
 	}
 	
 	public bool IsGrounding;
 
 	public void Update () {
 
 		myMode = (int)GameController.instance.nowPlayerMode;
 		
 		if(myMode == (int)pmode.run){
 			// For example, 15 * 0.8 gives 12 frames per second while running.
 			framesPerSecond = AniSpeed*0.8f;
 		}else if(myMode == (int)pmode.jumpDown || myMode == (int)pmode.swingDown){
 			framesPerSecond = AniSpeed*1.5f;
 		}else if(myMode == (int)pmode.swing){
 			framesPerSecond = AniSpeed*1;
 		}else if(myMode == (int)pmode.ready){
 			framesPerSecond = AniSpeed*0.5f;
 		}else{
 			framesPerSecond = AniSpeed*0.6f;
 		}
 		
 		
 		nTime += Time.deltaTime;
 		// For example, nTime 0.5 at 12 fps gives index 6, before wrapping by the array length.
 		TextureIndex = (int)(nTime * framesPerSecond);
 		
 		// A swing press only survives while a spider is touched; without contact it is dropped on
 		// the next frame.
 		if(spiderActived == false)
 			IsReadySwing = false;
 		/**************Running********************************/
 		if(myMode == (int)pmode.run){
 		
 			Vector3 runPos = transform.position;
 			runPos.y = -8;
 			transform.position = runPos;
 			frames = run_frames.Length;
 		}
 		/******************Ready*****************************/
 		else if(myMode == (int)pmode.ready){
 		
 			Vector3 readyPos = transform.position;
 			readyPos.y = -8;
 			transform.position = readyPos;
 			frames = ready_frames.Length;
 		}
 		/*******************Jump Up************************************/
 		else if(myMode == (int)pmode.jumpUp){
 		
 			frames = jump_frames.Length;
 			
 			// When the jump_up clip ends, the player swings only if a spider was touched and the
 			// swing button was pressed; otherwise they fall.
 			if(!animation.IsPlaying("jump_up")){
 				
 				if(spiderActived == true && IsReadySwing == true)
 					GoSwingUp();
 				else
 					GoJumpDown();
 				IsReadySwing = false;
 				
 			}
 		/*********************Jump Down*******************************/
 		}else if(myMode == (int)pmode.jumpDown){
 			frames = jump_frames.Length;
 			
 			if(!animation.IsPlaying("jump_down"))
 				GoRunStart();
 		
 		/************Slide****************************************/
 		}else if(myMode == (int)pmode.slide){
 		
 			frames = slide_frames.Length;
 			Vector3 slidePos = transform.position;
 			slidePos.y = -8;
 			transform.position = slidePos;
 			
 		/******************Swing Up******************************/
 		}else if(myMode == (int)pmode.swing){
	 		
	 		frames = swing_frames.Length;
	 		
	 		// A new spider contact plus a swing press restarts the swing while it is still
	 		// playing.
	 		if(spiderActived == true && IsReadySwing == true){
	 			GoSwingUp();
	 			IsReadySwing = false;
	 		}
 			
	 		// When the last swing frame is reached, the player either chains another swing or goes
	 		// to swing down.
	 		AniEndCheck();
	 		 	
	 		if(AniEnd == true){
	 			if(spiderActived == true && IsReadySwing == true)
	 				GoSwingUp();
	 			else
	 				GoSwingDown();
	 			IsReadySwing = false;
	 		}
 			
 		/**********Swing Down***********************************/
 		}else if(myMode == (int)pmode.swingDown){
 			frames = swingDown_frames.Length;
 			
 			if(!animation.IsPlaying("swing_down"))
 				GoRunStart();
 			
 		/**************Dying go Up & Down***********************/
 		}else if(myMode == (int)pmode.dieFall){
 			
 			frames = dieFall_frames.Length;
 		/*******************Dying Run********************/
 		}else if(myMode == (int)pmode.dieHit){
 			frames = dieHit_frames.Length;
 			
 		}else if(myMode == (int)pmode.ending_run){
 		
 			frames = endingRun_frames.Length;
 			
 		}else if(myMode == (int)pmode.goalin_laugh){
 		
 			frames = laugh_frames.Length;
 			
 		}
 		
 		// Wraps TextureIndex into this frame's array range before it is used as an index, and
 		// flags the last frame.
 		AniEndCheck();
 		
 		// Falls 1 unit per frame until y reaches -16.
 		if(myMode == (int)pmode.dieFall){
 			if(!(transform.position.y <= -16)){
 				Vector3 fallPos = transform.position;
 				fallPos.y = transform.position.y -1.0f;
 				transform.position = fallPos;
 			}
 		}
 		
 		// Drops 1.5 units per frame until y is below -7.5.
 		if(myMode == (int)pmode.dieHit){
 			if(!(transform.position.y < -7.5f)){
 				Vector3 hitPos = transform.position;
 				hitPos.y = transform.position.y -1.5f;
 				transform.position = hitPos;
 			}
 			
 		}
 		/**********************************************/
 		if(AniEnd == true){
 			if(myMode != (int)pmode.dieFall && myMode != (int)pmode.dieHit){
		 		if(myMode == (int)pmode.run){
		 			ResetAni();
		 		}else if(myMode == (int)pmode.ready){
		 			ResetAni();
		 			GameController.instance.nowPlayerMode = pmode.run;
		 			GameController.instance.nowGameMode = Gmode.go;
		 		}else if(myMode == (int)pmode.goalin_laugh){
		 			HighScores.instance.UpdateHighScore();
					Application.LoadLevel("congratuation");
		 		}
		 		
 				AniEnd = false;
 			}else{
 				TextureIndex = frames-1;
 			}
		 		
 		}
 		
 		// Jump up and jump down share jump_frames; modes not listed here leave the texture as it
 		// is.
 		if(myMode == (int)pmode.ready){
			renderer.material.mainTexture = ready_frames[TextureIndex];
		}else if(myMode == (int)pmode.run){
			renderer.material.mainTexture = run_frames[TextureIndex];
		}else if(myMode == (int)pmode.jumpUp || myMode == (int)pmode.jumpDown){
			renderer.material.mainTexture = jump_frames[TextureIndex];
		}else if(myMode == (int)pmode.slide){
			renderer.material.mainTexture = slide_frames[TextureIndex];
		}else if(myMode == (int)pmode.dieFall){
			renderer.material.mainTexture = dieFall_frames[TextureIndex];
		}else if(myMode == (int)pmode.dieHit){
			renderer.material.mainTexture = dieHit_frames[TextureIndex];
		}else if(myMode == (int)pmode.swing){
			renderer.material.mainTexture = swing_frames[TextureIndex];
		}else if(myMode == (int)pmode.swingDown){
			renderer.material.mainTexture = swingDown_frames[TextureIndex];
		}else if(myMode == (int)pmode.ending_run){
			renderer.material.mainTexture = endingRun_frames[TextureIndex];
		}else if(myMode == (int)pmode.goalin_laugh){
			renderer.material.mainTexture = laugh_frames[TextureIndex];
		}
		
		// Deactivates this object and its children once the game is over.
		if(GameController.instance.gameIsOver == true){
			gameObject.SetActiveRecursively(false);
		}
		
 	}
 	
 	/// <summary>
 	/// For example, with 8 frames an index of 9 becomes 1, and an index of 7 sets AniEnd.
 	/// </summary>
 	public void AniEndCheck(){
 		TextureIndex %= frames;
 		
 		if(TextureIndex == frames-1)
 			AniEnd = true;
 	}
 	
 	/// <summary>
 	/// Restarts the frame clock so the next mode starts at frame 0.
 	/// </summary>
 	public void ResetAni(){
 		nTime = 0;
 		TextureIndex = 0;
 	}
 	
 	public void DestroyMe(){
 		Destroy(this.gameObject);
 	}
 	
 	
 	
 	
 	/// <summary>
 	/// Does nothing while jump_up is still playing, so repeated presses do not restart the jump.
 	/// </summary>
 	public void GoJumpUp(){
 	
 		if(!animation.IsPlaying("jump_up")){
 			frames = jump_frames.Length;
	 		ResetAni();
	 		animation["jump_up"].speed = 1.5f;
	 		animation.Play("jump_up");
 			GameController.instance.nowPlayerMode = pmode.jumpUp;
 			
 			if(GameSetting.instance.playFX == true)
 				FXSndMgr.instance.PlayJump();
 		}
 	}
 	
 	public void GoJumpDown(){
 		ResetAni();
 		animation["jump_down"].speed = 2.5f;
 		animation.Play("jump_down");
 		GameController.instance.nowPlayerMode = pmode.jumpDown;
 		spiderActived = false;
		IsReadySwing = false;
 	}
 	
 	/// <summary>
 	/// Rewind makes the swing start from its beginning even if it is already playing. Clearing both
 	/// flags means one spider contact gives one swing.
 	/// </summary>
 	public void GoSwingUp(){	
	 	ResetAni();
	 	GameController.instance.nowPlayerMode = pmode.swing;
	 	animation.Rewind("swing");
	 	animation["swing"].speed = 1.2f;
	 	animation.Play("swing");
	 	spiderActived = false;
 		IsReadySwing = false;
 		
 		if(GameSetting.instance.playFX == true)
 			FXSndMgr.instance.PlaySwing();
 	}
 	
 	public void GoSwingDown(){
 		ResetAni();
	 	animation["swing_down"].speed = 2.5f;
 		animation.Play("swing_down");
 		GameController.instance.nowPlayerMode = pmode.swingDown;
 		spiderActived = false;
		IsReadySwing = false;
 	}
 	
 	public void ReadySwing(){
	 	IsReadySwing = true;
 	}
 	
 	/// <summary>
 	/// Also clears PlayerMgr's nowActing so slide input is accepted again.
 	/// </summary>
 	public void GoRunStart(){
 		GameController.instance.nowPlayerMode = pmode.run;
	 	PlayerMgr.instance.nowActing = false;
	 	ResetAni();
 	}
 	
 	/// <summary>
 	/// Food, hazards and spiders count only in play mode; Finish triggers count in any mode.
 	/// </summary>
 	public void OnTriggerEnter(Collider collisionInfo) {
 		Transform P = collisionInfo.transform;
 		
 		if(P != null){
 			
 			if(GameController.instance.nowGameMode == Gmode.play){
 			/****************************************/
 				//먹이와 부딪히면 점수 계산
	 			if(P.tag == "S_Food" || P.tag == "B_Food" || P.tag == "B_Seed"){
	 			
	 				if(P.tag == "B_Food"){
	 					// Big food spawns its effect at a fixed position and adds 2000 points.
	 					Instantiate(this.SuperFoodFX, new Vector3(40, 0, -50), transform.rotation);
		 				HighScores.instance.AddToScore(2000);
		 				
		 				if(GameSetting.instance.playFX == true)
		 					FXSndMgr2.instance.PlayBigFood();
	 				}else if(P.tag == "B_Seed"){
	 					seedEatMgr.instance.startFlySeed();
	 					
		 				if(GameSetting.instance.playFX == true)
		 					FXSndMgr2.instance.PlaySeedEat();
	 				}else{
		 				HighScores.instance.AddToScore(smallFoodScore);
		 				
		 				if(GameSetting.instance.playFX == true)
		 					FXSndMgr2.instance.PlaySmallFood();
	 				}
	 				
		 			// The food is hidden rather than destroyed.
		 			collisionInfo.gameObject.renderer.enabled = false;
		 			EatFoodFX.showEnable = true;
		 			EatFoodFX.showTime = Time.time;
		 		//게임 오버
	 			}else if(P.tag == "Dumble"
	 				|| P.tag == "Block"
		 				|| P.tag == "Tile_jump"
		 				|| P.tag == "Tile_left"
		 				|| P.tag == "Tile_right"
		 				|| P.tag == "Tile_empty"){
	 					// The comparison relies on pmode order: only modes before dieFall can die,
	 					// so a second hit during death does not restart it.
	 					if(GameController.instance.nowGameMode == Gmode.play 
		 						&& GameController.instance.nowPlayerMode < pmode.dieFall){
		 					GameController.instance.nowGameMode = Gmode.blockHit;
		 					
						 	ResetAni();
						 	// Dumble and Block lead to the hit death; the tile tags lead to the
						 	// falling death.
						 	if(P.tag == "Dumble" || P.tag == "Block")
						 		GameController.instance.nowPlayerMode = pmode.dieHit;
						 	else
					 			GameController.instance.nowPlayerMode = pmode.dieFall;
						 	// The coroutine runs on GameController rather than on this object.
						 	GameController.instance.StartCoroutine_Auto( GameController.instance.PlayerDie() );
						 	
				 	}
				 	
	 			}else if(P.tag == "Spider"){
	 			
	 				// HitEnable makes each spider count only once.
	 				Spider logWeb = (Spider)P.collider.gameObject.GetComponent(typeof(Spider));
	 				
	 				if(logWeb.HitEnable == true){
	 					spiderActived = true;
	 					logWeb.HitTexture();
	 					logWeb.HitEnable = false;
	 				}
	 				
		 		
		 		}
		 		
 			/****************************************/
 			}
	 		// Finish triggers are told apart by name. endingRunStart begins the goal run and mutes
	 		// the background music, runSlowStart slows the mover, and stopAndDance ends the game
	 		// and starts the laugh at y -6.
	 		if(P.tag == "Finish"){	
	 			if(P.name == "endingRunStart"){
 					ResetAni();
 					GameController.instance.nowPlayerMode = pmode.ending_run;
 					GameController.instance.nowGameMode = Gmode.goalin;
	 				if(GameSetting.instance.playBGM == true)
	 					GameSetting.instance.BG_Snd_Off();
		 			if(GameSetting.instance.playFX == true){
		 				FXSndMgr2.instance.volumeUp();
			 			FXSndMgr2.instance.PlayAllClear();
		 			}
	 			}else if(P.name == "runSlowStart"){
					MovePlayer.instance.SlowGo();
					
	 			}else if(P.name == "stopAndDance"){
	 				GameController.instance.nowGameMode = Gmode.gameOver;
					ResetAni();
	 				Vector3 dancePos = transform.position;
	 				dancePos.y = -6;
	 				transform.position = dancePos;
	 				GameController.instance.nowPlayerMode = pmode.goalin_laugh;
	 				if(GameSetting.instance.playFX == true)
	 					FXSndMgr2.instance.PlayEndingYaho();
	 			}
	 		}
	 	}

	}
	
	
 	/// <summary>
 	/// PlayerMgr calls this before a jump; the jump goes ahead only when IsGrounding ends up true.
 	/// </summary>
 	public void IsGround(){
 		if(transform.position.y <= -6.5f){
 			IsGrounding = true;
 		}else{
	 		IsGrounding = false;
 		}
 		
 		//아니 위치가 y = -6.6 일때도 점프를 할줄 누가 알았겠어.. ㅋㅋㅋㅋㅋㅋ
 		IsGrounding = true;
 	
 	}

 }
