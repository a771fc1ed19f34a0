/*
 * Cycles the frames textures on this renderer at framesPerSecond from an accumulated time. AniEnd
 * is set once the last frame shows and is never cleared here; with 4 frames at 10 fps, that
 * happens at 0.3 s.
 */
using UnityEngine;

[System.Serializable]
public class DropSeed : MonoBehaviour
{
public Texture2D[] frames;

public float framesPerSecond = 10;
 
public int TextureIndex;

public bool AniEnd;

public float nTime;

public virtual void Start () {
	nTime = 0;
}

public virtual void Update() {
	nTime += Time.deltaTime;
	TextureIndex = (int)(nTime * framesPerSecond);
		
	TextureIndex %= frames.Length;
		
	if(TextureIndex == frames.Length - 1)	AniEnd = true;	

	if(TextureIndex >= frames.Length){
		nTime = 0;
		TextureIndex = 0;

	}
	renderer.material.mainTexture = frames[TextureIndex];
}
}
