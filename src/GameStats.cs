/*
 * Keeps the player's persistent profile and records across scene loads, and turns each finished
 * mission into score, experience and money. GameSystem reads the chosen difficulty and
 * carried-over stage state from it when a level starts. At level end, GetLevelEndStats computes
 * score and rewards, raises the records, saves everything through PlayerPrefs and loads the menu
 * scene. Saving and loading run in pairs: RecordsSave and RecordsLoad handle the record fields and
 * then call SaveGame or LoadGame for the profile and the sibling components. Update watches for an
 * unsaved profile and for experience past the level threshold.
 */
using UnityEngine;

public class GameStats : MonoBehaviour
{
	public int ImperialMoney;
	public int BlackMarketMoney;

	public int PlayerLevel;
	public int PlayerExp;
	public int PlayerMaxExp;

	public int PremiumLevel;
	public int PremiumExp;
	public int PremiumMaxExp;
	
	public int ExpRate,MoneyRate;
	public int GameExpRate,GameMoneyRate;
	
	public int KillAll,AstroKills;
	
	public int MoneyMax,ScoreMax,FragsMax,AstroMax,ItemsMax,MaxTime,LevelMax,StageMax;
	
	public int Money,Score,Frags,Astro,Items,Time,Level;
	public int AddLastLevelExp,AddLastLevelMoney;

	public bool MissionComplite;

	public int Stage;

	public int IC,BMC;
	public bool Game;
	public int Dif;
	public GameSystem System;
	public bool GameEnd;

	public OpenedItems OpenItems;
	public GameShop Shop;
	public Achivements Achives;
	public Story Journal;
	public Soomla.Store.Example.BlackStore Store;
	public Settings Settng;
	
	public int CurrShip;
	public string CurrShipName;
	public bool GameNext;
	public int CurrStage;
	public int CMin;
	public float CSec;
	public int CDif;
	public Text LoadText;

	void Awake () 
	{		
		// Keeping this object alive across scene loads is what lets GameSystem find it by name
		// inside a level, and lets GetLevelEndStats load the menu without losing the stats.
		DontDestroyOnLoad(gameObject);
	}

	void Start () 
	{
		// The sibling components must be fetched before RecordsLoad, because LoadGame calls into
		// Shop, Achives, Journal and OpenItems.
		Store = GetComponent<Soomla.Store.Example.BlackStore>();
		OpenItems = GetComponent<OpenedItems>();
		Shop = GetComponent<GameShop>();
		Achives = GetComponent<Achivements>();
		LoadText = GetComponent<Text>();
		Journal = GetComponent<Story>();
		Settng = GetComponent<Settings>();		
		RecordsLoad();
	}

	void Update () 
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a zero threshold after loading means
		// no profile has been saved yet, and the defaults are set once; after that the threshold
		// is at least 200.
		if(PlayerMaxExp == 0)
		{
			FirstGameStart();
		}

		// Mirrors the store's black market balance every frame instead of keeping a separate
		// count.
		BlackMarketMoney = Store.GetBlackCredits();
		
		// After a mission has ended and no game is running, the menu camera's interface is
		// switched to the last-mission screen on every frame where that camera exists.
		if(GameEnd == true && Game == false && GameObject.Find("Main Camera") != null)
		{
			if(GameObject.Find("Main Camera").GetComponent<MenuInterface>() != null)
			{
				GameObject.Find("Main Camera").GetComponent<MenuInterface>().GameMenu = MenuInterface.Menu.LastMission;
			}	
		}
		
