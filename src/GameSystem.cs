/*
 * Runs one level by reading difficulty, stage and the carried-over clock from the persistent
 * GameStats. It sets every spawn timer and cap from a difficulty preset, fills the map with
 * asteroids, turrets and containers, then spawns enemies, allies, bosses, bases and a possible
 * caravan from timers in Update. The order in Start matters: LoadLevel must set GlobalDif before
 * Dif reads it, the player must exist before the spawners are parented to it, and ShipTime is
 * overwritten after Dif has set it. LevelDif rises on a timer and scales both the spawn rate and
 * the mix of enemy kinds. All placement goes through Spawner components via ControlSpawn.
 */
using UnityEngine;
using System.Collections.Generic;


public class GameSystem : MonoBehaviour 
{
	public int LevelDif;
	public string GlobalDif;
	public int GameTime;

	public float MinTimer;
	public float GameTimer;

	public float DifRate, DifTime;
	//Astro
	public int AsteroidsCount;
	public int ShipsCount;	
	public int AstroMax;	
	public List<Transform> AstroSpawner;
	//Ship
	public int ShipMax;
	public int ShipSpawn;
	public List<Transform> ShipSpawner;
	//Base
	public int BaseMax;
	public int BaseCount;

	//AstroDif
	public float AstroRate, ShipRate, AstroTime, ShipTime;

	//BaseDif
	public float BaseRate, BaseTimer;

	//BossDif
	public int BossCount,BossMax;
	public float BossRate,BossTime;
	//EnemyDif
	public float EnemyStats;
	public float DamageMultiple;
	public string EnemyType;
	public string EliteType;
	public string BossType;

	public Transform Player;
	public Transform StarBase;
	public GameStats Stats;

	public Transform AllyHero;
	public float AllyHeroRate;
	public float AllyHeroTimer;

	public Transform EnemyHero;
	public float EnemyHeroRate;
	public float EnemyHeroTimer;

	//Event 

	public float CaravanSpawnTimer;
	public Transform CaravanSpawner;
	public Transform CaravanStartPoint;
	public float CaravanChance;
	public bool CaravanSpawned;

	void Awake()
	{
		// Skybox names run from S1 to S80, because the integer Random.Range excludes its upper
		// bound.
		RenderSettings.skybox = Resources.Load<Material>("Stars/S" + Random.Range(1, 81));
	}

	void Start () 
	{
		Stats = GameObject.Find("GameStats").GetComponent<GameStats>();		
		// The seconds and minutes stored in GameStats let the clock continue; GetLevelEndStats
		// zeroes them after a mission.
		MinTimer = Stats.CSec;
		GameTime = Stats.CMin;
		Stats.LoadLevel();
		Dif();
		Application.targetFrameRate = 999;
		// GameStart must run before the Find below, because it is what creates the object named
		// "Player" when GameNext is false.
		GameStart();
		
		Player = GameObject.Find("Player").transform;
		StarBase = GameObject.Find("StarBase").transform;

		// Counts per rarity shrink from A to E, and each range excludes its upper bound, so rarity
		// A yields 200 to 299 asteroids.
		SpawnAstro(Random.Range (200,300), "A");
		SpawnAstro(Random.Range (50,75), "B");
		SpawnAstro(Random.Range (25,50), "C");
		SpawnAstro(Random.Range (15,30), "D");
		SpawnAstro(Random.Range (5,15), "E");
		// Turrets of kind A appear from stage 1 on, and kind B is added from stage 2.
		if(Stats.CurrStage >= 1)
		{
			SpawnTurrets(Random.Range (15,35), "Turret", "A");
		}
		if(Stats.CurrStage >= 2)
		{
			SpawnTurrets(Random.Range (15,35), "Turret", "B");
		}
		SpawnContainer(Random.Range (20,40));		
		// Replaces the ShipTime chosen by Dif, so the first enemy wave waits a full ShipRate; on
		// Hard that is 30 seconds, although the preset sets 0.
		ShipTime = ShipRate;
		Player.GetComponent<PlayerShip>().GameShip = Stats.OpenItems.ShipOpened[Stats.CurrShip];		
		// The message is text entry 0, a newline, a random entry from 1 to 10 and a number from
		// 100 to 999.
		Player.GetComponent<InterfaceSystem>().ShowScreenMessage(Stats.LoadText.GameText[0] + "\n" + Stats.LoadText.GameText[Random.Range(1,11)] + Random.Range(100, 1000), 10);
		CreateShipSpawner();
		GenerateEnemyType();
	}
	
