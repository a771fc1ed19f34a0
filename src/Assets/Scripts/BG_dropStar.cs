/*
 * Moves a falling star down and to the left, and respawns it at a random point to the upper right
 * once it leaves the view.
 */
using UnityEngine;

[System.Serializable]
public class BG_dropStar : MonoBehaviour {
	//x = -4 y = - 1.4 左下移動
	private float _Xspeed;
	private float _Yspeed;	
	
	public BG_dropStar ()
	{
		_Xspeed = 25;
	}
	
	public virtual void FixedUpdate ()
	{
		// Y speed is 0.4 of X and both are doubled, so at 25 the star moves 50 units per second
		// left and 20 down.
		_Yspeed = _Xspeed*0.4f;
		transform.position = new Vector3(transform.position.x - _Xspeed*Time.deltaTime*2, transform.position.y, transform.position.z);
		transform.position = new Vector3(transform.position.x, transform.position.y - _Yspeed*Time.deltaTime*2, transform.position.z);
		if (transform.position.y < -20)
		{
			// Integer Random.Range excludes the upper bound, so x becomes 110, 150 or 190 and y
			// becomes 40, 55 or 70.
			transform.position = new Vector3(110 + Random.Range(0, 3)*40, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, 40 + Random.Range(0, 3)*15, transform.position.z);
			return;
		}		
		if (transform.position.x < -13)
		{
			transform.position = new Vector3(110 + Random.Range(0, 3)*40, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, 40 + Random.Range(0, 3)*15, transform.position.z);
			return;
		}
	}
	
	public virtual void Main ()
	{
	}
}
