/*
 * Destroys this effect object on the first physics step in which the player's mode is either of
 * the two death modes.
 */
using UnityEngine;

public class DestroySlideFX : MonoBehaviour 
{
	void FixedUpdate () 
	{
		if (GameController.instance.nowPlayerMode == pmode.dieFall ||GameController.instance.nowPlayerMode == pmode.dieHit)
		{
			Destroy (gameObject);
		}
	}
}
