/*
 * BulletEnd detaches the trail and starts DestroyTimer counting down. The object destroys itself
 * once the timer goes negative.
 */
using UnityEngine;

public class TrailEffect : MonoBehaviour
{
	public bool NeedDestroed;
	public float DestroyTimer;
	
	void Start ()
	{
	}
	
	void Update ()
	{
		if (NeedDestroed) 
		{
			DestroyTimer -= Time.deltaTime;
			if (DestroyTimer < 0f) Destroy(gameObject);
		}
	}
	
	public void BulletEnd()
	{
		transform.parent = null;
		NeedDestroed = true;
	}
}
