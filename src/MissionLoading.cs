using UnityEngine;

/// <summary>
/// Holds loading state fields only; Start and Update do nothing.
/// </summary>
public class MissionLoading : MonoBehaviour {

	public float LoadingTimer=0;
	public Transform PlayerShip;
	public string ShipName;
	public bool IsLoading;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
