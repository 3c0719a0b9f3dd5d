/*
 * Turns this object about the Z axis each frame to face a target and shows or hides a separate
 * sprite from a flag.
 */
using UnityEngine;

public class Navigator : MonoBehaviour {



	//navigation
	public Transform NavigatorTarget;
	public string SearchName = "";
	public bool FindTarget=false;
	public bool ShowNavigator = false;
	public GameObject NavSprite;

	// Use this for initialization
	void Start () {

		if (FindTarget == true)
			NavigatorTarget = GameObject.Find (SearchName).transform;

	}
	
	// Update is called once per frame
	void Update () {

		if (ShowNavigator == false) {
			NavSprite.SetActive (false);
		} else {
			NavSprite.SetActive (true);
		}

		if (NavigatorTarget != null) {

			Vector3 dir = NavigatorTarget.position - transform.position;
			dir.Normalize();
			// Atan2 gives the 2D heading in degrees from +X; for example, a target straight above
			// yields 90.
			float zAngle = Mathf.Atan2 (dir.y, dir.x)*Mathf.Rad2Deg;
			transform.rotation = Quaternion.AngleAxis (zAngle, Vector3.forward);

		}
		}
}
