/*
 * A floating text label that drifts along its own up direction at Speed and fades out over its
 * final second before destroying itself.
 */
using UnityEngine;

public class GameText : MonoBehaviour 
{
	public float Speed;
	public float LifeTime;

	void Start () 
	{
		renderer.sortingLayerID = 1;
	}
	
	void Update () 
	{
		if(LifeTime > 0)
		{		
			LifeTime = LifeTime - Time.deltaTime;
			if(LifeTime <= 1)
			{			
				// Alpha equals the remaining time, so with 0.5 seconds left the text draws at half
				// opacity.
				GetComponent<TextMesh>().color = new Color(GetComponent<TextMesh>().color.r, GetComponent<TextMesh>().color.g, GetComponent<TextMesh>().color.b, LifeTime);
			}
		} else 
		{
			Destroy(gameObject);
		}

		transform.position = transform.position + transform.up * Speed * Time.deltaTime;
	}

	public void CreateText(string Text, Color TColor, int FSize)
	{
		GetComponent<TextMesh>().text = Text;
		GetComponent<TextMesh>().color = TColor;

		// The font size is scaled by 1.8 and truncated: 20 becomes 36.
		GetComponent<TextMesh>().fontSize = (int)(FSize * 1.8f);
	}
}
