/*
 * Places the player's meter icon at 20.88 plus one unit per 204.8 of movedPos, so 409.6 gives
 * 22.88. It updates only in play mode with nonzero movedPos.
 */
using UnityEngine;

[System.Serializable]
public class MeterIconMove : MonoBehaviour
{
private float myStartPos = 20.88f;

private float plusPos;

public float myPos;

public virtual void FixedUpdate () {
	if(GameController.instance.nowGameMode == Gmode.play && GameController.instance.movedPos != 0){
		plusPos = GameController.instance.movedPos/204.8f;
		myPos = myStartPos + plusPos;
		transform.position = new Vector3(myPos, transform.position.y, transform.position.z);
	}
}
}
