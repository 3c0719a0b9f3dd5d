/*
 * Spins the object about Z only while a camera renders it, and for Astro objects enables AIStatus
 * only while the object is visible.
 */
using UnityEngine;

public class ObjRotate : MonoBehaviour {

	public float Speed;
	public bool RandomRotate=false;
	public int Rand;
	public bool VCamera=false;
	public bool Astro=false;
	private Transform MyTransform;

	// Use this for initialization
	void Start () {
		MyTransform = transform;
		if (RandomRotate) {
			Speed = Random.Range (25, 60);
			// Integer Range excludes its upper bound, so this gives -1 or 0; the 0 becomes 1,
			// which picks a random spin direction.
			Rand = Random.Range (-1, 1);
			if (Rand == 0) {
				Rand = 1;
			}
		} else {
			Rand = 1;
		} 
		}
	
	// Update is called once per frame
	void Update () {
		if (VCamera) {

			MyTransform.eulerAngles = new Vector3 (0, 0, transform.eulerAngles.z + Speed/5 * Time.deltaTime * Rand);

			if (Astro) {

				GetComponent<AIStatus> ().enabled = true;
				}
		} 
		else 
		{
			if (Astro) {
				GetComponent<AIStatus> ().enabled = false;
			}

		}
	 }
	 
	void OnBecameVisible () {
		VCamera=true;
	}
	 
	void OnBecameInvisible () {
		VCamera=false;
	}
}
