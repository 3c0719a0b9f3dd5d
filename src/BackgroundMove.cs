using UnityEngine;

public class BackgroundMove : MonoBehaviour {
	// Use this for initialization
	public Transform PlayerPos;
	public float MoveSpeed;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Dividing by MoveSpeed makes the background trail the player for parallax; MoveSpeed 4
		// with the player at x 100 puts it at x 25. Zero MoveSpeed gives infinite positions.
		transform.position = new Vector3(PlayerPos.position.x / MoveSpeed, PlayerPos.position.y / MoveSpeed);
		// Rotation is reset every frame so the background never turns with a parent.
		transform.eulerAngles = Vector3.zero;
	}
}
