/*
 * Shows this object's renderer only while background music or effects, chosen by Id, are turned
 * off in GameSetting, rechecking each frame.
 */
using UnityEngine;

[System.Serializable]
public class bgm_fx_icon : MonoBehaviour {
	public id Id;
	
	public virtual void Update () {
		if (Id == id.bgm_) {
			if (GameSetting.instance.playBGM == true)	renderer.enabled = false;
			else	renderer.enabled = true;
		}else if (Id == id.fx_) {
			if (GameSetting.instance.playFX == true)	renderer.enabled = false;
			else											renderer.enabled = true;
		}
	}
	
	public virtual void Main ()
	{
	}
}
