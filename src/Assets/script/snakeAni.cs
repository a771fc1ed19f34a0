/*
 * Picks one of three equally likely states at random intervals: only the first snake visible, only
 * the second, or neither.
 */
using UnityEngine;

public class snakeAni : MonoBehaviour 
{
	public float NextTime;
	public Transform snake_1;
	public Transform snake_2;
	
	void Start () {
		RandomTime();
	}
	
	void Update () 
	{
		if (NextTime > 0)
		{
			NextTime -= Time.deltaTime * 4; 
			if (NextTime <= 0)
			{
				// The integer Random.Range excludes 3, so rnd is 0, 1 or 2.
				int rnd = Random.Range(0,3);
				if (rnd == 0)
				{
					snake_1.renderer.enabled = true;
					snake_2.renderer.enabled = false;	
				}else if (rnd == 1)
				{
					snake_1.renderer.enabled = false;
					snake_2.renderer.enabled = true;	
				}else if (rnd == 2)
				{
					snake_1.renderer.enabled = false;
					snake_2.renderer.enabled = false;	
				}
				RandomTime();
			}
		}
	}
		
	public void RandomTime()
	{
		// This gives 2, 3 or 4, and the counter drops by 4 per second, so the wait is 0.5 to 1
		// second.
		NextTime = Random.Range(2,5);
	}
}
