/*
 * Aims a turret at a hostile target in range and fires bullets, homing rockets or instant laser
 * hits at a set rate, drawing from a magazine that refills after a delay. Start fixes the side the
 * turret fights for and a global damage multiplier. Update copies the owner's damage range if
 * asked, counts down the shared FireTime timer, turns the turret toward Target, fires and drops
 * Target once it is out of range. Fire and Reload both write FireTime, so shots and reloads share
 * one countdown. The 2D trigger handlers pick Target and may switch it for a higher-priority one.
 */
using System;
using UnityEngine;

[Serializable]
public class AITurret : MonoBehaviour
{
    public Transform Master;
    public Transform Target;

    public Transform Bullet;
    public Transform Effect;
    public bool Laser;
    public bool RocketWeapon;

    public bool GetPrimaryStats;

    public float DamageModificator;

    public float TargetDistance;
    public float MaxFireDistance;

    public float MinDamage;
    public float MaxDamage;
    public float FireRate;
    public float FireError;
    public float BulletCount;

    public float CritChance;
    public float CritDamage;

    public int GunAmmo = 0;
    public int GunAmmoMax = 0;
    public float CaseRate = 0;
    /// <summary>
    /// Seconds left until the next shot or the end of a reload; firing is allowed once it reaches
    /// zero or below.
    /// </summary>
    public float FireTime;

    public float RegenerationFreeze;
    public float BreakChance;

    public string MasterType;

    /// <summary>
    /// Global damage multiplier, used only by laser hits, which deal damage directly rather than
    /// through a projectile.
    /// </summary>
    float DamagePower;

    void Start()
    {
        // An "Ally" owner fights on the player's side, so targeting below only needs the "Player"
        // and "Enemy" cases; any other tag matches neither case, and the turret never picks a
        // target.
        MasterType = Master.tag;

        if (MasterType == "Ally")
            MasterType = "Player";

        // A modifier below 1 is raised to 1, so it can only scale damage up.
        if (DamageModificator < 1)
            DamageModificator = 1;

        if(GameObject.Find("GameSystem") != null)
            DamagePower = GameObject.Find("GameSystem").GetComponent<GameSystem>().DamageMultiple;
        else
            DamagePower = 1;
    }

	void Update ()
    {
        // Each frame the damage range is replaced by the owner's: PlayerShip values for a "Player"
        // owner, AIStatus values for every other tag.
        if (GetPrimaryStats)
        {
            if (Master.tag != "Player")
            {
                MaxDamage = Master.GetComponent<AIStatus>().MaxDamage;
                MinDamage = Master.GetComponent<AIStatus>().MinDamage;
            }
            else
            {
                MaxDamage = Master.GetComponent<PlayerShip>().FMaxDamage;
                MinDamage = Master.GetComponent<PlayerShip>().FMinDamage;
            }
        }

        if (FireTime >= 0)
            FireTime -= Time.deltaTime;

        // A one-round magazine reloads at the firing rate, so its reload delay matches the shot
        // interval.
        if (GunAmmoMax == 1)
            CaseRate = FireRate;

        if (GunAmmo <= 0)
            Reload();

        if(Target != null)
        {
            TargetDistance = Vector2.Distance(transform.position, Target.position);
           
            Vector3 dir = Target.position - transform.position;
            dir.Normalize();
            // Atan2 yields the direction's angle in degrees, and rotating by it about z points the
            // turret's local right axis at the target; Attack fires along transform.right.
            float zAngle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
            
            transform.rotation = Quaternion.AngleAxis(zAngle, Vector3.forward);

            // Fire runs before the range check, so a shot can still go out on the frame the target
            // is dropped.
            Fire();
            if(TargetDistance > MaxFireDistance)
                Target = null;
        }
	}

    /// <summary>
    /// With one round the delay is 60 / CaseRate, e.g. CaseRate 30 gives 2 s; with a larger
    /// magazine CaseRate is used directly as seconds.
    /// </summary>
    public void Reload()
    {
        GunAmmo = GunAmmoMax;
        if (GunAmmoMax == 1)
            FireTime = 60 / CaseRate;
        else
            FireTime = CaseRate;
    }

    public void Fire()
    {
        if(FireTime <= 0)
        {
            Attack();
            // FireRate is in shots per minute: FireRate 120 gives 60 / 120 = 0.5 s between shots.
            FireTime = 60 / FireRate;
        }
    }

