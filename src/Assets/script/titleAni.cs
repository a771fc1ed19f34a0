/*
 * Plays the title's "Take 001" clip, then shows the seed object and plays its clip; when that
 * ends, titleFX is spawned once at (-30, 12, -15). titleAniReset hides the seed and rearms the
 * spawn, and titleAniStart then replays the title clip.
 */
using UnityEngine;

public class titleAni : MonoBehaviour 
{
	public Transform seed;
	
	private bool titlePlaying;
	
	public Transform titleFX;
	private bool titleFXDone;
	
	void Start()
	{
		titleAniStart();
	}
	
	public void titleAniStart ()
	{
		animation.Play("Take 001");
		titlePlaying = true;
	}
	
	public void titleAniReset ()
	{
		seed.gameObject.renderer.enabled = false;
		titleFXDone = false;
	}
	
	void Update () 
	{
		if (titlePlaying == true)
		{
			if(!animation.IsPlaying("Take 001"))
			{
				titlePlaying = false;	
				seed.renderer.enabled = true;
				seed.animation.Play("Take 001");
			}
		}else
		{
			if(!seed.animation.IsPlaying("Take 001"))
			if (titleFXDone == false)
			{
				titleFXDone = true;
				Instantiate(titleFX, new Vector3(-30, 12, -15),transform.rotation);
			}
		}
	}
}
