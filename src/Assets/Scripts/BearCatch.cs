/*
 * Plays the catch sound, stops background music, spawns gameOver_Obj after four seconds and loads
 * the gameOver scene at 4.2 seconds.
 */
using UnityEngine;

[System.Serializable]
public class BearCatch : MonoBehaviour {
	private float startTime;
	public Transform gameOver_Obj;
	private bool txtShow;
	
	public virtual void Start ()
	{
		startTime = Time.time;
		txtShow = false;
		if (GameSetting.instance.playFX == true)	FXSndMgr_Bear.instance.PlayBearCatchPlayer();
		if (GameSetting.instance.playBGM == true)	GameSetting.instance.BG_Snd_Off();
	}
	
	public virtual void FixedUpdate ()
	{
		if (Time.time - startTime >= 4.2f)
		{
			Application.LoadLevel("gameOver");	
		}
		// txtShow limits the spawn to one instance across the later physics steps.
		if (Time.time - startTime >= 4f && !txtShow)
		{
			Instantiate(gameOver_Obj, new Vector3(48, 0, -57), Quaternion.identity);
			txtShow = true;
		}
	}
	
	public virtual void Main ()
	{
	}
}
