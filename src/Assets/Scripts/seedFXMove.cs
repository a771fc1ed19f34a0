/*
 * Flies the star effect from (83, 23) toward the bear, or to x 21.5 when BearMgr reports no bear.
 * It damages the bear icon on arrival, stops emitting after 0.1 s and deactivates after 1 s.
 */
using UnityEngine;

[System.Serializable]
public class seedFXMove : MonoBehaviour {
	// start position
	private float speedX;
	private float speedY;
	// move setting
	// position setting
	private float posX;
	private float posY = -27.5f;
	// time setting
	private float startTime;
	private bool arrived;
	private bool moveStart;
	
	public virtual void MoveStart ()
	{
		// magin
		transform.position = new Vector3(83, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, 23, transform.position.z);
		if (BearMgr.instance.bearStartOn == false)
		{
			posX = 21.5f;
		}
		else
		{
			BearMgr.instance.GetBearPosX();
			posX = BearMgr.instance.bearPosX;
		}
		// move speed
		speedX = (84-posX)/25;
		// Speeds are per fixed step. With posX 21.5, x moves 2.5 and y moves 2.22 per step, so
		// both targets are passed on step 25.
		speedY = (28-posY)/25;
		particleEmitter.emit = true;
		arrived = false;
		moveStart = true;
	}
	//====================================================================
	public virtual void FixedUpdate ()
	{
		if (moveStart == true)
		{
			// Arrival needs x and y both at or past the target. After that, later steps only run
			// the timers.
			if (transform.position.x <= posX && transform.position.y <= posY)
			{
				if (arrived == false)
				{
					arrived = true;
					startTime = Time.time;
					BearMgr.instance.BearIconDamage();
				}
				else
				{
					if (Time.time - startTime >= 0.1f)
					{
						particleEmitter.emit = false;
					}
					if (Time.time - startTime >= 1.0f)
					{
						moveStart = false;
						gameObject.active = false;
					}
				}
				return;
			}
			transform.position -= new Vector3(speedX, 0f, 0f);
			transform.position -= new Vector3(0f, speedY, 0f);
		}
	}
	
	public virtual void Main ()
	{
	}
}
