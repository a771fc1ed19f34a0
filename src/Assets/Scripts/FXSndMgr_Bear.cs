/*
 * Plays three bear clips as one-shots on this object's AudioSource; other scripts reach it through
 * the static instance, null until Awake runs.
 */
using UnityEngine;

[System.Serializable]
public class FXSndMgr_Bear : MonoBehaviour {	
	
	[System.NonSerialized]
	static public FXSndMgr_Bear instance = null;
	public AudioClip sndBearCatchPlayer;
	public AudioClip sndBearAwake;
	public AudioClip sndBearBreath;
		
    public virtual void Awake ()
    {
	// With several managers loaded, the found one need not be this.
	instance = FindObjectOfType(typeof(FXSndMgr_Bear)) as FXSndMgr_Bear;
    }

	//熊熊抓住玩家....時
	public virtual void PlayBearCatchPlayer()
    {
        audio.PlayOneShot(sndBearCatchPlayer);
    }

	// Bear醒來.....
	public virtual void PlayBearAwake()
    {
        audio.PlayOneShot(sndBearAwake);
    }

	// Bear喘氣聲....
	public virtual void PlayBearBreath()
    {
        audio.PlayOneShot(sndBearBreath);
    }
	
	public virtual void Main ()
    {
    }
}
