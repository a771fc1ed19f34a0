/*
 * Cycles three child renderers so only one is visible at a time, stepping every myTime/10 seconds.
 * Start loads the counter from myTime; if myTime is zero or less, the flag never changes.
 */
using UnityEngine;

public class flagAni : MonoBehaviour 
{
	public float NextTime;
	public float myTime;
	
	public Transform obj_1;
	public Transform obj_2;
	public Transform obj_3;
	
	public int no;
	
	void Start () 
	{
		NextTime = myTime;
	}
	
	void Update () 
	{
		if (NextTime > 0)
		{
			NextTime -= Time.deltaTime * 10; 
			if (NextTime <= 0)
			{
				// no runs 0, 1, 2, 3 and then wraps, so the objects are shown in the order 1, 2,
				// 3, 2. Because step 3 repeats the middle object, the flag swings back and forth
				// instead of jumping from the last object to the first.
				if (no == 0)
				{
					obj_1.renderer.enabled = true;
					obj_2.renderer.enabled = false;	
					obj_3.renderer.enabled = false;	
				}else if (no == 1 || no == 3)
				{
					obj_1.renderer.enabled = false;
					obj_2.renderer.enabled = true;	
					obj_3.renderer.enabled = false;	
				}else if (no == 2)
				{
					obj_1.renderer.enabled = false;
					obj_2.renderer.enabled = false;	
					obj_3.renderer.enabled = true;	
				}
				NextTime = myTime;
				
				no++;
				if (no >= 4) no = 0;
			}
		}
	}
}
