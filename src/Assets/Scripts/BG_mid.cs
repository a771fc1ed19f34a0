/*
 * Scrolls the middle background tiles leftward and swaps between a normal set and a winter set
 * when the level enters or leaves winter. normalBG and winterBG are parallel arrays: tile i of one
 * stands in for tile i of the other, so winterBG needs at least as many entries as normalBG. Only
 * the set for the current level scrolls, and only while the mode is go or play.
 */
using UnityEngine;

[System.Serializable]
public class BG_mid : MonoBehaviour {
	public float SpeedNormal;
	private float myMaxPosX = -51.5f;
	private float myResetPosX = 153;
	public Transform[] winterBG;
	public Transform[] normalBG;
	
	private GLevel oldLevel;
	private GLevel nowLevel;
	
	private float Xpos;
	
	public virtual void Start ()
	{
		nowLevel = GLevel.dayCloud;
		oldLevel = GLevel.dayCloud;
	}
	
	public virtual void FixedUpdate ()
	{
		nowLevel = (GLevel) GameController.instance.newLevel;
		if(nowLevel != oldLevel)
		{
			if (oldLevel < GLevel.winter && nowLevel == GLevel.winter) {
				for(int i = 0; i < normalBG.Length; i++)
				{
					Xpos = normalBG[i].transform.position.x;
					normalBG[i].gameObject.renderer.enabled = false;
					// The winter tile takes the x of the normal tile it replaces, so the strip
					// continues without a jump.
					winterBG[i].transform.position = new Vector3(Xpos, winterBG[i].transform.position.y, winterBG[i].transform.position.z);
					winterBG[i].gameObject.renderer.enabled = true;
				}
			} else if (oldLevel == GLevel.winter && nowLevel < GLevel.winter) {
				midBG_Reset();
			}
			oldLevel = nowLevel;
		}
		if(GameController.instance.nowGameMode == Gmode.go || GameController.instance.nowGameMode == Gmode.play)
		{
			if (nowLevel >= GLevel.winter)
			{
				for(int i = 0; i <winterBG.Length; i++){
					winterBG[i].transform.position = new Vector3(winterBG[i].transform.position.x - SpeedNormal*Time.deltaTime, winterBG[i].transform.position.y, winterBG[i].transform.position.z);
					// A tile reaching -51.5 jumps to 153, a span of 204.5 units. With SpeedNormal
					// 20 and a 0.02 s step, a tile moves 0.4 units per step.
					if (winterBG[i].transform.position.x <= myMaxPosX){
						winterBG[i].transform.position = new Vector3(myResetPosX, winterBG[i].transform.position.y, winterBG[i].transform.position.z);
					}
				}
			}
			else
			{
				
				for(int i = 0; i <normalBG.Length; i++){
					normalBG[i].transform.position = new Vector3(normalBG[i].transform.position.x - SpeedNormal*Time.deltaTime, normalBG[i].transform.position.y, normalBG[i].transform.position.z);
					if (normalBG[i].transform.position.x <= myMaxPosX){
						normalBG[i].transform.position = new Vector3(myResetPosX, normalBG[i].transform.position.y, normalBG[i].transform.position.z);
					}
				}		
			}
		}
		
	}
	
	public virtual void midBG_Reset ()
	{
		for(int i = 0; i <normalBG.Length; i++)
		{
				// Only renderers change, so the normal tiles return at the x they had when winter
				// began.
				normalBG[i].gameObject.renderer.enabled = true;
				winterBG[i].gameObject.renderer.enabled = false;
		}
	}
	
	public virtual void Main ()
	{
	}
}
