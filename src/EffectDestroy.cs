using UnityEngine;

/// <summary>
/// Fades the sprite alpha to zero over the last DestroyPower seconds of Timer, then destroys the
/// object.
/// </summary>
public class EffectDestroy : MonoBehaviour {
	
	public float Timer;
	public SpriteRenderer SpriteR;
	public float DestroyPower;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Timer -= Time.deltaTime;
		if(SpriteR != null) {
			// With Timer 0.5 and DestroyPower 1, alpha is 0.5. DestroyPower must be above zero.
			if (Timer <= DestroyPower) {
				SpriteR.color = new Color(SpriteR.color.r, SpriteR.color.g, SpriteR.color.b, Timer/DestroyPower);			
			}
		}
		if(Timer <= 0) {
			Destroy(gameObject);
		}
	}
}
