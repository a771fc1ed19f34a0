/*
 * Swaps a ready banner for the go prefab when the mode turns go; the go copy waits 0.2 s, rises 5
 * units per step and starts play above y 40.
 */
using UnityEngine;

public class readyGo : MonoBehaviour {
	public Transform go;
	public float passTime;
	public myKind myID;
	
	void Start () {
		passTime = Time.time;
	}
	
	void FixedUpdate () {
		
		if(GameController.instance.nowGameMode == Gmode.go){
			
			if(myID == myKind.ready_){
				Destroy(gameObject);
				Instantiate(go, transform.position, Quaternion.identity);
			}
			
			else{
			if(Time.time - passTime >= 0.2f){ 
				
				transform.position = new Vector3(transform.position.x,
											transform.position.y + 5,
											transform.position.z);
				
				if(transform.position.y > 40){
					GameController.instance.nowGameMode = Gmode.play;
					Destroy(gameObject);
				}
			 }
		}
	}
	// Any mode change to NewItem removes the banner.
	if(GameController.instance.nowGameMode == Gmode.NewItem)
	Destroy(gameObject);
}
}