	void Update () 
	{
		GameTimer = GameTimer + Time.deltaTime;
		
		// The caravan check happens once per level: when the countdown runs out, the flag is set
		// whether or not the roll succeeds.
		if(CaravanSpawned == false)
		{
			if(CaravanSpawnTimer > 0)
			{
				CaravanSpawnTimer = CaravanSpawnTimer - Time.deltaTime;
			} else
			{
				CaravanSpawned = true;
				// The integer overload returns 0 to 99, so with CaravanChance 10 the rolls 0 to 10
				// pass, which is 11 in 100.
				float ChanceC = Random.Range(0, 100);
				if(ChanceC <= CaravanChance)
				{
					SpawnCaravan(1, "Trader", "A", CaravanSpawner, CaravanStartPoint);
				}
			}
		}


		// Keeps the counter from staying negative, so the ShipMax comparison below still works.
		if(ShipsCount < 0)
		{
			ShipsCount = 0;
		}

		//Таймер Сложности
		if(DifTime < DifRate)
		{
			// Every DifRate seconds LevelDif grows by one, for example every 300 seconds on
			// Normal.
			DifTime = DifTime + Time.deltaTime;
		} else 
		{
			DifTime = 0;
			LevelDif = LevelDif + 1;
		}

		//Таймер Времени
		MinTimer = MinTimer + Time.deltaTime;
		// Resetting to 0 drops whatever part of the frame went past 60 seconds. Each full minute
		// adds achievement progress and one GameTime minute.
		if(MinTimer >= 60)
		{
			Stats.Achives.AddProgress("TimeInGame", 1);
			GameTime = GameTime + 1;
			MinTimer = 0;
		}



		//Спавн Корабля
		if(ShipTime > 0)
		{
			ShipTime = ShipTime - Time.deltaTime;
		} else 
		{
			// The next interval shrinks as LevelDif grows: on Normal it is 60 / 1 = 60 seconds,
			// then 60 / 3 = 20 seconds at level 3. A wave of ShipSpawn ships only spawns while
			// ShipsCount is below ShipMax, but the timer restarts either way.
			ShipTime = ShipRate / LevelDif;
			if(ShipsCount < ShipMax)
			{
				// Rolls 0 to 99. The Hunter share falls by band: 90 in 100 below level 3, 60 for
				// levels 3 to 5, 40 for 6 to 8 and 20 from 9 on. Because Max is exclusive, Hunters
				// use variants 1 to 3 and elites use 1 to 2.
				int SpawnChance = Random.Range(0, 100);

				if(LevelDif < 3)
				{
					if(SpawnChance < 90)
					{
						SpawnEnemy(ShipSpawn, "Hunter", EnemyType, 4);
					} else 
					{
						SpawnEnemy(ShipSpawn, "Elite", EliteType, 3);
					}
					
				}
				
				if(LevelDif < 6 && LevelDif >= 3)
				{
					if(SpawnChance < 60)
					{
						SpawnEnemy(ShipSpawn, "Hunter", EnemyType, 4);
					} else 
					{
						SpawnEnemy(ShipSpawn, "Elite", EliteType, 3);
					}
					
				}
				
				if(LevelDif < 9 && LevelDif >= 6)
				{
					if(SpawnChance < 40)
					{
						SpawnEnemy(ShipSpawn, "Hunter", EnemyType, 4);
					} else 
					{
						SpawnEnemy(ShipSpawn, "Elite", EliteType, 3);
					}		
				}
				
				if(LevelDif >= 9)
				{
					if(SpawnChance < 20)
					{
						SpawnEnemy(ShipSpawn, "Hunter", EnemyType, 4);
					} else 
					{
						SpawnEnemy(ShipSpawn, "Elite", EliteType, 3);
					}
				}
			}
		}
		//Спавн союзников

		if(AllyHero == null)
		{
			// The countdown only runs while AllyHero holds nothing; when it expires it restarts at
			// AllyHeroRate and spawns one hero at the star base.
			if(AllyHeroTimer > 0)
			{
				AllyHeroTimer = AllyHeroTimer - Time.deltaTime;
			} else 
			{				
				AllyHeroTimer = AllyHeroRate;
				SpawnAllyHero(1, "Hero", "A");
			}
		}


		// Bosses need at least 5 minutes of game time and LevelDif 3, while bases need 3 minutes
		// and LevelDif 2. Each timer only counts down while its count is below its cap, and both
		// use the kind chosen for BossType.
		if(GameTime >= 5 && LevelDif >= 3)
		{
			if(BossCount < BossMax)
			{
				if(BossTime > 0)
				{
					BossTime = BossTime - Time.deltaTime;
				} else 
				{
					BossTime = BossRate;
					
					SpawnBoss(1, "Boss", BossType);	
				}
			}			
		}

		if(GameTime >= 3 && LevelDif >= 2)
		{
			if(BaseCount < BaseMax)
			{
				if(BaseTimer > 0)
				{
					BaseTimer = BaseTimer - Time.deltaTime;
				} else 
				{
					BaseTimer = BaseRate;
					
					SpawnBase(1, "Base", BossType);
				}
			}			
		}
	}

