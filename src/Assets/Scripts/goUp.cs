/*
 * Holds the object still for stayTime seconds, then raises it by speed units each physics step and
 * destroys it once y reaches 40.
 */
using UnityEngine;

[System.Serializable]
public class goUp : MonoBehaviour {
		
	private float passTime;
	public float speed;
	public float stayTime;
	
	public virtual void Start ()
	{
		passTime = Time.time;
	}
	
	public virtual void FixedUpdate ()
	{
		if (Time.time - passTime > stayTime)
		{
			if (transform.position.y < 40.0f)
			{
				transform.position = new Vector3(transform.position.x, transform.position.y + speed, transform.position.z);
			}
			else
			{
				Destroy(gameObject);
			}
		}
	}
	
	public virtual void Main ()
	{
	}
}
