/*
 * A timed damage zone that hurts units on entry and then keeps hurting those inside at a fixed
 * rate. Update counts LifeTime down and removes the zone at zero, while FixedUpdate drives the
 * shared DamageTime countdown. Entry and stay use the same tag rules, hit roll, damage roll with
 * the GameSystem multiplier and critical roll as bullets. Unlike bullets they spawn no spark and
 * never end the zone. AreaCreate fills in the values the handlers read.
 */
using UnityEngine;

public class DamageArea : MonoBehaviour {
	
	public float LifeTime;
	public Vector3 FlyVector;
	public Transform Spark;
	public Transform Effect;
	public float DamageMin;
	public float DamageMax;
	public float RegenPenalty;
	public string Type;
	
	//Stats
	public float HitChance;
	public float CritChance;
	public float CritDamage;
	public float EffectChance;
	//----
	
	public float DamageRate;
	public float DamageTime;
	public bool CritHit;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// LifeTime is in seconds; a zone whose LifeTime is zero or less is destroyed on its first
		// frame.
		if(LifeTime > 0) {
			LifeTime -= Time.deltaTime;
		} else {
			Destroy(gameObject);
		}
	}
	
	// One countdown for the whole zone, once a physics step: when it runs out, every collider
	// inside takes a tick, and the next step starts it again.
	void FixedUpdate () {
		if(DamageTime > 0) {
			DamageTime -= Time.deltaTime;
		} else {
			DamageTime = DamageRate;
		}
	}
	
	/// <summary>
	/// Entry damage is dealt at once and ignores DamageTime, so a unit can take an entry hit and a
	/// tick close together.
	/// </summary>
	void OnTriggerEnter2D (Collider2D Col) {
		if (Type != Col.tag) {
			// CritHit is a field, so it is cleared for each contact to keep one critical from
			// marking the next.
			CritHit = false;
			int AHit = Random.Range(0, 100);
			if (AHit <= HitChance) {
				if(Col.tag == "Enemy") {
					float CDam;
					if(GameObject.Find("GameSystem") != null) {
						CDam = Random.Range(DamageMin, DamageMax) * GameObject.Find("GameSystem").GetComponent<GameSystem>().DamageMultiple;
					} else {
						CDam = Random.Range(DamageMin, DamageMax);
					}
					float ACrit = Random.Range(0.0f, 100.0f);
					if(ACrit <= CritChance) {
						CDam = CDam * CritDamage;
						CritHit = true;
					}
					Col.GetComponent<AIStatus>().Damage(CDam, RegenPenalty, Type, CritHit);
				}
				if(Col.tag == "Ally" && Type != "Player") {
					float CDam;
					if(GameObject.Find("GameSystem") != null) {
						CDam = Random.Range(DamageMin, DamageMax) * GameObject.Find("GameSystem").GetComponent<GameSystem>().DamageMultiple;
					} else {
						CDam = Random.Range(DamageMin, DamageMax);
					}
					float ACrit = Random.Range(0.0f, 100.0f);
					if(ACrit <= CritChance) {
						CDam = CDam * CritDamage;
						CritHit = true;
					}
					Col.GetComponent<AIStatus>().Damage(CDam, RegenPenalty, Type, CritHit);
				}
				if(Col.tag == "Player" && Type != "Ally") {
					float CDam;
					if(GameObject.Find("GameSystem") != null) {
						CDam = Random.Range(DamageMin, DamageMax) * GameObject.Find("GameSystem").GetComponent<GameSystem>().DamageMultiple;
					} else {
						CDam = Random.Range(DamageMin, DamageMax);
					}
					float ACrit = Random.Range(0.0f, 100.0f);
					if(ACrit <= CritChance) {
						CDam = CDam * CritDamage;
						CritHit = true;
					}
					Col.GetComponent<PlayerShip>().Damage(CDam, RegenPenalty, CritHit);
				}
			}
		}
	}
	
	void OnTriggerStay2D (Collider2D Col) {
		// Ticks only while the shared countdown is at or below zero. With DamageRate 0.5, a unit
		// that stays inside is hit about every half second plus the step that resets it.
		if(DamageTime <= 0) {
			if (Type != Col.tag) {
				CritHit = false;
				int AHit = Random.Range(0, 100);
				if (AHit <= HitChance) {
					// Allies take ticks from any zone but the Player's, as on entry.
					if(Col.tag == "Enemy" || (Col.tag == "Ally" && Type != "Player")) {
						float CDam;
						if(GameObject.Find("GameSystem") != null) {
							CDam = Random.Range(DamageMin, DamageMax) * GameObject.Find("GameSystem").GetComponent<GameSystem>().DamageMultiple;
						} else {
							CDam = Random.Range(DamageMin, DamageMax);
						}
						float ACrit = Random.Range(0.0f, 100.0f);
						if(ACrit <= CritChance) {
							CDam = CDam * CritDamage;
							CritHit = true;
						}
						Col.GetComponent<AIStatus>().Damage(CDam, RegenPenalty, Type, CritHit);
					}
					// Player zones never reach here for the player, because the tag check above
					// skips same-tag colliders; ally zones are excluded by this condition.
					if(Col.tag == "Player" && Type != "Ally") {
						float CDam;
						if(GameObject.Find("GameSystem") != null) {
							CDam = Random.Range(DamageMin, DamageMax) * GameObject.Find("GameSystem").GetComponent<GameSystem>().DamageMultiple;
						} else {
							CDam = Random.Range(DamageMin, DamageMax);
						}
						float ACrit = Random.Range(0.0f, 100.0f);
						if(ACrit <= CritChance) {
							CDam = CDam * CritDamage;
							CritHit = true;
						}
						Col.GetComponent<PlayerShip>().Damage(CDam, RegenPenalty, CritHit);
					}
				}
				if(Col.tag != "Enemy" && Col.tag != "Player") {
				}
			}
		}
	}
	
	/// <summary>
	/// Sets EffectChance rather than a break chance. HitChance, DamageRate and LifeTime are not set
	/// here.
	/// </summary>
	public void AreaCreate(float MinDam, float MaxDam, string BType, float RegenPenal, float CritChan, float CritDam, float EffectChan) {
		DamageMin = MinDam;
		DamageMax = MaxDam;
		Type = BType;
		RegenPenalty = RegenPenal;
		CritChance = CritChan;
		CritDamage = CritDam;
		EffectChance = EffectChan;
	}
}
