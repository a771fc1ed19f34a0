/*
 * Sweeps a glow along the meter at 50 units per second from x 22.6 and wraps back on reaching
 * 70.3, so each pass takes about 0.95 s.
 */
using UnityEngine;

[System.Serializable]
public class MeterGlowMove : MonoBehaviour
{
public virtual void Start () {
	transform.position = new Vector3(22.6f, transform.position.y, transform.position.z);
}

public virtual void FixedUpdate () {
transform.position = new Vector3(transform.position.x + (50*Time.deltaTime), transform.position.y, transform.position.z);
if(transform.position.x >= 70.3f){
	transform.position = new Vector3(22.6f, transform.position.y, transform.position.z);	
}
}
}