    public void Attack()
    {
        // BulletCount sets how many projectiles or laser hits one call makes (e.g. 3 gives three),
        // but the ammo below drops by only one per call.
        for (int i = 0; i < BulletCount; i++)
        {
            if (!Laser)
            {
                if (!RocketWeapon)
                {
                    Transform FireBullet = (Transform)Instantiate(Bullet, transform.position, transform.rotation);
                    // The same random spread is reused below, so the bullet's effect tilts by the
                    // same amount as its heading.
                    float err = UnityEngine.Random.Range(-FireError, FireError);
                    FireBullet.eulerAngles = new Vector3(0, 0, transform.up.z + err);
                    FireBullet.GetComponent<Bullet>().FlyVector = transform.right;

                    // Vector2.Angle returns only 0 to 180 degrees, so the target's side is needed
                    // to pick the reference axis; e.g. a target straight above gives 90 - 90 = 0,
                    // straight below gives 90 - 270 = -180.
                    if (Target.position.y > transform.position.y)
                    {
                        FireBullet.GetComponent<Bullet>().Effect.rotation = Quaternion.Euler(0, 0, Vector2.Angle(Vector2.right, (Target.position - transform.position).normalized) - 90 + err);	// поворачиваем эффект пули в сторону цели
                    }
                    else
                    {
                        FireBullet.GetComponent<Bullet>().Effect.rotation = Quaternion.Euler(0, 0, Vector2.Angle(-Vector2.right, (Target.position - transform.position).normalized) - 270 + err);	// поворачиваем эффект пули в сторону цели
                    }

                    // Projectiles get damage already scaled by DamageModificator, plus the owner's
                    // tag, which decides whom they may hurt.
                    FireBullet.GetComponent<Bullet>().BulletCreate(MinDamage * DamageModificator, MaxDamage * DamageModificator, Master.tag, RegenerationFreeze, CritChance, CritDamage, BreakChance);

                    // The Effect prefab is spawned only when the GameStats Settings have SoundOff
                    // at 0.
                    if (GameObject.Find("GameStats").GetComponent<Settings>().SoundOff == 0 && Effect != null)
                        Instantiate(Effect, transform.position, transform.rotation);
                }
                else
                {
                    Transform FireBullet = (Transform)Instantiate(Bullet, transform.position, transform.rotation);
                    FireBullet.eulerAngles = new Vector3(0, 0, transform.up.z + UnityEngine.Random.Range(-FireError, FireError));
                    FireBullet.GetComponent<Rocket>().FlyVector = transform.right;
                    FireBullet.GetComponent<Rocket>().Effect.eulerAngles = transform.eulerAngles;

                    FireBullet.GetComponent<Rocket>().RocketCreate(MinDamage * DamageModificator, MaxDamage * DamageModificator, Master.tag, RegenerationFreeze, CritChance, CritDamage, BreakChance);
                    // Rockets also receive the current target.
                    FireBullet.GetComponent<Rocket>().Target = Target;

                    if (GameObject.Find("GameStats").GetComponent<Settings>().SoundOff == 0 && Effect != null)
                        Instantiate(Effect, transform.position, transform.rotation);
                }
            }
            else
            {
                // Lasers spawn a visual linking turret and target, then apply damage here at once.
                Transform FireEffect = (Transform)Instantiate(Bullet, transform.position, transform.rotation);
                FireEffect.GetComponent<LaserEffect>().Master = transform;
                FireEffect.GetComponent<LaserEffect>().Target = Target;

                if (Target.tag == "Player")
                {
                    // CritChance is a percentage: a roll from 0 to 100 at or below it crits. E.g.
                    // damage roll 15, CritDamage 2, modifier 1, DamagePower 1.5 gives 45.
                    float CritCh = UnityEngine.Random.Range(0f, 100f);

                    if (CritCh <= CritChance)
                        Target.GetComponent<PlayerShip>().Damage(UnityEngine.Random.Range(MinDamage, MaxDamage) * CritDamage * DamageModificator * DamagePower, RegenerationFreeze, true);
                    else
                        Target.GetComponent<PlayerShip>().Damage(UnityEngine.Random.Range(MinDamage, MaxDamage) * DamageModificator * DamagePower, RegenerationFreeze, false);
                }
                else
                {
                    float CritCh = UnityEngine.Random.Range(0f, 100f);

                    if (CritCh <= CritChance)
                        Target.GetComponent<AIStatus>().Damage(UnityEngine.Random.Range(MinDamage, MaxDamage) * CritDamage * DamageModificator * DamagePower, RegenerationFreeze, transform.tag, true);
                    else
                        Target.GetComponent<AIStatus>().Damage(UnityEngine.Random.Range(MinDamage, MaxDamage) * DamageModificator * DamagePower, RegenerationFreeze, transform.tag, false);
                }

                if (GameObject.Find("GameStats").GetComponent<Settings>().SoundOff == 0 && Effect != null)
                    Instantiate(Effect, transform.position, transform.rotation);
            }
        }

        GunAmmo -= 1;
    }

    void OnTriggerEnter2D(Collider2D Col)
    {
        // With no target, the first collider from the opposing side becomes the target.
        if (Target == null && Col != null)
        {
            switch (MasterType)
            {
                case "Player":
                    if (Col.tag == "Enemy")
                        Target = Col.transform;
                    break;
                case "Enemy":
                    if (Col.tag == "Player" || Col.tag == "Ally")
                        Target = Col.transform;
                    break;
            }
        }
        // Player-side turrets switch from a non-ship enemy to an enemy whose AIStatus has Ship
        // set. Enemy turrets switch to each Ally that enters, even away from the player.
        if (Target != null && Col != null)
        {
            switch (MasterType)
            {
                case "Player":
                    if (Col.tag == "Enemy")
                        if (!Target.GetComponent<AIStatus>().Ship)
                            if (Col.GetComponent<AIStatus>().Ship)
                                Target = Col.transform;
                    break;
                case "Enemy":
                    if (Col.tag == "Ally")
                        Target = Col.transform;
                    break;
            }
        }
    }
    /// <summary>
    /// Repeats the trigger-enter rules every frame an overlapping collider stays, so a target is
    /// found again after the old one is lost or goes out of range.
    /// </summary>
    void OnTriggerStay2D(Collider2D Col)
    {
        if (Target == null && Col != null)
        {
            switch (MasterType)
            {
                case "Player":
                    if (Col.tag == "Enemy")
                        Target = Col.transform;
                    break;
                case "Enemy":
                    if (Col.tag == "Player" || Col.tag == "Ally")
                        Target = Col.transform;
                    break;
            }
        }
        if (Target != null && Col != null)
        {
            switch (MasterType)
            {
                case "Player":
                    if (Col.tag == "Enemy")
                        if (!Target.GetComponent<AIStatus>().Ship)
                            if (Col.GetComponent<AIStatus>().Ship)
                                Target = Col.transform;
                    break;
                case "Enemy":
                    if (Col.tag == "Ally")
                        Target = Col.transform;
                    break;
            }
        }
    }
}
