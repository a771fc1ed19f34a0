/*
 * Plays an animation by swapping the renderer's main texture through frames at framesPerSecond,
 * and destroys the object after the last frame when bOncePlay is set.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SquenceTexture : MonoBehaviour {
public Texture2D[] frames;
public int TextureIndex;
public float framesPerSecond;
public bool bOncePlay;
public bool AniEnd;
public float nTime;
public SquenceTexture () {framesPerSecond = 10.0f;}
	public virtual void  Start (){
nTime = 0;
}

	public virtual void  Update (){
nTime += Time.deltaTime;
// The frame comes from the elapsed time and wraps by modulo; at 10 fps, nTime 0.35 gives frame 3.
TextureIndex = (int)(nTime * framesPerSecond);
TextureIndex = TextureIndex % frames.Length;
// Once the last frame has shown, AniEnd stays true, which lets a one-shot object be destroyed this
// frame.
if (TextureIndex == frames.Length - 1) {
AniEnd = true;
}

if (TextureIndex >= frames.Length) {
nTime = 0;
TextureIndex = 0;
}

renderer.material.mainTexture = frames[TextureIndex];
if (AniEnd == true && bOncePlay == true) {
UnityEngine.Object.Destroy(gameObject);
}

}

public virtual void Main(){}
}
