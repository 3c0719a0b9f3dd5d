/*
 * Each frame, reads a joystick and a player ship's stats to set the joystick's move speed, two
 * power values and the stick's smoothing. When JoystickControl is 0, the stick translates in world
 * space and its angle is measured against the ship's own up and right axes. Otherwise it
 * translates locally and is measured against world axes. Smoothing is chosen from the GlobalDif
 * string on a GameSystem object, looked up by name.
 */
using UnityEngine;



public class GetPlayerSpeed : MonoBehaviour

{

	public PlayerShip Stats;

	public EasyJoystick Joystick;

    public bool Rotate;

    public float ShipAngle;

    public float SubShipAngle;

    public float Power;

    public float SubPower;

    /// <summary>
    /// Multiplier applied to both Power and SubPower.
    /// </summary>
    public float SpeedModify;

    public EasyJoystick SubJoystick;



    // Use this for initialization

	void Start ()

	{

        if (Stats.Stats.Settng.JoystickControl == 0)

        {

            Joystick.XTI = EasyJoystick.PropertiesInfluenced.Translate;

            Joystick.YTI = EasyJoystick.PropertiesInfluenced.Translate;

        }

        else

        {

            Joystick.XTI = EasyJoystick.PropertiesInfluenced.TranslateLocal;

            Joystick.YTI = EasyJoystick.PropertiesInfluenced.TranslateLocal;

        }

    }

	

	// Update is called once per frame

	void Update ()

    {

        if (Stats.Stats.Settng.JoystickControl == 0)

        {

            // Vector2.Angle is unsigned, so both angles range from 0 to 180 degrees whichever side
            // the stick points.
            ShipAngle = Vector2.Angle(Joystick.JoystickAxis, Stats.transform.up);

            SubShipAngle = Vector2.Angle(Joystick.JoystickAxis, Stats.transform.right);

            Joystick.XTI = EasyJoystick.PropertiesInfluenced.Translate;

            Joystick.YTI = EasyJoystick.PropertiesInfluenced.Translate;

        }

        else

        {

            ShipAngle = Vector2.Angle(Joystick.JoystickAxis, Vector2.up);

            SubShipAngle = Vector2.Angle(Joystick.JoystickAxis, Vector2.right);

            Joystick.XTI = EasyJoystick.PropertiesInfluenced.TranslateLocal;

            Joystick.YTI = EasyJoystick.PropertiesInfluenced.TranslateLocal;

        }



        if (Joystick != null)

        {

            if (Rotate == false)

            {



                // Divides FSpeed/7.5 by (angle/270 + 1). For FSpeed 15, pushing along the
                // reference axis (0°) gives 2, while pushing opposite it (180°) divides by about
                // 1.667, giving 1.2.
                Joystick.speed = new Vector2(Stats.FSpeed / 7.5f / (ShipAngle / 270.0f + 1.0f),
                    Stats.FSpeed / 7.5f / (ShipAngle / 270.0f + 1.0f));



            }

            else Joystick.speed = new Vector2(5 * Stats.FRotSpeed, 5 * Stats.FRotSpeed);

            // StayTimer is reset to 5 only when both stick axes are nonzero, so a purely
            // horizontal or vertical push leaves it alone.
            if (Joystick.JoystickValue.x != 0)

            {

                if (Joystick.JoystickValue.y != 0)

                {

                    Stats.StayTimer = 5f;

                }

            }

                // Stick magnitude / 25 × FSpeed / 7.5 × SpeedModify. Magnitude 25, FSpeed 15 and
                // SpeedModify 1 give 2. SubPower uses the same formula.
                Power = (Vector2.Distance(Vector2.zero, Joystick.JoystickValue) / 25.0f)

                   * (Stats.FSpeed / 7.5f) * SpeedModify;

                SubPower = (Vector2.Distance(Vector2.zero, Joystick.JoystickValue) / 25.0f)

              * (Stats.FSpeed / 7.5f) * SpeedModify;
        }

        // An unmatched difficulty string leaves the previous smoothing in place.
        switch(GameObject.Find("GameSystem").GetComponent<GameSystem>().GlobalDif)
        {
            case "Training":
                Joystick.enableSmoothing = true;
                Joystick.smoothing = new Vector2(3.0f, 3.0f);
                break;
            case "Easy":

                Joystick.enableSmoothing = true;
                Joystick.smoothing = new Vector2(2.5f, 3.5f);
                break;
            case "Normal":
                Joystick.enableSmoothing = true;
                Joystick.smoothing = new Vector2(2.75f, 2.75f);
                break;
            case "Hard":
                Joystick.enableSmoothing = true;
                Joystick.smoothing = new Vector2(2.25f, 2.25f);
                break;
            case "Hell":
                Joystick.enableSmoothing = true;
                Joystick.smoothing = new Vector2(1.75f, 1.75f);
                break;
            case "Real":
                Joystick.enableSmoothing = true;
                Joystick.smoothing = new Vector2(1f, 1f);
                break;
        }

    }
}
