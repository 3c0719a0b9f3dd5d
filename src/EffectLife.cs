using UnityEngine;

/// <summary>
/// Emits particles only while Timer is between StartT and EndT; outside that window energy 0 gives
/// them no life.
/// </summary>
public class EffectLife : MonoBehaviour {
	
	public float StartT;
	public float EndT;
	public float MaxPower;
	public ParticleEmitter Particle;
	public float Timer;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Timer += Time.deltaTime;
		if(Timer >= StartT && Timer <= EndT) {
			Particle.minEnergy = MaxPower;
			Particle.maxEnergy = MaxPower;
		} else {
			Particle.minEnergy = 0;
			Particle.maxEnergy = 0;
		}
	}
}
