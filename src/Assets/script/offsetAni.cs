/*
 * Animates a horizontal sprite strip by moving the main texture's offset to frame TextureIndex,
 * based on the elapsed time and framesPerSecond, and loops over AniCnt frames. With bOncePlay set,
 * reaching the last frame resets the counters and then destroys the object or, if endThenHide is
 * set, deactivates it.
 */
using UnityEngine;

public class offsetAni : MonoBehaviour 
{
	
	public bool		bOncePlay		= false;
	public float	nTime 			= 0; 
	public int		AniCnt;
	public float	offset;
	public int		TextureIndex	= 0;
	public float 	framesPerSecond	= 10;
	public bool		AniEnd			= false;
	public bool		endThenHide			= false;
	
	
	void Start () 
	{
		nTime = 0;	
	}
	
	void Update () 
	{
		
		nTime += Time.deltaTime; 
		// Example: at 10 fps with 0.35 s elapsed, the frame is 3. If AniCnt is 4, that is the last
		// frame, so AniEnd is set. An AniCnt of zero makes the modulo throw.
		TextureIndex = (int) (nTime * framesPerSecond) ; 
		
		TextureIndex	%= AniCnt;
		
		if (TextureIndex == AniCnt-1) 
		{
			AniEnd = true;
		}
		
		if (TextureIndex >= AniCnt) 
		{          
			nTime = 0;
			TextureIndex = 0 ;
		}
		// Each frame shifts the texture by offset in u, so frame 3 with an offset of 0.25 samples
		// from u 0.75.
		renderer.material.SetTextureOffset("_MainTex", new Vector2(TextureIndex * offset,0));
		if (AniEnd == true && bOncePlay == true)
		{
			Reset ();
			if (endThenHide == false) Destroy(this.gameObject); 
			else this.gameObject.active = false;
		}
	}
	
	public void Reset()
	{
		nTime = 0;
		TextureIndex = 0;
		AniEnd = false;
	}
}
