/*
 * Destroys its own game object at start when Settings.SubEffectOff is 1.
 */
using UnityEngine;

public class SubEffect : MonoBehaviour 
{
    void Start()
    {
        if (GameObject.Find("GameStats").GetComponent<Settings>().SubEffectOff == 1)
        {
            Destroy(gameObject);
        }
    }

    void Update () 
    {
	
	}
}
