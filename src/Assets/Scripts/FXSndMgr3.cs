/*
 * Holds the ready-go clip and exposes it through a static instance that Awake fills from the
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class FXSndMgr3 : MonoBehaviour {	
	
	[System.NonSerialized]
	static public FXSndMgr3 instance = null;
	public AudioClip sndReadyGo;
		
    public virtual void Awake ()
    {
	instance = FindObjectOfType(typeof(FXSndMgr3)) as FXSndMgr3;
    }

	//Ready GO!
	public virtual void PlayReadyGo()
    {
        audio.PlayOneShot(sndReadyGo);
    }

	public virtual void Main ()
    {
    }
}
