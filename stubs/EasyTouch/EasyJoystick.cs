// Small working replacement of Easy Touch's joystick (not the plugin's code). The host sets the
// stick's deflection; each frame the axis follows it, the value is the axis scaled by speed, and
// the stick moves its target transforms by value * deltaTime along world or local axes.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	public enum PropertiesInfluenced { Translate, TranslateLocal }

	// Where the touch holds the stick, -1..1 on each axis.
	public Vector2 Deflection;
	public Vector2 JoystickAxis;
	public Vector2 JoystickValue;
	public Vector2 speed = new Vector2(1, 1);
	public bool enableSmoothing;
	// Axis units per second the stick eases by, per axis.
	public Vector2 smoothing = new Vector2(1, 1);
	public Transform XTarget;
	public Transform YTarget;
	public PropertiesInfluenced XTI;
	public PropertiesInfluenced YTI;
	public float TouchSize;
	public float ZoneRadius;

	void Update()
	{
		if (enableSmoothing)
			JoystickAxis = new Vector2(Mathf.MoveTowards(JoystickAxis.x, Deflection.x, smoothing.x * Time.deltaTime),
				Mathf.MoveTowards(JoystickAxis.y, Deflection.y, smoothing.y * Time.deltaTime));
		else
			JoystickAxis = Deflection;
		JoystickValue = new Vector2(JoystickAxis.x * speed.x, JoystickAxis.y * speed.y);
		Move(XTarget, XTI, Vector3.right * JoystickValue.x);
		Move(YTarget, YTI, Vector3.up * JoystickValue.y);
	}

	static void Move(Transform target, PropertiesInfluenced how, Vector3 step)
	{
		if (target == null || step == Vector3.zero) return;
		if (how == PropertiesInfluenced.Translate) target.position += step * Time.deltaTime;
		else target.Translate(step * Time.deltaTime);
	}
}
