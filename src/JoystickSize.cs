/*
 * Every frame, reads the joystick-size setting and applies the matching touch size and zone radius
 * to this object's joystick. Values other than 0, 1 or 2 leave it unchanged.
 */
using UnityEngine;

public class JoystickSize : MonoBehaviour {

	public EasyJoystick Joystick;
	public Settings Setng;
	
	void Start () 
	{
	}

	void Update () 
	{
		Joystick = GetComponent<EasyJoystick>();
		Setng = GameObject.Find("GameStats").GetComponent<Settings>();
		switch(Setng.JoystickSize)
		{
			case 0:
				Joystick.TouchSize = 15;
				Joystick.ZoneRadius = 100;
				break;
			case 1:
				Joystick.TouchSize = 25;
				Joystick.ZoneRadius = 115;
				break;
			case 2:
				Joystick.TouchSize = 35;
				Joystick.ZoneRadius = 130;
				break;
		}
	}
}
