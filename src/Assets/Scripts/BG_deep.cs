/*
 * Switches which backdrop in BGs is active as the level changes, for levels up to winter, indexing
 * BGs by level number. Start sets oldLevel to endLevel so the first step always applies.
 */
using UnityEngine;

[System.Serializable]
public class BG_deep : MonoBehaviour {

	public Transform[] BGs;
	
	//for chnage sence data
	private GLevel oldLevel;
	private GLevel nowLevel;
	
	public virtual void Start ()
	{
		oldLevel = GLevel.endLevel;
	}
	
	public virtual void FixedUpdate ()
	{
		nowLevel = (GLevel) GameController.instance.newLevel;
		if (nowLevel != oldLevel)
		{
			if (nowLevel <= GLevel.winter)
			{
				if (nowLevel == GLevel.dayCloud)
				{
					// For dayCloud, the others are hidden only when BGs[0] is not already shown.
					if (BGs[0].gameObject.active == false)
						DelBG();
				}
				else
				{
					DelBG();
				}
				BGs[(int)nowLevel].gameObject.active = true;
				oldLevel = nowLevel;
			}
		}
	}
	
	public virtual void DelBG ()
	{
		for(int i = 0; i < BGs.Length; i++)
		{
			BGs[i].gameObject.active = false;
		}		
	}
	
	public virtual void Main ()
	{
	}
}
