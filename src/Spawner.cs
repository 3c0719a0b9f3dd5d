/*
 * Spawns prefabs around this object at random offsets within SpawnRadius. In timed mode, Update
 * counts SpawnTimer down and calls NotControlSpawn each time it runs out. That method first prunes
 * destroyed ships from Spawned, then creates a random prefab. For AI targets it points the
 * prefab's AIFly at STarget and tracks it, so SpawnMax caps how many are alive. With
 * ControlledSpawn set the timer is off, and callers use ControlSpawn instead, which places one
 * given prefab and scales its AIStatus values by level and by the current stage read from Stats.
 */
using UnityEngine;
using System.Collections.Generic;

// Random spawn AI, asteroid and anither 
public class Spawner : MonoBehaviour 
{
    #region SpawnTarget
    // Spawn target - what will be spawned
    public enum Tar
    {
        /// <summary>
        /// These objects get no target setup and are not counted against SpawnMax.
        /// </summary>
        None,
        /// <summary>
        /// The spawned AI gets STarget as its attack target.
        /// </summary>
        AIAttack,
        /// <summary>
        /// The spawned AI guards STarget instead of attacking it.
        /// </summary>
        AIDefence,
    }
    #endregion

    #region Var
    // Spawn Objects
    public List<Transform> SpawnObj;

    // Duration to spawn next
    public float SpawnRate;

    // Duration now
    public float SpawnTimer;

    // Spawn without location, used in menu
    public bool ControlledSpawn;

    // Range to spawn
    public float SpawnRadius;

    // Spawn target
    public Tar SpawnTarget;

    // Target transform
    public Transform STarget;

    // Spawned ships
    public List<Transform> Spawned;

    // Max ships at once
    public int SpawnMax;

    // Random spawn rot
    public bool RandomSpawnRot;

    /// <summary>
    /// This is filled in Start; ControlSpawn reads CurrStage from it.
    /// </summary>
    public GameStats Stats;
    #endregion

    void Start () 
    {
        Stats = GameObject.Find("GameStats").GetComponent<GameStats>();
	}
	
	void Update () 
    {
        // Spawn when game started
        if (ControlledSpawn == false)
        {
	        // If SpawnTimer starts at 0, the first spawn happens on the first frame; after that,
	        // one attempt runs about every SpawnRate seconds.
	        if (SpawnTimer > 0)
            {
                SpawnTimer -= Time.deltaTime;
            }
            else
            {
                SpawnTimer = SpawnRate;
                // The timer is reset before the call, so an attempt blocked by SpawnMax still
                // waits a full SpawnRate before the next try.
                NotControlSpawn();
            }
        }
    }