	public void CreateShipSpawner()
	{
		// Four spawners become children of Player, so they follow the ship, each offset about 35
		// units toward one diagonal; the default case is never reached.
		for(int i = 0; i<4; i++)
		{
			Transform Spawner = Instantiate(Resources.Load<Transform>("Spawns/EnemySpawn")) as Transform;

			ShipSpawner.Add(Spawner);
			Spawner.name = "EnemySpawn" + i;			
			Spawner.parent = Player;
			switch (i) 
			{
			case 0:
				Spawner.localPosition = new Vector3(35.0f, 35.0f, 0f);
				break;

			case 1:
				Spawner.localPosition = new Vector3(-35.0f, 30.0f, 0f);
				break;

			case 2:
				Spawner.localPosition = new Vector3(35.0f, -35.0f, 0f);
				break;

			case 3:
				Spawner.localPosition = new Vector3(-35.0f, -35.0f, 0f);
				break;

			default:
				break;
			}
		}
	}
	
	public void GameStart()
	{
		// When GameNext is true no ship is created here, and the Find in Start relies on an object
		// named "Player" already being in the scene.
		if(Stats.GameNext == false)
		{
			Player = Instantiate (Resources.Load<Transform>("PlayerShip/"+Stats.OpenItems.ShipOpened[Stats.CurrShip]), Vector3.zero, Quaternion.Euler(new Vector3(0, 0, 270))) as Transform;
			Player.name = "Player";
		}
	}

