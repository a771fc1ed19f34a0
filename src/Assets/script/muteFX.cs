/*
 * Plays the button-click clip or the seed clip once on this object's own AudioSource.
 */
using UnityEngine;

public class muteFX : MonoBehaviour 
{
	public AudioClip buttonClick;
	public AudioClip seedFX;
	
	public void PlayClickSnd()
	{
		audio.PlayOneShot(buttonClick);
	}
	
	public void SeedFXSnd()
	{
		audio.PlayOneShot(seedFX);
		
	}
}
