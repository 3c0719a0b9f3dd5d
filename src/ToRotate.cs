using UnityEngine;

public class ToRotate : MonoBehaviour
{
	public Transform TargetRotation;
	public bool MasterRotate;
	public bool Rocket;
	public Vector3 Dir;
	

	// Use this for initialization
	void Start ()
	{
		// This runs before the read below, so a target taken from the parent supplies FlyVector.
		if (MasterRotate) TargetRotation = transform.parent;
		if (!Rocket) Dir = TargetRotation.GetComponent<Bullet>().FlyVector;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