		// Levels up at most once per frame, so a large gain is worked off over several frames;
		// AddPlayerExp performs the first step immediately.
		if(PlayerExp > PlayerMaxExp)
		{
			PlayerLevelUp();			
		}
	}

	/// <summary>
	/// Called once per finished mission. ICB and BCB carry over as extra imperial and black market
	/// money, unless the player died or played Training, in which case both become 0.
	/// </summary>
	public void GetLevelEndStats (int gLevel, int gTime, int gFrags, int gAstro, int gItems, int gMoney, string GameDif,bool Death, int ICB, int BCB)
	{
		float LifeRate = 1;

		IC = ICB;
		BMC = BCB;

		KillAll += gFrags;
		AstroKills += gAstro;
		// Level is stored one higher than gLevel, so gLevel 2 scores as level 3.
		Level = gLevel + 1;
		Time = gTime;
		Frags = gFrags;
		Items = gItems;
		Money = gMoney;
		Astro = gAstro;
		Stage = CurrStage;
		// Death destroys the current ship, falls back to ship slot 0, drops the carried-over money
		// and scales the score by 0.4.
		if(Death == true)
		{
			LifeRate = 0.4f;
			MissionComplite = false;
			Shop.DestroyShip(CurrShipName);
			CurrShip = 0;
			IC = 0;
			BMC = 0;
		} 
		else 
		{
			MissionComplite = true;
		}

		// Example on Easy with Level 3, Time 10, Frags 5, Items 2, Money 100, Astro 4, Stage 1:
		// 375 + 120 + 200 + 20 + 200 + 60 + 500 = 1475. Normal multiplies this by 1.6 to get 2360,
		// and a death gives 590 on Easy. A GameDif outside these cases keeps the Score from the
		// previous mission.
		switch (GameDif) 
		{
		case "Training":

			Score = 0;
			
			AddLastLevelExp = 0;
			AddLastLevelMoney = 0;
			IC = 0;
			BMC = 0;
			break;	

		case "Easy":
			Score = (int)((Level * 125 + Time * 12 + Frags * 40 + Items * 10 + Money * 2 + Astro * 15 + Stage * 500) * LifeRate);		
			break;

		case "Normal":
			Score = (int)((Level * 125 + Time * 12 + Frags * 40 + Items * 10 + Money * 2 + Astro * 15 + Stage * 500) * LifeRate * 1.6f);					
			break;
			
		case "Hard":
			Score = (int)((Level * 125 + Time * 12 + Frags * 40 + Items * 10 + Money * 2 + Astro * 15 + Stage * 500) * LifeRate * 2.2f);					
			break;

		case "Hell":
			Score = (int)((Level * 125 + Time * 12 + Frags * 40 + Items * 10 + Money * 2 + Astro * 15 + Stage * 500) * LifeRate * 2.8f);					
			break;
			
		case "Real":
			Score = (int)((Level * 125 + Time * 12 + Frags * 40 + Items * 10 + Money * 2 + Astro * 15 + Stage * 500) * LifeRate * 3f);					
			break;	

		default:
			break;
		}
		
		float ShipExpRate = 1;
		float ShipMoneyRate = 1;
		
		// Ships not listed keep both multipliers at 1.
		switch (CurrShipName) 
		{
		case "OsaMk1":
			ShipExpRate = 1f;
			ShipMoneyRate = 1f;	
			break;

		case "ShadowMk1":
			ShipExpRate = 1.05f;
			ShipMoneyRate = 1f;		
			break;

		case "ShadowMk2":
			ShipExpRate = 1.1f;
			ShipMoneyRate = 1f;		
			break;	

		case "RinoMk1":
			ShipExpRate = 1f;
			ShipMoneyRate = 1.05f;		
			break;
			

		case "RinoMk2":
			ShipExpRate = 1f;
			ShipMoneyRate = 1.1f;			
			break;		
		default:
			break;
		}
		// Score goes through integer division before the float factors are applied, and LifeRate
		// is applied a second time here. With Score 1475 and all rates at 1, experience is 1475 /
		// 25 = 59 and money is 1475 / 35 = 42 plus IC.
		AddLastLevelExp = (int)((Score / 25) * ExpRate * LifeRate * ShipExpRate);
		AddLastLevelMoney = (int)((Score / 35) * MoneyRate * LifeRate * ShipMoneyRate) + IC;
		Store.GiveBlackCredits(BMC);


		Game = false;

		Debug.Log(AddLastLevelExp);
		Debug.Log("WTF");
		// Rewards are applied before MaxRecods and RecordsSave, so the saved profile already
		// contains them.
		AddPlayerExp(AddLastLevelExp);
		AddImperialMoney(AddLastLevelMoney);

		MaxRecods();
		RecordsSave ();
		GameNext = false;
		GameEnd = true;

		Destroy(GameObject.Find("Player"));
		// Clears the carried-over stage, difficulty and clock before loading the menu;
		// GameSystem.Start reads these back into its timers.
		CurrStage = 0;
		CDif = 0;
		CMin = 0;
		CSec = 0;
		Application.LoadLevel ("GameMenu");
	}
	
	

	public void LoadLevel()
	{
		// Only acts while Game is true. It maps Dif 1 to 6 onto the difficulty names that
		// GameSystem.Dif and the score switch in GetLevelEndStats compare against; any other value
		// leaves GlobalDif unchanged.
		if(Game)
		{
			System = GameObject.Find("GameSystem").GetComponent<GameSystem>();
			
			switch (Dif) 
			{
			case 1:
				System.GlobalDif = "Training";
				break;

			case 2:
				System.GlobalDif = "Easy";
				break;
			
			case 3:
				System.GlobalDif = "Normal";
				break;

			case 4:
				System.GlobalDif = "Hard";
				break;

			case 5:
				System.GlobalDif = "Hell";
				break;

			case 6:
				System.GlobalDif = "Real";
				break;
				
			default:
				break;
			}	
		}
	}

	public void MaxRecods()
	{
		// Each record only ever rises, and a tie keeps the old value.
		if(Level > LevelMax)
		{
			LevelMax = Level;
		}

		if(Time > MaxTime)
		{
			MaxTime = Time;
		}
		
		if(Frags > FragsMax)
		{
			FragsMax = Frags;
		}
		
		if(Astro > AstroMax)
		{
			AstroMax = Astro;
		}
		
		if(Items > ItemsMax)
		{
			ItemsMax = Items;
		}
		
		if(Money > MoneyMax)
		{
			MoneyMax = Money;
		}
		
		if(Score > ScoreMax)
		{
			ScoreMax = Score;
		}

		if(Stage > StageMax)
		{
			StageMax = Stage;
		}
	}

	public void RecordsSave()
	{
		// Records are written first, then SaveGame writes the profile; RecordsLoad reads the same
		// keys and calls LoadGame in the same pairing.
		PlayerPrefs.SetInt ("KlA",KillAll);
		PlayerPrefs.SetInt ("AKlA",AstroKills);
		
		
		PlayerPrefs.SetInt ("Llm", LevelMax);		
		PlayerPrefs.SetInt ("Gt", MaxTime);
		
		PlayerPrefs.SetInt ("Frg", FragsMax);
		PlayerPrefs.SetInt ("Ast", AstroMax);
		PlayerPrefs.SetInt ("ItM", ItemsMax);
		PlayerPrefs.SetInt ("GmRm", MoneyMax);
		PlayerPrefs.SetInt ("ScRs",ScoreMax);
		
		PlayerPrefs.SetInt ("StGs", StageMax);
		SaveGame();
	}
	
	public void RecordsLoad()
	{
		KillAll = PlayerPrefs.GetInt ("KlA");
		AstroKills = PlayerPrefs.GetInt ("AKlA");
		
		LevelMax = PlayerPrefs.GetInt ("Llm");
		MaxTime = PlayerPrefs.GetInt ("Gt");
		
		AstroMax = PlayerPrefs.GetInt ("Ast");
		FragsMax = PlayerPrefs.GetInt ("Frg");
		ItemsMax = PlayerPrefs.GetInt ("ItM");
		MoneyMax = PlayerPrefs.GetInt ("GmRm");
		ScoreMax = PlayerPrefs.GetInt ("ScRs");
		
		StageMax = PlayerPrefs.GetInt ("StGs");
		LoadGame();
	}

	public void SaveGame()
	{
		Shop.SaveShop();
		Achives.SaveAchiv();
		Journal.SaveOpened();

		PlayerPrefs.SetInt ("ImS", ImperialMoney);
		PlayerPrefs.SetInt ("PeS", PlayerExp);
		PlayerPrefs.SetInt ("PMeS", PlayerMaxExp);
		PlayerPrefs.SetInt ("PLS", PlayerLevel);
		
		PlayerPrefs.SetInt ("PreS", PremiumExp);
		PlayerPrefs.SetInt ("PrMeS", PremiumMaxExp);
		PlayerPrefs.SetInt ("PrLS", PremiumLevel);
		
		PlayerPrefs.SetInt ("eR", ExpRate);
		PlayerPrefs.SetInt ("mR", MoneyRate);
		
		PlayerPrefs.SetInt ("GeR", GameExpRate);
		PlayerPrefs.SetInt ("GmR", GameMoneyRate);
		
		PlayerPrefs.SetInt ("IlMx",OpenItems.ItemLoadMax);
		
		// After writing, it runs the same refresh calls as LoadGame, so the shop, achievements and
		// level-gated items reflect the values just saved.
		OpenItems.ShopLoad();
		Achives.StartGameAchives();
		Shop.PlayerLevelOpened();
	}
	
	public void LoadGame()
	{
		Shop.LoadShop();
		Achives.LoadAchiv();
		Journal.LoadOpened();

		ImperialMoney = PlayerPrefs.GetInt ("ImS");
		PlayerExp = PlayerPrefs.GetInt ("PeS");
		PlayerMaxExp = PlayerPrefs.GetInt ("PMeS");
		PlayerLevel = PlayerPrefs.GetInt ("PLS");
		
		PremiumExp = PlayerPrefs.GetInt ("PreS");
		PremiumMaxExp = PlayerPrefs.GetInt ("PrMeS");
		PremiumLevel = PlayerPrefs.GetInt ("PrLS");
		
		ExpRate = PlayerPrefs.GetInt ("eR");
		MoneyRate = PlayerPrefs.GetInt ("mR");
		
		GameExpRate = PlayerPrefs.GetInt ("GeR");
		GameMoneyRate = PlayerPrefs.GetInt ("GmR");
		
		OpenItems.ItemLoadMax = PlayerPrefs.GetInt("IlMx");
		
		OpenItems.ShopLoad();
		Achives.StartGameAchives();
		Shop.PlayerLevelOpened();
	}

	public void PlayerLevelUp()
	{
		// Leftover experience carries over: 450 at a threshold of 200 becomes 250 toward the next
		// threshold.
		PlayerExp = PlayerExp - PlayerMaxExp;
		// Each threshold is 1.85 times the previous one, truncated: 200 becomes 370, then 684.
		PlayerMaxExp = (int)(PlayerMaxExp * 1.85f);
		PlayerLevel = PlayerLevel + 1;
	}
	
	public void AddPlayerExp(int AddExp)
	{
		PlayerExp = PlayerExp + AddExp;
		
		// The comparison is strictly greater, so experience exactly equal to the threshold does
		// not level up.
		if(PlayerExp > PlayerMaxExp)
		{
			PlayerLevelUp();
		}
	}	
	
	public void AddImperialMoney(int AddMoney)
	{
		ImperialMoney = ImperialMoney + AddMoney;
	}

	public void FirstGameStart()
	{
		PlayerLevel = 1;
		PlayerMaxExp = 200;
		PremiumLevel = 0;
		PremiumMaxExp = 50;
		ExpRate = 1;
		MoneyRate = 1;
		GameExpRate = 1;
		GameMoneyRate = 1;
		OpenItems.ItemLoadMax = 1;

		// The language setting becomes 0 for a Ukrainian, Russian or Belarusian system language
		// and 1 for any other, and it is saved immediately.
		if(Application.systemLanguage == SystemLanguage.Ukrainian || Application.systemLanguage == SystemLanguage.Russian || Application.systemLanguage == SystemLanguage.Belarusian)
		{
			Settng.Lang = 0;
		} else 
		{
			Settng.Lang = 1;
		}
		Settng.SaveSett();
	}
	
}
