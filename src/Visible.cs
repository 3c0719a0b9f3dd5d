/*
 * OnBecameVisible and OnBecameInvisible track VCamera. Every frame, Update enables or disables
 * whichever of the rotation, AI and sprite components are flagged to match it.
 */
using UnityEngine;

public class Visible : MonoBehaviour
{

	public bool VCamera;
	public bool Rotate;
	public bool AIstatus;
	public bool Sprite;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Components whose flag is false are never touched.
		if (VCamera)
		{
			if (Rotate) GetComponent<ObjRotate>().enabled = true;
			if (AIstatus) GetComponent<AIStatus>().enabled = true;
			if (Sprite) GetComponent<SpriteRenderer>().enabled = true;
		}
		else
		{
			if (Rotate) GetComponent<ObjRotate>().enabled = false;
			if (AIstatus) GetComponent<AIStatus>().enabled = false;
			if (Sprite) GetComponent<SpriteRenderer>().enabled = false;
		}
	}
	
	void OnBecameVisible() 
	{
		VCamera = true;
	}
	
	void OnBecameInvisible() 
	{
		VCamera = false;
	}
}
