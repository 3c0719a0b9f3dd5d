using UnityEngine;

public class SU_Planet : MonoBehaviour
{
	public Vector3 planetRotation;

	Transform _cacheTransform;

	// Use this for initialization
	void Start ()
	{
		_cacheTransform = transform;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// planetRotation is in Euler degrees per second: (0, 10, 0) turns 10° a second about y.
		if (_cacheTransform != null)
			_cacheTransform.Rotate(planetRotation * Time.deltaTime);
	}
}
