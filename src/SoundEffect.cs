/*
 * Turns off this object's AudioSource on Awake when Settings.SoundOff is 1.
 */
using UnityEngine;

public class SoundEffect : MonoBehaviour 
{
    void Awake()
    {
        if (GameObject.Find("GameStats").GetComponent<Settings>().SoundOff == 1)
        {
            GetComponent<AudioSource>().enabled = false;
        }
    }

	void Start () 
    {
	
	}
	
	void Update () 
    {
	
	}
}
