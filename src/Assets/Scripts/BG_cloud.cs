/*
 * Swaps and scrolls a layer of clouds that follows the game's level. FixedUpdate polls
 * GameController.instance.newLevel. On a change it clears the previous clones through DelFX,
 * instantiates three prefabs for the new level and parents them here, so scrolling this object
 * moves them all. Start marks the starting level as already handled, so that level gets no clouds.
 */
using UnityEngine;

[System.Serializable]
public class BG_cloud : MonoBehaviour {
	
	public float moveSpeed;
	//for chnage sence data
	private GLevel oldLevel;
	private GLevel nowLevel;
	
	//Cloud---
	public Transform[] cloud1;
	public Transform[] cloud2;	
	public Transform[] cloud3;
	//----

	
	public virtual void Start ()
	{
		nowLevel = (GLevel) GameController.instance.newLevel;
		oldLevel = (GLevel) GameController.instance.newLevel;
	}
	
	public virtual void FixedUpdate ()
	{
		Transform _clone;
		nowLevel = (GLevel) GameController.instance.newLevel;
		if (nowLevel != oldLevel)
		{			
			if (nowLevel < GLevel.endLevel)
			{
				// Clones left from dayCloud or forest are kept rather than destroyed.
				if (oldLevel == GLevel.dayCloud || oldLevel == GLevel.forest)//青空，
				{
				}
				else
				{
					DelFX();
				}
				oldLevel = nowLevel;
				
				if (nowLevel != GLevel.daySea && nowLevel != GLevel.forest)
				{
					if (nowLevel < GLevel.endLevel)
					{
						// The arrays are indexed by level number. The clones go to world x 75, 50
						// and 23 while the parent sits at 40, and they keep those world positions
						// once parented.
						transform.position = new Vector3(40, transform.position.y, transform.position.z);
						_clone = Instantiate(cloud1[(int)nowLevel], transform.position, Quaternion.identity) as Transform;
						_clone.transform.position = new Vector3(75, _clone.transform.position.y, _clone.transform.position.z);
						_clone.transform.position = new Vector3(_clone.transform.position.x, 20, _clone.transform.position.z);
						_clone.transform.parent = transform;
					
						_clone = Instantiate(cloud2[(int)nowLevel], transform.position, Quaternion.identity) as Transform;
						_clone.transform.position = new Vector3(50, _clone.transform.position.y, _clone.transform.position.z);
						_clone.transform.position = new Vector3(_clone.transform.position.x, 14, _clone.transform.position.z);
						_clone.transform.parent = transform;
					
						_clone = Instantiate(cloud3[(int)nowLevel], transform.position, Quaternion.identity) as Transform;
						_clone.transform.position = new Vector3(23, _clone.transform.position.y, _clone.transform.position.z);
						_clone.transform.position = new Vector3(_clone.transform.position.x, 24, _clone.transform.position.z);
						_clone.transform.parent = transform;
					}
				}
			}
		}
		if (nowLevel != GLevel.forest)
		{
			// With moveSpeed 10 and a 0.02 s fixed step, the layer moves 0.2 units per step and
			// crosses from 135 to -35 in 17 seconds.
			transform.position = new Vector3(transform.position.x - moveSpeed*Time.deltaTime, transform.position.y, transform.position.z);
			if (transform.position.x <= -35)
			{
				transform.position = new Vector3(135, transform.position.y, transform.position.z);
			}
		}
	}
	
	public virtual void DelFX ()
	{
		// The list includes this object's own Transform, so every object here not named "Cloud" is
		// destroyed.
		Component[] FXs = gameObject.GetComponentsInChildren(typeof(Transform));
		
		foreach (Transform fx_child in FXs) 
		{
			if(fx_child.gameObject.name != "Cloud")
				Destroy(fx_child.gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}
