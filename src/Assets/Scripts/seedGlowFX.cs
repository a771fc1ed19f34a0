/*
 * Hides the object half a second after StartShow records the time, checked each physics step.
 */
using UnityEngine;

[System.Serializable]
public class seedGlowFX : MonoBehaviour {
	
	private float startTime;
		
	public virtual  void StartShow ()
	{
		startTime = Time.time;
	}
	
	public virtual void FixedUpdate ()
	{
		if (Time.time - startTime > 0.5f)
		{
			gameObject.active = false;
		}
			
	}
	
	public virtual void Main ()
	{
	}
}
