/*
 * Shows collected seeds in slots seedOn[0] to seedOn[4] and moves a glow sprite, seedOn[5], over
 * the newest one. Start must run before MakeSeed, because it caches the glow's seedGlowFX.
 */
using UnityEngine;

[System.Serializable]
public class SeedMgr : MonoBehaviour {
	
	[System.NonSerialized]
	static public SeedMgr instance;
	public Transform[] seedOn;	
	private int seedGlow = 5;
	private seedGlowFX glowFX;
		
	public virtual void Start ()
	{
		instance = FindObjectOfType(typeof(SeedMgr)) as SeedMgr;
		glowFX = seedOn[seedGlow].gameObject.GetComponent(typeof(seedGlowFX)) as seedGlowFX;
	}
	
	// pass number of seed
	public virtual void MakeSeed(int no)
	{
		// Slots sit 4 units apart starting from 68.6, so seed 2 gets its glow at x 76.6.
		seedOn[no].gameObject.active = true;		
		// glow light-sprites
		seedOn[seedGlow].transform.position = new Vector3(no*4 + 68.6f, seedOn[seedGlow].transform.position.y, seedOn[seedGlow].transform.position.z);
		seedOn[seedGlow].gameObject.active = true;
		glowFX.StartShow();
		
	}
	
	public virtual void DelSeeds()
	{
		for(int i = 0; i < 5; i++)		
			seedOn[i].gameObject.active = false;
	}
	
	public virtual void Main ()
    {
    }
}
