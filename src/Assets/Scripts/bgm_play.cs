/*
 * Loops background music from Start when GameSetting allows it; BG_Snd_On and BG_Snd_Off restart
 * or stop it.
 */
using UnityEngine;

[System.Serializable]
public class bgm_play : MonoBehaviour {
	
	public virtual void Start ()
	{	
		if (GameSetting.instance.playBGM == true){
			audio.loop = true;
			audio.Play();
		}
	}
	
	public virtual void BG_Snd_On ()
	{
		// Checking isPlaying stops repeated calls from restarting the track.
		if (audio.isPlaying == false)
		{
			audio.loop = true;
			audio.Play();
		}
	}
	
	public virtual void BG_Snd_Off ()
	{
		if (audio.isPlaying == true)
		{
			audio.Stop();
		}
	}
	
	public virtual void Main ()
	{
	}
}