    // Spawn
    public void NotControlSpawn()
    {
        // Get spawned
        for (int i = 0; i < Spawned.Count; i++)
        {
            // i-- rechecks the slot the removal shifted down.
            if (Spawned[i] == null)
            {
                // Destroyed ships read as null here, so they drop out of the list and free room
                // under SpawnMax.
                Spawned.Remove(Spawned[i]);
                i--;
            }
        }

        // Spawn is max AI, but spawner can spawn object that without target
        if (SpawnMax > Spawned.Count || SpawnTarget == Tar.None)
        {
            // For example, SpawnMax 3 with three tracked ships, one of them destroyed, leaves two
            // after pruning, so one more is spawned.
            switch (SpawnTarget)
            {
                case Tar.None:
                    if (RandomSpawnRot == false)
                    {
                        // Each axis offset is drawn in [-SpawnRadius, SpawnRadius], so objects
                        // land in a square around the spawner. SpawnObj needs at least one prefab,
                        // since the index is drawn from 0 up to its count.
                        Instantiate(SpawnObj[Random.Range(0, SpawnObj.Count)], transform.position + new Vector3(Random.Range(-SpawnRadius, SpawnRadius), Random.Range(-SpawnRadius, SpawnRadius), 0), transform.rotation);
                    }
                    else
                    {
                        // Whole degrees from minus 360 to 359 cover every angle.
                        Instantiate(SpawnObj[Random.Range(0, SpawnObj.Count)], transform.position + new Vector3(Random.Range(-SpawnRadius, SpawnRadius), Random.Range(-SpawnRadius, SpawnRadius), 0), Quaternion.Euler(new Vector3(0, 0, Random.Range(-360, 360))));
                    }
                    // Tar.None objects are never added to Spawned, so SpawnMax never limits them.
                    break;

                case Tar.AIAttack:
                    Transform spawnInstance;
                    if (RandomSpawnRot == false)
                    {
                        spawnInstance = (Transform)Instantiate(SpawnObj[Random.Range(0, SpawnObj.Count)], transform.position + new Vector3(Random.Range(-SpawnRadius, SpawnRadius), Random.Range(-SpawnRadius, SpawnRadius), 0), transform.rotation);
                    }
                    else
                    {
                        spawnInstance = (Transform)Instantiate(SpawnObj[Random.Range(0, SpawnObj.Count)], transform.position + new Vector3(Random.Range(-SpawnRadius, SpawnRadius), Random.Range(-SpawnRadius, SpawnRadius), 0), Quaternion.Euler(new Vector3(0, 0, Random.Range(-360, 360))));
                    }
                    spawnInstance.GetComponent<AIFly>().Target = STarget;
                    spawnInstance.GetComponent<AIFly>().FindPlayer = false;
                    // Tracking the instance in Spawned is what lets SpawnMax limit attackers.
                    Spawned.Add(spawnInstance);
                    break;

                case Tar.AIDefence:
                    if (RandomSpawnRot == false)
                    {
                        spawnInstance = (Transform)Instantiate(SpawnObj[Random.Range(0, SpawnObj.Count)], transform.position + new Vector3(Random.Range(-SpawnRadius, SpawnRadius), Random.Range(-SpawnRadius, SpawnRadius), 0), transform.rotation);
                    }
                    else
                    {
                        spawnInstance = (Transform)Instantiate(SpawnObj[Random.Range(0, SpawnObj.Count)], transform.position + new Vector3(Random.Range(-SpawnRadius, SpawnRadius), Random.Range(-SpawnRadius, SpawnRadius), 0), Quaternion.Euler(new Vector3(0, 0, Random.Range(-360, 360))));
                    }
                    // Defenders get STarget as TargetSecury with Secury set, rather than as
                    // Target.
                    spawnInstance.GetComponent<AIFly>().TargetSecury = STarget;
                    spawnInstance.GetComponent<AIFly>().FindPlayer = false;
                    spawnInstance.GetComponent<AIFly>().Secury = true;
                    Spawned.Add(spawnInstance);
                    break;
            }
        }
    }

