using UnityEngine;

// Cam random move 
public class RandomMove : MonoBehaviour 
{
    // New location
    public Vector2 RandomVector;

    // Move duration
    public float Timer;

	void Start () 
    {
        
	}
	
	void Update () 
    {
        // If timer > 0 move
	    if (Timer > 0)
        {
            Timer -= Time.deltaTime;
            // Moves a quarter of the remaining gap per second, so motion eases out; at 60 fps each
            // frame covers about 0.4 percent of the gap.
            transform.Translate((RandomVector - (Vector2)transform.position) * (Time.deltaTime / 4));
        }
        else // If timer <= 0 get new Vector and move again
        {
            // Each new drift target lies within 2 units on each axis of the current position and
            // is chased for 5 seconds.
            Timer = 5;
            RandomVector = (Vector2)transform.position + new Vector2(Random.Range(-2f, 2f), Random.Range(-2f, 2f));
        }
	}
}
