using UnityEngine;

/// <summary>
/// Follows Target on the XY plane at a fixed Z of -10, easing toward it each frame.
/// </summary>
public class GameCamera : MonoBehaviour {
	public bool NoRotate;
	public Transform Target;
	/// <summary>
	/// Seconds until the camera detaches from its parent again; once it drops below zero, Load runs
	/// every frame.
	/// </summary>
	public float ResetTarget;
	private Transform MyTransform;
	// Use this for initialization
	void Start () {
		Load ();
	}
	void Update () {
		if (ResetTarget >= 0)
						ResetTarget -= Time.deltaTime;
				else {
						Load ();
				}
		if (NoRotate) {
			MyTransform.eulerAngles = Vector3.zero;
				} else if (Target != null) {
						// Load detaches the camera, so it turns with the target it follows.
						MyTransform.eulerAngles = Target.eulerAngles;
				}
		if(Target != null){
						// Moves a fraction of the remaining offset per frame (deltaTime*2), so the
						// approach slows as it nears the target; at 30 fps about 6.7% is covered
						// per frame.
						MyTransform.Translate((new Vector3(Target.position.x, Target.position.y, -10f)-MyTransform.position)*Time.deltaTime*2f);
				}
	}
	public void Load(){
				MyTransform = transform;
				// Detaching keeps the camera from inheriting the parent's movement, so the easing
				// above does the following.
				MyTransform.parent = null;
		}
}
