/*
 * Holds pickup, event and ending sound clips and plays each one once on this object's AudioSource,
 * reached through the static instance that Awake finds in the scene. Big-food sounds vary by
 * level, and volumeUp raises the source to full volume for every later one-shot.
 */
using UnityEngine;

public class FXSndMgr2 : MonoBehaviour 
{
	public AudioClip sndSmallFood;
	public AudioClip[] sndBigFood;
	public AudioClip sndSeedEat;
	public AudioClip sndShootBear;
	public AudioClip sndWow;
	
	public AudioClip sndSpeedUp;
	public AudioClip sndEnding;
	public AudioClip sndSpider;
	
	public AudioClip sndAllClear;

	public static FXSndMgr2 instance;

	// Use this for initialization
	void Awake () 
	{
		instance = (FXSndMgr2)FindObjectOfType(typeof(FXSndMgr2));
	}

	public void PlayEndingYaho()
	{
		audio.PlayOneShot(sndEnding);
		
	}
	
	public void PlaySmallFood()
	{
		audio.PlayOneShot(sndSmallFood);
		
	}
	
	public void PlayBigFood()
	{
		// Below level 4 a random clip is chosen; the integer Random.Range excludes its upper
		// bound, so with three clips rnd is 0, 1 or 2. From level 4 on, only the first clip plays.
		// Either way the array needs at least one clip.
		if (GameController.instance.newLevel < 4)
		{
			int rnd = Random.Range(0,sndBigFood.Length);
			audio.PlayOneShot(sndBigFood[rnd]);
		}else
		{
			audio.PlayOneShot(sndBigFood[0]);
		}
	}
	
	
	
	public void PlaySeedEat()
	{
		audio.PlayOneShot(sndSeedEat);
		
	}

	public void shootBearIcon()
	{
		audio.PlayOneShot(sndShootBear);
		
	}

	public void PlayWow()
	{
		audio.PlayOneShot(sndWow);
		
	}
	
	public void PlaySpeedUp()
	{
		audio.PlayOneShot(sndSpeedUp);
	}
	
	public void PlayAllClear()
	{
		audio.PlayOneShot(sndAllClear);
	}
	
	public void volumeUp()
	{
		// PlayOneShot scales by the source volume, so every sound played after this is louder if
		// the volume was lower.
		audio.volume = 1;
	}
	
	public void PlaySpider()
	{
		audio.PlayOneShot(sndSpider);
		
	}
}
