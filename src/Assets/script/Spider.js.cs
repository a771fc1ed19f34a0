/*
 * Enables hits on Start and, through HitTexture, shifts the main texture horizontally to the
 * configured offset.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Spider : MonoBehaviour {
public bool HitEnable;
public float offset;
	public virtual void  Start (){
HitEnable = true;
}

	public virtual void  HitTexture (){
renderer.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
}

public virtual void Main(){}
}