	public void Dif()
	{
		// A nonzero CDif from GameStats resumes the earlier difficulty level; otherwise the level
		// starts at 1. An unmatched GlobalDif leaves every other field at its serialized value.
		if(Stats.CDif != 0)
		{
			LevelDif = Stats.CDif;
		} else 
		{
			LevelDif = 1;
		}

		switch (GlobalDif) 
		{		
		case "Training":			
			DifRate = 420;				
			ShipRate = 90;
			ShipMax = 2;
			ShipSpawn = 1;
			BossRate = 600;
			BossTime = 600;
			BossMax = 1;
			BaseTimer = 400;
			BaseRate = 400;
			BaseMax = 0;
			AllyHeroTimer = 600;
			AllyHeroRate = 600;
			ShipTime = 90;
			EnemyStats = 0.5f;
			DamageMultiple = 1;
			CaravanSpawnTimer = 1000f;
			CaravanChance = 1f;
			break;	

		case "Easy":			
			DifRate = 360;				
			ShipRate = 75;
			ShipMax = 3;
			ShipSpawn = 1;
			BossTime = 300;
			BossRate = 300;
			BossMax = 1;
			BaseTimer = 250;
			BaseRate = 250;
			BaseMax = 0;
			AllyHeroTimer = 600;
			AllyHeroRate = 600;
			ShipTime = 60;
			EnemyStats = 0.75f;
			DamageMultiple = 1f;
			CaravanSpawnTimer = 360f;
			CaravanChance = 10f;
			break;
			
		case "Normal":			
			DifRate = 300;				
			ShipRate = 60;
			ShipMax = 3;
			ShipSpawn = 2;
			BossTime = 200;
			BossRate = 200;
			BossMax = 1;
			BaseTimer = 175;
			BaseRate = 175;
			BaseMax = 0;
			AllyHeroTimer = 900;
			AllyHeroRate = 900;
			ShipTime = 30;
			EnemyStats = 1;
			DamageMultiple = 1;
			CaravanSpawnTimer = 210f;
			CaravanChance = 20f;
			break;	
			
		case "Hard":			
			DifRate = 180;				
			ShipRate = 30;
			ShipMax = 3;
			ShipSpawn = 2;
			BossTime = 120;
			BossRate = 120;
			BossMax = 1;
			BaseTimer = 125;
			BaseRate = 125;
			BaseMax = 0;
			AllyHeroTimer = 1200;
			AllyHeroRate = 1200;
			ShipTime = 0;
			EnemyStats = 1.5f;
			DamageMultiple = 0.8f;
			CaravanSpawnTimer = 180f;
			CaravanChance = 30f;
			break;
			
		case "Hell":			
			DifRate = 180;				
			ShipRate = 30;
			ShipMax = 4;
			ShipSpawn = 2;
			BossTime = 120;
			BossRate = 120;
			BossMax = 1;
			BaseTimer = 125;
			BaseRate = 125;
			BaseMax = 0;
			AllyHeroTimer = 3200;
			AllyHeroRate = 3200;
			ShipTime = 0;
			EnemyStats = 2;
			DamageMultiple = 0.7f;
			CaravanSpawnTimer = 120f;
			CaravanChance = 50f;
			break;
			
		case "Real":			
			DifRate = 180;				
			ShipRate = 30;
			ShipMax = 4;
			ShipSpawn = 3;
			BossTime = 120;
			BossRate = 120;
			BossMax = 1;
			BaseTimer = 125;
			BaseRate = 125;
			BaseMax = 0;
			AllyHeroTimer = 10000;
			AllyHeroRate = 10000;
			ShipTime = 0;
			EnemyStats = 3;
			DamageMultiple = 10;
			CaravanSpawnTimer = 60f;
			CaravanChance = 20f;
			break;
			
		default:
			break;
		}
	}
	
	public void SpawnAstro(int Count, string Rare)
	{
		for(int a = 0; a<Count; a++)
		{
			// Loads variant 1 to 5 of the given rarity and sends each asteroid to a random entry
			// of AstroSpawner.
			Transform SpawnedAstro = Resources.Load<Transform>("Astro/" + Rare + Random.Range(1, 6));
			AstroSpawner[Random.Range(0, AstroSpawner.Count)].GetComponent<Spawner>().ControlSpawn(SpawnedAstro, "Astro", LevelDif);
			AsteroidsCount = AsteroidsCount + 1;
		}
	}

	public void SpawnTurrets(int Count, string Type, string Rare)
	{
		for(int a = 0; a<Count; a++)
		{
			// The integer Random.Range(1, 2) always yields 1, so variant 1 is loaded here, as in
			// the boss, caravan, ally and base spawns.
			Transform SpawnedShip = Resources.Load<Transform>("Enemy/" + Type + Rare + Random.Range(1, 2));
			Debug.Log (SpawnedShip);
			AstroSpawner[Random.Range(0, AstroSpawner.Count)].GetComponent<Spawner>().ControlSpawn(SpawnedShip, "EnemyShip", LevelDif);		
		}
	}
	
	public void SpawnDecor(int Count, string Rare)
	{
		for(int a = 0; a<Count; a++)
		{
			// Decorations land at integer x and y from -280 to 279 at depth 10, with a random flat
			// scale between 0.01 and 0.025.
			Transform Gal = Instantiate(Resources.Load<Transform>("Decoration/" + Rare + Random.Range(1, 6)), new Vector3(Random.Range(-280, 280), Random.Range(-280, 280), 10), Quaternion.Euler(new Vector3(0,175,Random.Range(-360, 360)))) as Transform;
			Gal.localScale =  new Vector3(Random.Range(0.01f,0.025f),Random.Range(0.01f,0.025f),0.01f);			
		}
	}
	
