/*
 * Keeps one randomly chosen background prefab from Resources parented here, and makes a new one on
 * any frame where none exists.
 */
using UnityEngine;

public class RandBackgroundLoad : MonoBehaviour 
{
    //Path to starfield prefabs
    public string LoadPath;

    //Number max generating prefabs
    public int MaxGenerateNumber;

    // Background transfrom
    public Transform Background;

    void Start () 
    {
        
    }

    void Update () 
    {
	    if (Background == null)
        {
            // Integer Random.Range excludes the maximum, so MaxGenerateNumber 3 gives path
            // suffixes 0, 1 or 2.
            Background = (Transform)Instantiate(Resources.Load<Transform>(LoadPath + Random.Range(0,MaxGenerateNumber)));
            Background.parent = transform;
            Background.position = new Vector3(0, 0, 5);
        }
    }
}
