/*
 * Flies a seed sprite from (32, -3) to the next free slot drawn by SeedMgr, then counts it in
 * GameController.instance.seeds. The fifth seed clears the slots, adds 5000 to the score and
 * launches starFX at the bear.
 */
using UnityEngine;

[System.Serializable]
public class seedEatMgr : MonoBehaviour {
	
	public Transform starFX;

	// move setting/75-32        
	private int moveFrameCnt = 20;
	private float XmoveValue;
	private float YmoveValue;
	private float fullTime;
	private int seedGapSize = 4;
	private float finishPosX;
	private int seeds;
	private bool seedFlyTime;
			
	[System.NonSerialized]
	static public seedEatMgr instance;
	private seedFXMove starMove;
	
	public virtual void Start ()
	{
		seedFlyTime = false;
		instance = FindObjectOfType(typeof(seedEatMgr)) as seedEatMgr;
		starMove = starFX.GetComponent(typeof(seedFXMove)) as seedFXMove;
	}
	
	public virtual void FixedUpdate ()
	{
		if (seedFlyTime == true)		
		{
			// Steps have a fixed size per FixedUpdate and are not scaled by time. With 0 seeds the
			// target is 68.6, x grows 1.81 and y grows 1.56 per step, so the seed reaches x 70.01
			// and y 29.76 on step 21.
			finishPosX = seeds*seedGapSize + 68.6f;
			XmoveValue = (finishPosX - 32.4f)/moveFrameCnt;
			YmoveValue = 31.2f/moveFrameCnt;
			transform.position += new Vector3(XmoveValue, 0f, 0f);
			transform.position += new Vector3(0f, YmoveValue, 0f);
			// Both x and y must pass their limits before the seed lands.
			if (transform.position.x < finishPosX)
				return;
			if (transform.position.y < 28.2f)
				return;			
			SeedMgr.instance.MakeSeed(GameController.instance.seeds);
			GameController.instance.seeds = GameController.instance.seeds + 1;
			if (GameController.instance.seeds >= 5)
			{
				SeedMgr.instance.DelSeeds();
				if(GameSetting.instance.playFX == true)
					FXSndMgr2.instance.shootBearIcon();
				HighScores.instance.AddToScore(5000);
				shootBearIcon();
			}
			//可向Bear丟star,並觸發BearIcon
			renderer.enabled = false;
			seedFlyTime = false;
 		}
	}
	
	public virtual void shootBearIcon ()
	{
				// The count resets to 0 here, after the caller has raised it to five.
				GameController.instance.seeds = 0;
				starFX.gameObject.active = true;
				starMove.MoveStart();         
	}
	
	public virtual void startFlySeed ()
	{
		transform.position = new Vector3(32, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, -3, transform.position.z);

		renderer.enabled = true;
		seeds = GameController.instance.seeds;
		seedFlyTime = true;
	}
	
	public virtual void Main ()
	{
	}
}