	public void SpawnEnemy(int Count, string Type, string Rare, int Max)
	{
		for(int a = 0; a<Count; a++)
		{
			Transform SpawnedShip = Resources.Load<Transform>("Enemy/" + Type + Rare + Random.Range(1, Max));
			ShipSpawner[Random.Range(0, ShipSpawner.Count)].GetComponent<Spawner>().ControlSpawn(SpawnedShip, "EnemyShip", LevelDif);
			// ShipsCount counts spawned ships and is the value that the ShipMax cap in Update
			// compares against.
			ShipsCount = ShipsCount + 1;
		}
	}

	public void SpawnBoss(int Count, string Type, string Rare)
	{
		for(int a = 0; a<Count; a++)
		{		
			Transform BossShip = Resources.Load<Transform>("Enemy/" + Type + Rare + Random.Range(1, 2));
			ShipSpawner[Random.Range(0, ShipSpawner.Count)].GetComponent<Spawner>().ControlSpawn(BossShip, "BossShip", LevelDif);
			BossCount = BossCount + 1;
		}
	}
	//Event

	public void SpawnCaravan(int Count, string Type, string Rare, Transform CaravanSpawner, Transform Point)
	{
		// The CaravanSpawner parameter hides the field of the same name; Update passes that field
		// in.
		for(int a = 0; a<Count; a++)
		{		
			Transform CaravanShip = Resources.Load<Transform>("EventEnemy/" + Type + Rare + Random.Range(1, 2));
			CaravanSpawner.GetComponent<Spawner>().ControlSpawn(CaravanShip, "Caravan", LevelDif);

		}
	}

	public void SpawnAllyHero(int Count, string Type, string Rare)
	{
		for(int a = 0; a<Count; a++)
		{		
			Transform AllyShip = Resources.Load<Transform>("Ally/" + Type + Rare + Random.Range(1, 2));
			StarBase.GetComponent<Spawner>().ControlSpawn(AllyShip, "AllyHero", LevelDif);
		}
	}

	public void SpawnBase(int Count, string Type, string Rare)
	{
		for(int a = 0; a<Count; a++)
		{		
			Transform BaseShip = Resources.Load<Transform>("Enemy/" + Type + Rare + Random.Range(1, 2));
			AstroSpawner[Random.Range(0, AstroSpawner.Count)].GetComponent<Spawner>().ControlSpawn(BaseShip, "StarBase", LevelDif);	
			BaseCount = BaseCount + 1;		
		}
	}

	public Transform SpawnShipToAstro(Transform Spawned, string Type)
	{
		// Returns whatever ControlSpawn returns, so callers can keep the placed object.
		return AstroSpawner[Random.Range(0, AstroSpawner.Count)].GetComponent<Spawner>().ControlSpawn(Spawned, Type, LevelDif);		
	}

	public void SpawnContainer(int Count)
	{
		for(int a = 0; a<Count; a++)
		{
			Transform SpawnedContainer = Instantiate(Resources.Load<Transform>("Containers/Cont" + Random.Range(1, 2)), new Vector2(Random.Range(-250f, 250f),Random.Range(-250f, 250f)), Quaternion.Euler(new Vector3(0,0,Random.Range(-360, 360)))) as Transform;			
			// The opening cost scales with the stage: a roll of 100 on stage 2 costs 100 × 3 =
			// 300.
			SpawnedContainer.GetComponent<UseZone>().SubCost = Random.Range(75, 250) * (Stats.CurrStage + 1);
		}
	}

	public string GenerateArtefactName()
	{
		return string.Empty;
	}

	public void GenerateEnemyType()
	{
		// Range(0, 2) yields 0 or 1, so the regular type is A or B, while elites and bosses draw
		// from A to C; the default branches are never taken.
		int GenType = Random.Range(0, 2);
		switch (GenType) 
		{
		case 0:
			EnemyType = "A";
			break;	
		case 1:
			EnemyType = "B";
			break;
		default:
			break;
		}

		GenType = Random.Range(0, 3);
		switch (GenType) 
		{
		case 0:
			EliteType = "A";
			break;	
		case 1:
			EliteType = "B";
			break;
		case 2:
			EliteType = "C";
			break;
		default:
			break;
		}

		GenType = Random.Range(0, 3);
		switch (GenType) 
		{
		case 0:
			BossType = "A";
			break;	
		case 1:
			BossType = "B";
			break;
		case 2:
			BossType = "C";
			break;
		default:
			break;
		}
	}
}
