/*
 * Blinks the renderer by toggling it every 1/6 second: the counter restarts at 1 and drops by 6
 * per second. Starting NextTime at zero or below keeps it still.
 */
using UnityEngine;

public class slideAni : MonoBehaviour 
{
	public float NextTime = 1;
	
	void Update ()
	{
		if (NextTime > 0)
		{
			NextTime -= Time.deltaTime * 6; 
			if (NextTime <= 0)
			{
				if(renderer.enabled == true) renderer.enabled = false;
				else renderer.enabled = true;
				
				NextTime = 1;	
			}
		}
	}
}
