using UnityEngine;

// Base script to simulate physics of all ammo in game: bullets, missiles, mines etc
public class Rocket : MonoBehaviour 
{
    // Is target was lost 
    public bool LoseTarget;

    // Mark that bullet witout taret
    public bool NonTarget;

    // Duration for boost rocket
    public float LifeTarget;

    // Target position
    public Vector3 TargetPos;

    // Speed
    public float Speed;

    // Speed to turn to target
    public float RotSpeed;

    // Spark effect prefab
    public Transform Spark;

    // Additional effect
    public Transform Effect;

    // Trail for bullet
    public TrailEffect Trail;

    // Direction
    public Vector3 FlyVector;

    /// <summary>
    /// Not read by any script in the project.
    /// </summary>
    public float PhysicsForce;

    // Minimum Damage
    public float DamageMin;

    // Maximum Damage
    public float DamageMax;

    // Penalty to enemy regen ability
    public float RegenPenalty;

    // Bullet type
    public string Type;

    /*Ellectronic chances*/
    // Chance to hit
    public float HitChance;

    // Chance critical damage
    public float CritChance;

    // Damage after crititcal damage trigger
    public float CritDamage;

    // Chance to break, it make less damage
    public float BreakChance;

    // Chance to make debuffer
    public float EffectChance;  

    //  Effect area damage prefab
    public Transform DamageArea;

    // Target transform
    public Transform Target;

    // Link for target
    Transform MyTransform;

    /*Missile lives*/
    public bool SelfDestroy;

    /*Rocket explosive*/
    // Duration
    public float LifeTime;

    // Use target radar
    public bool AutoAim;

    // Simulate enemy location
    public AILocator Locator;

    // Distance to target to explosives
    public float ExplosiveDistance;

    void Start () 
    {
        // Get transform
        MyTransform = transform;
    }

    /// <summary>
    /// Order matters: the proximity check, both timers and a possible Explosive call all run before
    /// the move, so a rocket destroyed this frame still translates once.
    /// </summary>
    void Update () 
    {
        // Explisive if enemy close
        if (AutoAim)
        {
            if (Target == null)
            {
                // Locator is only dereferenced when AutoAim is set, so rockets without auto aim
                // need no locator.
                if (Locator.Target != null)
                {
                    Target = Locator.Target;
                }
            }
            else
            {
                // The target must keep its transform for this check; a destroyed target reads as
                // null and falls back to the locator.
                if (Vector3.Distance(transform.position, Target.position) <= ExplosiveDistance)
                {
                    Explosive(Type, Target.tag);
                }
            }
        }

        // Less target live duration
        if (LifeTarget > 0)
        {
            LifeTarget -= Time.deltaTime;
        }
        else
        {
            // Once the homing time runs out the target is cleared every frame, including any
            // target the locator supplied this frame, so the rocket then flies straight.
            Target = null; // Get it from rocket
        }

        // Explosive for missile if it live too long or run off range
        if (SelfDestroy == true)
        {
            if (LifeTime > 0)
            {
                LifeTime -= Time.deltaTime;
            }
            else
            {
                // A Type other than Enemy, Ally or Player never explodes here, and LifeTime keeps
                // reading at or below zero.
                switch (Type)
                {
                    case "Enemy":
                        Explosive("Player", Type);
                        break;

                    case "Ally":
                        Explosive("Enemy", Type);
                        break;

                    case "Player":
                        Explosive("Enemy", Type);
                        break;
                }
            }
        }

        // Simulate move
        MyTransform.Translate(FlyVector * Speed * Time.deltaTime);

        // Simulate direction to target
       	if (Target != null && NonTarget == false)
        {
            Vector3 Vec = Target.position - MyTransform.position;
            // The rotation is computed from FlyVector in local terms, so this assumes FlyVector
            // matches the rocket's forward axis.
            Quaternion qDir = Quaternion.FromToRotation(FlyVector, Vec);
            // Slerp factor is deltaTime times RotSpeed over 10; with RotSpeed 10 at 60 fps the
            // rocket closes about 1.7 percent of the angle each frame.
            MyTransform.rotation = Quaternion.Slerp(MyTransform.rotation, qDir, Time.deltaTime / 10 * RotSpeed);
        }        
    }

    // Set damage parameters
    public void RocketCreate(float MinDam, float MaxDam, string BType, float RegenPenal, float CritChan, float CritDam, float BreakChan)
    {
        DamageMin = MinDam;
        DamageMax = MaxDam;
        Type = BType;
        RegenPenalty = RegenPenal;
        CritChance = CritChan;
        CritDamage = CritDam;
        BreakChance = BreakChan;

        // If no visible target, auto aim is used
        if (AutoAim)
        {
            // The locator needs the owner type to know which side counts as hostile.
            Locator.MasterType = Type;
        }
    }

    void OnTriggerEnter2D(Collider2D Col)
    {
        // Auto aim rockets explode only by distance, never on contact.
        if (AutoAim == false)
        {
            // If bullet not obey his target it will trigger explosive
            if (Type != Col.tag)
            {
                // Whole number 0 to 99, so a HitChance of 100 always hits and 0 almost never does.
                float RandHit = Random.Range(0, 100);

                // Will bullet hit
                if (RandHit <= HitChance)
                {
                    // Check for target and collided target 
                    if (Col.tag == "Enemy")
                    {
                        Explosive(Col.tag, Type);
                    }
                    // Ally fire passes through the player and player fire passes through allies,
                    // so friendly sides never damage each other.
                    if (Col.tag == "Player" && Type != "Ally")
                    {
                        Explosive(Col.tag, Type);
                    }
                    if (Col.tag == "Ally" && Type != "Player")
                    {
                        Explosive(Col.tag, Type);
                    }
                }
            }
        }
    }

    // Bullet explosive
    public void Explosive(string eTag, string eType)
    {
        // Spawn area damager
        Transform AreaD = (Transform)Instantiate(DamageArea, transform.position, transform.localRotation);
        // Copies the rocket's facing onto the area effect so the blast visual points the way the
        // rocket flew.
        AreaD.GetComponent<DamageArea>().Effect.eulerAngles = transform.eulerAngles;
        // The area damage is always built from the rocket's own Type, not from the eTag or eType
        // passed in.
        AreaD.GetComponent<DamageArea>().AreaCreate(DamageMin, DamageMax, Type, RegenPenalty, CritChance, CritDamage, EffectChance);

        // Spawn explosive
        Instantiate(Spark, transform.position, transform.rotation);

        // Destroy tail
        if (Trail != null)
        {
            Trail.BulletEnd();
        }

        // Destroy bullet
        Destroy(gameObject);
    }
}
