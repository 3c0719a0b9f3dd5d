/*
 * Sizes one particle flame each frame from the GetPlayerSpeed component on ThusterMaster, which
 * Start looks up once. Forward and Back read ShipAngle and Power, while Left and Right read
 * SubShipAngle and SubPower. Any case whose angle test fails sets the length to zero. Angles
 * strictly between 80 and 100 light neither Forward nor Back, and angles strictly between 50 and
 * 130 light neither Left nor Right.
 */
using UnityEngine;

public class ThusterSystem : MonoBehaviour
{
	public enum Thr
	{
		Forward,
		Left,
		Right,
		Back,
	}
	
	public Transform ThusterMaster;
	public Thr ThusterType;
	public float ThusterMax;
	public float ThusterMin;
	
	private ParticleRenderer Render;
	private GetPlayerSpeed GetSpeed;

	void Start()
	{
		Render = GetComponent<ParticleRenderer>();
		GetSpeed = ThusterMaster.GetComponent<GetPlayerSpeed>();
	}
	
	void Update ()
	{
		switch (ThusterType)
		{
			case Thr.Forward:
			{
				if (GetSpeed.ShipAngle <= 80f)
				{
					// The flame is shown only while the product stays below ThusterMin. For
					// example, ThusterMax 2 and Power 0.5 give 1, which is used if ThusterMin is
					// 1.5 but gives zero if ThusterMin is 0.8.
					if (ThusterMax * GetSpeed.Power < ThusterMin)
					{
						Render.lengthScale = ThusterMax * GetSpeed.Power;
					}
					else Render.lengthScale = 0f;
				}
				else 
					Render.lengthScale = 0f;
				break;
			}
			case Thr.Back:
			{
				if (GetSpeed.ShipAngle >= 100f)
				{
					if (ThusterMax * GetSpeed.Power < ThusterMin)
					{
						Render.lengthScale = ThusterMax * GetSpeed.Power;
					}
					else Render.lengthScale = 0f;
				}
				else Render.lengthScale = 0f;
				break;
			}
			case Thr.Left:
			{
				if (GetSpeed.SubShipAngle <= 50f)
				{
					if (ThusterMax * GetSpeed.SubPower < ThusterMin)
					{
						Render.lengthScale = ThusterMax * GetSpeed.SubPower;
					}
					else Render.lengthScale = 0f;
				}
				else Render.lengthScale = 0f;
				break;
			}
			case Thr.Right:
			{
				if (GetSpeed.SubShipAngle >= 130f)
				{
					if (ThusterMax * GetSpeed.SubPower < ThusterMin)
					{
						Render.lengthScale = ThusterMax * GetSpeed.SubPower;
					}
					else Render.lengthScale = 0f;
				}
				else Render.lengthScale = 0f;
				break;
			}
		}
	}
}
