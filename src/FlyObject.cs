using UnityEngine;

/// <summary>
/// Moves in world space along Direction and, if NeedDestroy is set, removes itself after
/// DestroyTimer seconds.
/// </summary>
public class FlyObject : MonoBehaviour {
	
	//Object movement
	public bool NeedDestroy;
	public float DestroyTimer;
	public float Speed;
	public Vector3 Direction;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Direction is not normalized, so its length scales the speed.
		transform.position += Direction * Speed * Time.deltaTime;
		if(NeedDestroy) {
			DestroyTimer -= Time.deltaTime;
			if (DestroyTimer <= 0) {
				Destroy (this.gameObject);
			}
		}
	}
}
