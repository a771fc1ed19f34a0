/*
 * Keeps the player-action sound clips and plays each one once on this object's AudioSource, so
 * clips can overlap. Other scripts reach it through the static instance, which Awake fills by
 * searching the scene.
 */
using UnityEngine;

public class FXSndMgr : MonoBehaviour 
{
	public AudioClip sndJump;
	public AudioClip sndSlide;
	public AudioClip sndClick;
	public AudioClip sndDieFall;
	public AudioClip sndDieHit;
	public AudioClip sndSwing;
	public static FXSndMgr instance;

	// Use this for initialization
	void Awake () 
	{
		// Until some FXSndMgr's Awake has run, instance stays null.
		instance = (FXSndMgr)FindObjectOfType(typeof(FXSndMgr));
	}
	
	public void PlaySwing()
	{
		audio.PlayOneShot(sndSwing);
		
	}
	
	public void PlayJump()
	{
		audio.PlayOneShot(sndJump);
		
	}
	
	public void PlaySlide()
	{
		audio.PlayOneShot(sndSlide);
		
	}
	
	public void PlayClick()
	{
		audio.PlayOneShot(sndClick);
		
	}
	
	public void PlayGameOver()
	{
		
		
	}
	
	public void PlayDieFall()
	{
		audio.PlayOneShot(sndDieFall);
	}
	
	public void PlayDieHit()
	{
		audio.PlayOneShot(sndDieHit);
	}

}
