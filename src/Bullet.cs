/*
 * Moves a projectile along FlyVector and resolves what it touches. On contact it ignores colliders
 * tagged with its own Type and rolls to hit. For Enemy, Player or Ally targets it rolls damage,
 * scaled by GameSystem's DamageMultiple when that object exists, and a critical. It passes the
 * result to AIStatus or PlayerShip, spawns a spark and rolls whether it survives. BulletCreate
 * fills in the damage and chance values the handler reads.
 */
using UnityEngine;

public class Bullet : MonoBehaviour {
	
	public float Speed;
	public Transform Spark;
	public Transform Effect;
	public TrailEffect Trail;
	
	public Vector3 FlyVector;
	public float PhysicsForce;
	public float DamageMin;
	public float DamageMax;
	public float RegenPenalty;
	public string Type;
	
	//Stats
	public float HitChance;
	public float CritChance;
	public float CritDamage;
	public float BreakChance;
	public float EffectChance;
	//----
	
	private Transform MyTransform;
	
	public bool CritHit;
	
	public float RotateAngle;
	// Use this for initialization
	void Start () {
		MyTransform = transform;
		
	}
	
	// Update is called once per frame
	void Update () {
		// Translate works in local space by default, so the flight direction turns with the
		// bullet's rotation.
		MyTransform.Translate(FlyVector * Speed * Time.deltaTime);
	}
	
	void OnTriggerEnter2D (Collider2D Col) {
		if (Type != Col.tag) {
			CritHit = false;
			// Integer roll from 0 to 99, so a HitChance of 100 always passes; a failed roll lets
			// the bullet fly on past the unit.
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
					// A roll at or below CritChance multiplies the damage, so 10 with CritDamage
					// 1.5 becomes 15.
					if(ACrit <= CritChance) {
						CDam = CDam * CritDamage;
						CritHit = true;
					}
					Col.GetComponent<AIStatus>().Damage(CDam, RegenPenalty, Type, CritHit);
					RaycastHit2D hit = Physics2D.Raycast(transform.position, FlyVector);
					Quaternion Rot = Quaternion.FromToRotation(hit.point, -FlyVector);
					Instantiate(Spark, hit.point, Rot);
				
					float ADest = Random.Range(0.0f, 100.0f);
					// The bullet is destroyed when this roll reaches BreakChance, so BreakChance
					// works as the percent chance to pierce and keep flying; a value of 30
					// destroys it about 70% of the time.
					if (ADest >= BreakChance) {
						if(Trail != null) {
							Trail.BulletEnd();
						}
						Destroy(gameObject);
					}
				}
				// Combined with the Type check above, allied bullets skip the player and, below,
				// player bullets skip allies.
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
					RaycastHit2D hit = Physics2D.Raycast(transform.position, FlyVector);
					Quaternion Rot = Quaternion.FromToRotation(hit.point, -FlyVector);
					Instantiate(Spark, hit.point, Rot);
				
					float ADest = Random.Range(0.0f, 100.0f);
					if (ADest >= BreakChance) {
						if(Trail != null) {
							Trail.BulletEnd();
						}
						Destroy(gameObject);
					}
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
					RaycastHit2D hit = Physics2D.Raycast(transform.position, FlyVector);
					Quaternion Rot = Quaternion.FromToRotation(hit.point, -FlyVector);
					Instantiate(Spark, hit.point, Rot);
				
					float ADest = Random.Range(0.0f, 100.0f);
					if (ADest >= BreakChance) {
						if(Trail != null) {
							Trail.BulletEnd();
						}
						Destroy(gameObject);
					}
				}
			}
			// Any other tag stops the bullet even when the hit roll failed, since this check sits
			// outside that roll.
			if(Col.tag != "Enemy" && Col.tag != "Player" && Col.tag != "Ally") {
				RaycastHit2D hit = Physics2D.Raycast(transform.position, FlyVector);
				Quaternion Rot = Quaternion.FromToRotation(hit.point, -FlyVector);
				Instantiate(Spark, hit.point, Rot);
				if(Trail != null) {
					Trail.BulletEnd();
				}
				Destroy(gameObject);
			}
		}
	}
	
	/// <summary>
	/// HitChance, Speed and FlyVector are not set here and keep their existing values.
	/// </summary>
	public void BulletCreate(float MinDam, float MaxDam, string BType, float RegenPenal, float CritChan, float CritDam, float BreakChan) {
		DamageMin = MinDam;
		DamageMax = MaxDam;
		Type = BType;
		RegenPenalty = RegenPenal;
		CritChance = CritChan;
		CritDamage = CritDam;
		BreakChance = BreakChan;
	}
}
