using UnityEngine;
using System.Collections.Generic;

public class AIBase : MonoBehaviour
{
  public Transform TargetBase;
  public List<Transform> DefenderShips; //Lista das naves defensoras que spawnam na base.
  public List<Transform> AttackShips; //Lista das naves que atacam a base no modo defesa.
  //Defesas da Base.
  public int DefenderShipsMax; //Número de naves defensoras.
  public int AttackShipsMax; //Número máximo de naves de ataque.
  public float DefenderSpawnRate; //Taxa de spawn do defensor.
  public float DefenderSpawnTime; //Tempo até a próxima defensão.
  public float DefenderMaxRadius; //Raio máximo de perseguição do defensor.
  public float AttackRate; //Taxa de spawn do ataque.
  public float AttackTime; //Tempo de spawn do ataque.
  public string SpawnType; //Tipo de nave que spawna na base para defesa.
  public int SpawnMaxNum; //Limite (exclusivo) do número da variante de nave spawnada.
  public GameSystem System; //Sistema de jogo.
  public bool AttackPlayer; //Ataca o Player.

	void Start ()
	{
    System = GameObject.Find("GameSystem").GetComponent<GameSystem>();
	}
	void Update ()
	{
    if(DefenderSpawnTime > 0)
    {
    DefenderSpawnTime -= Time.deltaTime;
    }
    else
    {
    DefenderSpawnTime = DefenderSpawnRate;
    SpawnDefender();
    }
    
    // The countdown runs only while the list holds exactly DefenderShipsMax entries, destroyed
    // ones included; when it runs out, AttackTime resets and, with AttackPlayer set, the guard is
    // sent at the Player.
    if(AttackTime > 0 && DefenderShips.Count == DefenderShipsMax)
    {
    AttackTime -= Time.deltaTime;
    }
    else if(DefenderShips.Count == DefenderShipsMax)
    {
    AttackTime = AttackRate;
    if(AttackPlayer)
    {
    AgroDefenders();
    }
    }
    
	}
  
  public void DefenderCount()
  {
    // Destroyed ships compare equal to null, and i-- rechecks the slot the removal shifted down.
    for(int i = 0; i < DefenderShips.Count; i++)
    {
    if(DefenderShips[i] == null)
    {
    DefenderShips.Remove(DefenderShips[i]);
    i--;
    }
    }
  }
  
  public void SpawnDefender()
  {
    DefenderCount();
    if(DefenderShips.Count < DefenderShipsMax)
    {
    // Integer Random.Range excludes its maximum, so SpawnMaxNum 4 loads SpawnType plus 1, 2 or 3.
    Transform Shp = (Transform)Instantiate(Resources.Load<Transform>(SpawnType + Random.Range(1, SpawnMaxNum)), transform.position, transform.rotation);
    DefenderShips.Add(Shp);
    // This runs before the new ship's Start, so FindPlayer false keeps it from locking onto the
    // Player.
    Shp.GetComponent<AIFly>().Secury = true;
    Shp.GetComponent<AIFly>().FindPlayer = false;
    Shp.GetComponent<AIFly>().TargetSecury = transform;
    Shp.GetComponent<AIFly>().OrbitDistance = DefenderMaxRadius;
    Shp.GetComponent<AIStatus>().DestroyCount = false;
    // Stats scale by (LevelDif + 1) * 0.8, so base 100 gives 80 at LevelDif 0 and 240 at LevelDif
    // 2.
    Shp.GetComponent<AIStatus>().ArmorMax = ((Shp.GetComponent<AIStatus>().ArmorMax * (System.LevelDif + 1))) * 0.8f;
    Shp.GetComponent<AIStatus>().ShieldMax = ((Shp.GetComponent<AIStatus>().ShieldMax * (System.LevelDif + 1))) * 0.8f;
    Shp.GetComponent<AIStatus>().MinDamage = ((Shp.GetComponent<AIStatus>().MinDamage * (System.LevelDif + 1))) * 0.8f;
    Shp.GetComponent<AIStatus>().MaxDamage = ((Shp.GetComponent<AIStatus>().MaxDamage * (System.LevelDif + 1))) * 0.8f;
    // This must follow the scaling so the ship starts full.
    Shp.GetComponent<AIStatus>().Armor = Shp.GetComponent<AIStatus>().ArmorMax;
    Shp.GetComponent<AIStatus>().Shield = Shp.GetComponent<AIStatus>().ShieldMax;
    }
  }
  
  public void AgroDefenders()
  {
    for(int i = 0; i < DefenderShips.Count; i++)
    {
    if(DefenderShips[i] != null)
    {
    DefenderShips[i].GetComponent<AIFly>().Secury = false;
    DefenderShips[i].GetComponent<AIFly>().FindPlayer = true;
    DefenderShips[i].GetComponent<AIFly>().Target = GameObject.Find("Player").transform;
    DefenderShips[i].GetComponent<AIFly>().TargetSecury = transform;
    DefenderShips[i].GetComponent<AIFly>().OrbitDistance = DefenderMaxRadius;
    }
    }
    // Clearing lets SpawnDefender refill the base while the sent ships keep flying.
    DefenderShips.Clear();
  }
  
  public void SpawnAttack()
  {
  }
}
