using UnityEngine;

// Simulate ship rotation by movement stick
public class ShipRotation : MonoBehaviour
{
    // Ship transform
    public Transform Ship;

    // Stick
    public EasyJoystick Joystick;

    // Angle to rotate the ship
    public float RotateAngle;

    // Angle to ship rotate
    public float ShipAngle;

    public float RS;

    void Start()
    {
        RotateAngle = Ship.eulerAngles.z;
    }

    void Update()
    {
        Rotation();
        ShipAngle = Ship.eulerAngles.z;

        // RS is the target angle minus the current angle, both in the 0 to 360 range, so it spans
        // minus 360 to 360.
        RS = RotateAngle - ShipAngle;
    }

    // Rotation
    void Rotation()
    {
        // Turns the short way: a gap of 1 to 179 degrees turns up, a gap over 181 wraps past 360
        // and turns down instead; within 1 degree of either limit no turn happens, which stops
        // jitter.
        if (RS > 1 && RS < 179)
        {
            Ship.eulerAngles = new Vector3(0, 0, Ship.eulerAngles.z + Time.deltaTime * Ship.GetComponent<PlayerShip>().RotationSpeed);
        }

        if (RS < -1 && RS > -179)
        {
            Ship.eulerAngles = new Vector3(0, 0, Ship.eulerAngles.z - Time.deltaTime * Ship.GetComponent<PlayerShip>().RotationSpeed);
        }

        if (RS > 181)
        {
            Ship.eulerAngles = new Vector3(0, 0, Ship.eulerAngles.z - Time.deltaTime * Ship.GetComponent<PlayerShip>().RotationSpeed);
        }

        if (RS < -181)
        {
            Ship.eulerAngles = new Vector3(0, 0, Ship.eulerAngles.z + Time.deltaTime * Ship.GetComponent<PlayerShip>().RotationSpeed);
        }

        // Using stick control
        // A released stick (value zero) keeps the last angle, so the ship holds its heading.
        if (Joystick.JoystickValue.x < 0)
        {
            // Vector3.Angle has no sign, so the stick's x side picks the half circle; x greater
            // than or equal to 0 maps to 360 minus the angle, giving 0 to 360.
            RotateAngle = Vector3.Angle(Vector3.up, Joystick.JoystickValue.normalized);
        }

        else if (Joystick.JoystickValue != Vector2.zero)
        {
            RotateAngle = -Vector3.Angle(Vector3.up, Joystick.JoystickValue.normalized) + 360;
        }
    }
}