    // Controlled spawn, update enemy hp/dmg by level
    public Transform ControlSpawn(Transform NewObject, string Type, int Level)
    {
        // The position is random within the SpawnRadius square, and the rotation is always random
        // whatever RandomSpawnRot says.
        Transform RetObj = (Transform)Instantiate(NewObject, transform.position + new Vector3(Random.Range(-SpawnRadius, SpawnRadius), Random.Range(-SpawnRadius, SpawnRadius), 0), Quaternion.Euler(new Vector3(0, 0, Random.Range(-360, 360))));

        switch (Type)
        {
            case "Astro":
                // For an asteroid, tmpScale in [0.8, 1.2] sets both size and armor: ArmorMax 100
                // becomes 150 at scale 1.0 and 120 at scale 0.8.
                float tmpScale = Random.Range(0.8f, 1.2f);
                RetObj.GetComponent<AIStatus>().ArmorMax = RetObj.GetComponent<AIStatus>().ArmorMax * (tmpScale * 1.5f);
                // Current armor is copied after the maximum is scaled, so the object starts at
                // full armor.
                RetObj.GetComponent<AIStatus>().Armor = RetObj.GetComponent<AIStatus>().ArmorMax;
                RetObj.localScale = new Vector3(tmpScale, tmpScale, 0);
                break;

            case "EnemyShip":
                // The factor is (Level + 1) * (CurrStage + 1) * 0.8. Level 2 on stage 1 gives 3 *
                // 2 * 0.8 = 4.8, so ArmorMax 100 becomes 480; Level 0 on stage 0 gives 0.8.
                RetObj.GetComponent<AIStatus>().ArmorMax = RetObj.GetComponent<AIStatus>().ArmorMax * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().ShieldMax = RetObj.GetComponent<AIStatus>().ShieldMax * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().MinDamage = RetObj.GetComponent<AIStatus>().MinDamage * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().MaxDamage = RetObj.GetComponent<AIStatus>().MaxDamage * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                // Armor and Shield are filled only after their maxima are scaled, so the ship
                // starts full.
                RetObj.GetComponent<AIStatus>().Armor = RetObj.GetComponent<AIStatus>().ArmorMax;
                RetObj.GetComponent<AIStatus>().Shield = RetObj.GetComponent<AIStatus>().ShieldMax;
                break;
		
            case "BossShip":
                // A boss ship uses the same scaling as an enemy ship.
                RetObj.GetComponent<AIStatus>().ArmorMax = RetObj.GetComponent<AIStatus>().ArmorMax * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().ShieldMax = RetObj.GetComponent<AIStatus>().ShieldMax * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().MinDamage = RetObj.GetComponent<AIStatus>().MinDamage * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().MaxDamage = RetObj.GetComponent<AIStatus>().MaxDamage * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().Armor = RetObj.GetComponent<AIStatus>().ArmorMax;
                RetObj.GetComponent<AIStatus>().Shield = RetObj.GetComponent<AIStatus>().ShieldMax;
                break;

            case "StarBase":
                // A star base leaves out the stage: Level 1 gives 2 * 0.8 = 1.6 on any stage.
                RetObj.GetComponent<AIStatus>().ArmorMax = RetObj.GetComponent<AIStatus>().ArmorMax * (Level + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().ShieldMax = RetObj.GetComponent<AIStatus>().ShieldMax * (Level + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().MinDamage = RetObj.GetComponent<AIStatus>().MinDamage * (Level + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().MaxDamage = RetObj.GetComponent<AIStatus>().MaxDamage * (Level + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().Armor = RetObj.GetComponent<AIStatus>().ArmorMax;
                RetObj.GetComponent<AIStatus>().Shield = RetObj.GetComponent<AIStatus>().ShieldMax;
                break;

            case "AllyHero":
                RetObj.GetComponent<AIStatus>().ArmorMax = RetObj.GetComponent<AIStatus>().ArmorMax * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().ShieldMax = RetObj.GetComponent<AIStatus>().ShieldMax * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().MinDamage = RetObj.GetComponent<AIStatus>().MinDamage * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().MaxDamage = RetObj.GetComponent<AIStatus>().MaxDamage * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().Armor = RetObj.GetComponent<AIStatus>().ArmorMax;
                RetObj.GetComponent<AIStatus>().Shield = RetObj.GetComponent<AIStatus>().ShieldMax;
                // The ally hero guards the object named "Player" and is registered on
                // GameSystem.AllyHero.
                RetObj.GetComponent<AIFly>().TargetSecury = GameObject.Find("Player").transform;
                GameObject.Find("GameSystem").GetComponent<GameSystem>().AllyHero = RetObj;
                break;

            case "Caravan":
                RetObj.GetComponent<AIStatus>().ArmorMax = RetObj.GetComponent<AIStatus>().ArmorMax * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().ShieldMax = RetObj.GetComponent<AIStatus>().ShieldMax * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().MinDamage = RetObj.GetComponent<AIStatus>().MinDamage * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().MaxDamage = RetObj.GetComponent<AIStatus>().MaxDamage * (Level + 1) * (Stats.CurrStage + 1) * 0.8f;
                RetObj.GetComponent<AIStatus>().Armor = RetObj.GetComponent<AIStatus>().ArmorMax;
                RetObj.GetComponent<AIStatus>().Shield = RetObj.GetComponent<AIStatus>().ShieldMax;
                // A caravan guards STarget, so STarget should be set before one is spawned.
                RetObj.GetComponent<AIFly>().TargetSecury = STarget;
                break;
        }

        // Any other Type returns the object with its prefab values unchanged.
        return RetObj;
    }

}
