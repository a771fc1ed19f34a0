/*
 * Turns button flags into player actions each frame. The flags are set elsewhere; jump and swing
 * are cleared once read, while slide is held. Sliding and respawn replace the child Player by
 * destroying it and instantiating slidePref or runPref under this transform. nowActing blocks a
 * slide while another action is running.
 */
using UnityEngine;
 
 [System.Serializable]
 public class PlayerMgr : MonoBehaviour {
 	public Transform slidePref;
 	public Transform runPref;
 	public bool JumpButtonOn;
 	public bool SlideButtonOn;
 	public bool SwingButtonOn;

	[System.NonSerialized]
	public static PlayerMgr instance;
	
	public bool nowActing = false;

 	public void Awake(){
 		// Static handle used by Player.GoRunStart to clear nowActing.
 		instance = (PlayerMgr)FindObjectOfType(typeof(PlayerMgr));
 	}
 	
 	public void Update () {
	
 		if(GameController.instance.nowGameMode == Gmode.ready){
			nowActing = false;
	
		}
 		InputCheck();
 	}
 	
 	public void InputCheck(){
 		Player P;
 		
 		if(JumpButtonOn == true)
 		{
 			if(GameController.instance.nowPlayerMode == pmode.run 
 				|| GameController.instance.nowPlayerMode == pmode.jumpDown){
 				
 				// The child is looked up each time because slide and respawn replace it.
 				Player P1 = ((this.gameObject.GetComponentInChildren(typeof(Player))) as Player);
		 		P1.IsGround();
		 		if(P1.IsGrounding == true){
					P1.GoJumpUp();
		 			GameController.instance.nowPlayerMode = pmode.jumpUp;
		 			nowActing = true;
		 		}
	 		}
	 		
	 		JumpButtonOn = false;
	 	}
 		
 		
 		// A slide starts only from run with no other action running, and it swaps in the slide
 		// prefab.
 		if(SlideButtonOn == true && nowActing == false && GameController.instance.nowPlayerMode == pmode.run)
 		{
 			P = ((this.gameObject.GetComponentInChildren(typeof(Player))) as Player);
 			P.DestroyMe();
 			GameController.instance.nowPlayerMode = pmode.slide;
 			
 			if(GameSetting.instance.playFX == true)
				FXSndMgr.instance.PlaySlide();
 			
 			Transform po;
 			po = (Transform)Instantiate(slidePref, transform.position, Quaternion.identity);
 			po.transform.parent = transform;
	 		nowActing = true;
 		}
 		
 		// Releasing the slide swaps the run prefab back in and returns to run.
 		if(SlideButtonOn == false
 			&& GameController.instance.nowPlayerMode == pmode.slide){
 			P = ((this.gameObject.GetComponentInChildren(typeof(Player))) as Player);
 			P.DestroyMe();
	 		Transform pd;
 			pd = (Transform)Instantiate(runPref, transform.position, Quaternion.identity);
 			pd.transform.parent = transform;
	 		nowActing = false;
 			GameController.instance.nowPlayerMode = pmode.run;
 		}
 		
 		if(SwingButtonOn == true)
 		{
 			P = ((this.gameObject.GetComponentInChildren(typeof(Player))) as Player);
 			// Only arms the swing; Player acts on it if a spider is touched.
 			P.ReadySwing();
 			
	 		SwingButtonOn = false;
 		}
 		
 		// Respawn puts a fresh run prefab in ready mode and clears every input and the respawn
 		// request.
 		if(GameController.instance.playerRespawnTime == true){
 			P = ((this.gameObject.GetComponentInChildren(typeof(Player))) as Player);
 			P.DestroyMe();
 			Transform pl;
 			pl = (Transform)Instantiate(runPref, transform.position, Quaternion.identity);
 			pl.transform.parent = transform;
 			GameController.instance.nowPlayerMode = pmode.ready;
 			GameController.instance.playerRespawnTime = false;
 			SlideButtonOn = false;
 			JumpButtonOn = false;
 			SwingButtonOn = false;
 			nowActing = false;
 		}
 	}
 	
 }
