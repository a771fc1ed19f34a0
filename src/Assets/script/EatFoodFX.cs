/*
 * Makes this object's renderer visible for about 0.2 seconds after showEnable is set true with
 * showTime as the start time, then hides it again.
 */
using UnityEngine;

public class EatFoodFX : MonoBehaviour 
{
	public static bool	showEnable = false;
	public static float	showTime;
	
	void Start () 
	{
		renderer.enabled = false;
	}
		
	void FixedUpdate () 
	{
		if (showEnable == true)
		{
			if (renderer.enabled == false ) renderer.enabled = true;
			
			// Clearing the shared flag here ends the display for every EatFoodFX instance, since
			// showEnable and showTime are static.
			if (Time.time - showTime >= 0.2f) 	showEnable = false;
		}else
		{
			if (renderer.enabled == true ) renderer.enabled = false;
		}
	}
}
