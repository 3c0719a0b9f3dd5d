using UnityEngine;

/// <summary>
/// Stores a link to the next point; it has no behaviour of its own.
/// </summary>
public class MovePoint : MonoBehaviour {

	public Transform NextPoint;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
