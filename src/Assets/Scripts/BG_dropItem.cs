/*
 * Spawns one effect prefab per level from FXs, indexed by level number, and places it at a fixed
 * spot for that level under this object. On a level change, FixedUpdate destroys the previous
 * effect through DelFX unless it is kept.
 */
using UnityEngine;

[System.Serializable]
public class BG_dropItem : MonoBehaviour {
	
	// 月、太陽、虹、星、雪花、葉子
	public Transform[] FXs;
	
	//for chnage sence data
	private GLevel oldLevel;
	private GLevel nowLevel;
	
	public virtual void Start ()
	{
		nowLevel = (GLevel) GameController.instance.newLevel;
		// A game that opens on lateNight spawns nothing until the level changes. Any other
		// starting level below endLevel takes the change path on the first step.
		oldLevel = GLevel.lateNight;
	}
	
	public virtual void FixedUpdate ()
	{
		nowLevel = (GLevel) GameController.instance.newLevel;
		if (nowLevel != oldLevel)
		{
			if (nowLevel < GLevel.endLevel)
			{			
				// The effect survives when leaving dayCloud and when going from night to
				// lateNight.
				if (oldLevel == GLevel.dayCloud || (oldLevel == GLevel.night && nowLevel == GLevel.lateNight))//青空，
				{
				}
				else
				{
					DelFX();
				}
				oldLevel = nowLevel;
			
				if (nowLevel >= GLevel.dayCloud && nowLevel < GLevel.endLevel)
				{
					Transform _clone2;//只處理上方VOB
					_clone2 = Instantiate(FXs[(int)nowLevel], transform.position, Quaternion.identity) as Transform;
					if (nowLevel == GLevel.dayCloud || nowLevel == GLevel.daySea)
						_clone2.transform.position = new Vector3(50, -30, -20);
					else if (nowLevel == GLevel.night)
						_clone2.transform.position = new Vector3(50, 40, -20);
					else if (nowLevel == GLevel.winter)
						_clone2.transform.position = new Vector3(50, 40, -40);
					else if (nowLevel == GLevel.lateNight || nowLevel == GLevel.forest)
						_clone2.transform.position = new Vector3(105, 35, -32);

					_clone2.transform.parent = transform;
				}
			}
		}
	}
	
	public virtual void DelFX ()
	{
		Component[] FXs = gameObject.GetComponentsInChildren(typeof(Transform));
		foreach (Transform fx_child in FXs) 
		{
			if(fx_child.gameObject.name != "BG_FX")
				Destroy(fx_child.gameObject);
		}
	}
	
	public virtual void Main ()
	{
	}
}
