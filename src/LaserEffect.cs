/*
 * Draws a beam each frame from Master to Target and keeps Effect on Target. The object destroys
 * itself once either is gone or LifeTime runs out.
 */
using UnityEngine;

public class LaserEffect : MonoBehaviour
{
  public Transform Effect;
  public LineRenderer Rend;
  public Transform Master;
  public Transform Target;
  public float LifeTime;

	void Start ()
	{
    
    Rend = GetComponent<LineRenderer>();
	
	}
	void Update ()
	{
    if(Master != null)
    {
    Rend.SetPosition(0, Master.position);
    }
    else
    {
    Destroy(gameObject);
    }
    
    if(Target != null)
    {
    Rend.SetPosition(1, Target.position);
    Effect.transform.position = Target.position;
    }
    else
    {
    Destroy(gameObject);
    }
    
    // Destroy waits until the frame ends, so the later checks still run in the same frame.
    if(LifeTime > 0)
    {
    LifeTime -= Time.deltaTime;
    }
    else
    {
    Destroy(gameObject);
    }
	}
}
