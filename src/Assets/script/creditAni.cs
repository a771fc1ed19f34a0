/*
 * Starts the credits animation at normal speed. EndPlay moves the object to world y 20.5 and keeps
 * its x and z.
 */
using UnityEngine;

public class creditAni : MonoBehaviour 
{
	public void AniPlay()
	{
		animation["Take 001"].speed = 1f;	
		animation.Play("Take 001");	
	}
	
	public void EndPlay()
	{
		float moveY = 20.5f;
		Vector3 pos = gameObject.transform.position;
		pos.y = moveY;
		gameObject.transform.position = pos;
	}
}
