/*
 * Reveals the twelve seedObj renderers one every seedTime seconds, then loads the game scene.
 */
using UnityEngine;

public class loading : MonoBehaviour {
	public Transform[] seedObj;
	public float seedTime = 0.1f;
	float passTime;
	int seedNo;
	void Start () {
		// With timeScale 0, deltaTime would stay zero and no seed would appear.
		Time.timeScale = 1;
	}

	void Update () {
		if(seedNo < 12){
			passTime += Time.deltaTime;
			
			if(passTime >= seedTime){
				seedObj[seedNo].gameObject.renderer.enabled = true;
				seedNo++;
				passTime = 0;
				
				if(seedNo >= 12){
					Application.LoadLevel("game");
					seedNo = 0;
					passTime = 0;
				}
			}
		}
	}
}
