/*
 * Plays the "Take 001" animation at random intervals, skipping the call if it is still playing.
 */
using UnityEngine;

public class aniRandom : MonoBehaviour 
{
	public float rndNextTime;
	void Start () {
		RandomTime();
	}
	
	void Update () 
	{
		if (rndNextTime > 0)
		{
			rndNextTime -= Time.deltaTime * 2; 
			if (rndNextTime <= 0)
			{
				if(!animation.IsPlaying("Take 001")) animation.Play("Take 001");	
				RandomTime();
			}
		}
	}
	
	void RandomTime()
	{
		// The integer range gives 1 to 4, and the counter drops by 2 per second, so the wait is
		// 0.5 to 2 seconds.
		rndNextTime = Random.Range(1,5);
	}
}
