/*
 * Keeps a shop catalogue of upgrades ("Art") and ships as two sets of parallel lists that share an
 * index, and handles unlocking, buying, equipping, upgrading and saving them. Unlock methods call
 * AddNewItem, which appends a new entry or refreshes the prices and text of an existing one by
 * name, so the unlocks can run any number of times. BuyItem runs the unlocks again after each
 * purchase, so unlocks that depend on status appear straight away. SaveShop and LoadShop copy the
 * lists to and from PlayerPrefs under keys that carry the index. Money, achievements, settings and
 * text come from the GameStats component on the same GameObject.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameShop : MonoBehaviour {

	//Global stats
	public GameStats Stats;
	public OpenedItems ItemsOpen;

	/// <summary>
	/// Matches SellingItemsName.Count only right after SaveShop or LoadShop; between those calls it
	/// can lag behind the list.
	/// </summary>
	public int SellItemCount = 0;
	/// <summary>
	/// Each list from here to BlackMarketCount is indexed in step with SellingItemsName, so entry i
	/// of each describes the item named SellingItemsName[i]. Only AddNewItem appends to them and it
	/// appends to all of them at once, which keeps the lengths equal as SaveShop and the
	/// index-based methods need.
	/// </summary>
	public List<string> SellingItemsName = new List<string>();
	public List<int> SellItemStatus = new List<int>();
	public List<int> ImperialItemCost = new List<int>();
	public List<int> SubImperialItemCost = new List<int>();
	public List<int> BlackMarketItemCost = new List<int>();
	public List<string> ItemType = new List<string>();
	public List<string> InfoName = new List<string>();
	public List<string> FullInfo = new List<string>();
	public List<int> ItemCount = new List<int>();
	public List<int> BlackMarketCount = new List<int>();
	/// <summary>
	/// Rebuilt by AddSellItems to hold the names of items with at least one owned unit.
	/// </summary>
	public List<string> SellItems = new List<string>();

	public int SellShipCount = 0;
	/// <summary>
	/// Each list from here to ShipUpgrade is indexed in step with SellingShipName in the same way.
	/// </summary>
	public List<string> SellingShipName = new List<string>();
	public List<int> SellShipStatus = new List<int>();
	public List<int> ImperialShipCost = new List<int>();
	public List<int> SubImperialShipCost = new List<int>();
	public List<int> BlackMarketShipCost = new List<int>();
	public List<string> ShipType = new List<string>();
	public List<string> ShipName = new List<string>();
	public List<string> ShipFullInfo = new List<string>();
	public List<int> ShipCount = new List<int>();
	/// <summary>
	/// Upgrade level per ship. New ships start at 1 and UpgradeShipLevel adds 1, and this value is
	/// squared in UpgradeShipCost.
	/// </summary>
	public List<float> ShipUpgrade = new List<float>();

	void Awake()
	{
		Stats = GetComponent<GameStats>();
		ItemsOpen = GetComponent<OpenedItems>();
	}
	
	// Use this for initialization
	void Start () {
		Stats = GetComponent<GameStats>();
		ItemsOpen = GetComponent<OpenedItems>();
		// Needs Stats and its Achives, Settng and LoadText to be set, because this call
		// dereferences them.
		PlayerAchivmentsOpened();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Writes two count keys, then one key per field per index (for example "SeINaM0" and
	/// "SeINaM1"). The counts are refreshed from the lists first, so keys left over from an
	/// earlier, longer save are ignored on load. Each parallel list must be at least as long as its
	/// name list, or the indexing throws.
	/// </summary>
	public void SaveShop()
	{
		SellItemCount = SellingItemsName.Count;
		SellShipCount = SellingShipName.Count;
		
		PlayerPrefs.SetInt("SiC", SellItemCount);
		PlayerPrefs.SetInt("SsC", SellShipCount);

		for(int i = 0; i < SellingItemsName.Count; i++)
		{
			PlayerPrefs.SetString("SeINaM" + i, SellingItemsName[i]);
			PlayerPrefs.SetInt("SelSt" + i, SellItemStatus[i]);
			PlayerPrefs.SetInt("IcI" + i, ImperialItemCost[i]);
			PlayerPrefs.SetInt("sIcI" + i, SubImperialItemCost[i]);
			PlayerPrefs.SetInt("BlCs" + i, BlackMarketItemCost[i]);
			PlayerPrefs.SetString("ItYp" + i, ItemType[i]);
			PlayerPrefs.SetString("InNa" + i, InfoName[i]);
			PlayerPrefs.SetString("FIn" + i, FullInfo[i]);
			PlayerPrefs.SetInt("ItCo" + i, ItemCount[i]);
			PlayerPrefs.SetInt("BmTCo" + i, BlackMarketCount[i]);
		}

		for(int i = 0; i < SellingShipName.Count; i++)
		{
			PlayerPrefs.SetString("SeSNaM" + i, SellingShipName[i]);
			PlayerPrefs.SetInt("SelSSt" + i, SellShipStatus[i]);
			PlayerPrefs.SetInt("IcS" + i, ImperialShipCost[i]);
			PlayerPrefs.SetInt("sIcS" + i, SubImperialShipCost[i]);
			PlayerPrefs.SetInt("BlSCs" + i, BlackMarketShipCost[i]);
			PlayerPrefs.SetString("StYp" + i, ShipType[i]);
			PlayerPrefs.SetString("ShNa" + i, ShipName[i]);
			PlayerPrefs.SetString("SFi" + i, ShipFullInfo[i]);
			PlayerPrefs.SetFloat("SHpUG" + i, ShipUpgrade[i]);
			PlayerPrefs.SetInt("ShCt" + i, ShipCount[i]);
		}

		Debug.Log("Save " + SellItemCount + " items complite");
		AddSellItems();
	}

	/// <summary>
	/// Rebuilds the lists by replaying AddNewItem for each saved entry, then restores the counts
	/// and upgrade levels that AddNewItem does not take. Counts are written at index i, so the i-th
	/// saved entry must end up at index i. That holds when the lists are empty, or already hold the
	/// same names in the saved order, because AddNewItem updates matches in place and appends the
	/// rest.
	/// </summary>
	public void LoadShop()
	{
		SellItemCount = PlayerPrefs.GetInt("SiC");

		for(int i = 0; i < SellItemCount; i++)
		{
			// The saved item type string ("Art") sends the call to the item branch of AddNewItem.
			AddNewItem(PlayerPrefs.GetString("SeINaM" + i),PlayerPrefs.GetInt("SelSt" + i),
			           PlayerPrefs.GetInt("IcI" + i),PlayerPrefs.GetInt("sIcI" + i),
			           PlayerPrefs.GetInt("BlCs" + i),PlayerPrefs.GetString("ItYp" + i),
			           PlayerPrefs.GetString("InNa" + i),PlayerPrefs.GetString("FIn" + i));

			ItemCount[i] = PlayerPrefs.GetInt("ItCo" + i);
			BlackMarketCount[i] = PlayerPrefs.GetInt("BmTCo" + i);
		}

		SellShipCount = PlayerPrefs.GetInt("SsC");

		for(int i = 0; i < SellShipCount; i++)
		{
			// Ships go through the same method, and the saved type "Ship" picks the ship branch.
			AddNewItem(PlayerPrefs.GetString("SeSNaM" + i),PlayerPrefs.GetInt("SelSSt" + i),
			           PlayerPrefs.GetInt("IcS" + i),PlayerPrefs.GetInt("sIcS" + i),
			           PlayerPrefs.GetInt("BlSCs" + i),PlayerPrefs.GetString("StYp" + i),
			           PlayerPrefs.GetString("ShNa" + i),PlayerPrefs.GetString("SFi" + i));
			
			ShipCount[i] = PlayerPrefs.GetInt("ShCt" + i);
			ShipUpgrade[i] = PlayerPrefs.GetFloat("SHpUG" + i);
		}
		
		Debug.Log("Load " + SellItemCount + " items complite");
		AddSellItems();
	}

	/// <summary>
	/// On a name match in the list chosen by Type, only the display text and the three prices are
	/// refreshed; the sell status, counts and ship upgrade level are kept, so repeated unlock calls
	/// never reset purchases. Otherwise one entry is appended to every parallel list, with counts
	/// of 0 and upgrade level 1. Any Type other than "Art" or "Ship" does nothing.
	/// </summary>
	public void AddNewItem(string ItemName, int SellStat, int ImperCost, int sImperCost, int BlackCost, string Type, string Info, string FInfo)
	{
		bool NeedAdd = true;

		switch(Type)
		{
		case "Art":
			
			for(int i = 0; i < SellingItemsName.Count; i++)
			{
				if(SellingItemsName[i] == ItemName)
				{
					NeedAdd = false;
					InfoName[i] = Info;
					FullInfo[i] = FInfo;
					ImperialItemCost[i] = ImperCost;
					SubImperialItemCost[i] = sImperCost;
					BlackMarketItemCost[i] = BlackCost;
					break;
				}
			}
			
			if(NeedAdd)
			{
				SellingItemsName.Add(ItemName);
				SellItemStatus.Add(SellStat);
				ImperialItemCost.Add(ImperCost);
				SubImperialItemCost.Add(sImperCost);
				BlackMarketItemCost.Add(BlackCost);
				ItemType.Add(Type);
				InfoName.Add(Info);
				FullInfo.Add(FInfo);
				ItemCount.Add(0);
				BlackMarketCount.Add(0);
			}
			break;
			
		case "Ship":
			
			for(int i = 0; i < SellingShipName.Count; i++)
			{
				Debug.Log(SellingShipName[i] + " = " + ItemName);
				if(SellingShipName[i] == ItemName)
				{
					NeedAdd = false;
					ShipName[i] = Info;
					ShipFullInfo[i] = FInfo;
					// An existing ship below level 1 is raised to 1, the same starting level that
					// new ships get.
					if(ShipUpgrade[i] < 1)
						ShipUpgrade[i] = 1;
					ImperialShipCost[i] = ImperCost;
					Debug.Log(SellingShipName[i] + " NEW PRICE " + ImperCost);
					Debug.Log(SellingShipName[i] + " PRICE " + ImperialShipCost[i]);
					SubImperialShipCost[i] = sImperCost;
					BlackMarketShipCost[i] = BlackCost;
					break;
				}
			}
			
			if(NeedAdd)
			{
				SellingShipName.Add(ItemName);
				SellShipStatus.Add(SellStat);
				ImperialShipCost.Add(ImperCost);
				SubImperialShipCost.Add(sImperCost);
				BlackMarketShipCost.Add(BlackCost);
				ShipType.Add(Type);
				ShipName.Add(Info);
				ShipFullInfo.Add(FInfo);
				ShipCount.Add(0);
				ShipUpgrade.Add(1);
			}
			break;
		}
	}

	/// <summary>
	/// The level blocks add up, so at level 3 the entries for levels 0, 2 and 3 are all added or
	/// refreshed. Each call takes two consecutive ShopItemText entries: the first is stored as the
	/// display name and the second as the full info. After the level unlocks it runs the
	/// status-based and achievement-based unlocks.
	/// </summary>
	public void PlayerLevelOpened()
	{
		if(Stats.PlayerLevel >= 0)
		{
			//Ship Open
			AddNewItem("OsaMk1",4,1000,200,5,"Ship", 
			           Stats.LoadText.ShopItemText[0], 
			           Stats.LoadText.ShopItemText[1]);
			
			//Artef Open	  
			AddNewItem("AddCargo",1,250,50,1,"Art", 
			           Stats.LoadText.ShopItemText[2], 
			           Stats.LoadText.ShopItemText[3]);
			AddNewItem("AddShield",3,250,50,1,"Art", 
			           Stats.LoadText.ShopItemText[4], 
			           Stats.LoadText.ShopItemText[5]);   
			AddNewItem("AddArmor",3,250,50,1,"Art", 
			           Stats.LoadText.ShopItemText[6], 
			           Stats.LoadText.ShopItemText[7]); 
			AddNewItem("ShieldRegen",3,250,50,1,"Art", 
			           Stats.LoadText.ShopItemText[8], 
			           Stats.LoadText.ShopItemText[9]);  
			AddNewItem("ArmorRegen",3,250,50,1,"Art", 
			           Stats.LoadText.ShopItemText[10], 
			           Stats.LoadText.ShopItemText[11]);  
			AddNewItem("Damage",1,250,50,1,"Art", 
			           Stats.LoadText.ShopItemText[12], 
			           Stats.LoadText.ShopItemText[13]); 
		}
		
		if(Stats.PlayerLevel >= 2)
		{
			//Ship Open
			AddNewItem("ShadowMk1",1,2500,500,17,"Ship", 
			           Stats.LoadText.ShopItemText[14], 
			           Stats.LoadText.ShopItemText[15]);
			
			//Artef Open
			AddNewItem("TurretMk1",1,500,100,2,"Art", 
			           Stats.LoadText.ShopItemText[16], 
			           Stats.LoadText.ShopItemText[17]);	        			
			AddNewItem("ShieldDefRegen",1,500,100,2,"Art", 
			           Stats.LoadText.ShopItemText[18], 
			           Stats.LoadText.ShopItemText[19]);   
			AddNewItem("ArmorDefRegen",1,500,100,2,"Art", 
			           Stats.LoadText.ShopItemText[20], 
			           Stats.LoadText.ShopItemText[21]);			
		}
		
		if(Stats.PlayerLevel >= 3)
		{
			AddNewItem("ShieldStay",1,750,150,3,"Art", 
			           Stats.LoadText.ShopItemText[22], 
			           Stats.LoadText.ShopItemText[23]);   
			AddNewItem("ArmorStay",1,750,150,3,"Art", 
			           Stats.LoadText.ShopItemText[24], 
			           Stats.LoadText.ShopItemText[25]);				
			
			//Ship Open
			AddNewItem("RinoMk1",1,3500,1500,35,"Ship", 
			           Stats.LoadText.ShopItemText[26], 
			           Stats.LoadText.ShopItemText[27]);
			
			AddNewItem("HunterSertificat",1,1000,200,4,"Art", 
			           Stats.LoadText.ShopItemText[28], 
			           Stats.LoadText.ShopItemText[29]);				
			AddNewItem("StudentSertificat",1,1000,200,4,"Art", 
			           Stats.LoadText.ShopItemText[30], 
			           Stats.LoadText.ShopItemText[31]);
		}
		
		if(Stats.PlayerLevel >= 4)
		{
			//Artef Open
			AddNewItem("EnergyVampire",1,1000,200,5,"Art", 
			           Stats.LoadText.ShopItemText[32], 
			           Stats.LoadText.ShopItemText[33]);				
		}

		PlayerSellOpened();
		PlayerAchivmentsOpened();
	}

	/// <summary>
	/// Unlocks a Mk2 ship once its Mk1 has status 3 or higher, which BuyItem sets on a purchase. A
	/// Mk1 that is not in the list reads as status 0 and unlocks nothing.
	/// </summary>
	public void PlayerSellOpened()
	{
		if(FindItemStatus("ShadowMk1","Ship") >= 3)
		{
			//Ship Open
			AddNewItem("ShadowMk2",1,4500,900,22,"Ship", 
			           Stats.LoadText.ShopItemText[34], 
			           Stats.LoadText.ShopItemText[35]);	
		}
		
		if(FindItemStatus("RinoMk1","Ship") >= 3)
		{
			//Ship Open
			AddNewItem("RinoMk2",1,6500,1300,30,"Ship", 
			           Stats.LoadText.ShopItemText[36], 
			           Stats.LoadText.ShopItemText[37]);
		}
	}

	/// <summary>
	/// Adds ships whose gate is an achievement status of exactly 1, or the Ads setting being
	/// exactly 1.
	/// </summary>
	public void PlayerAchivmentsOpened()
	{
		if(Stats.Achives.FindStatusAchive("Death1") == 1 )
		{
			AddNewItem("SparrowMk1",4,1500,400,7,"Ship", 
			           Stats.LoadText.ShopItemText[38], 
			           Stats.LoadText.ShopItemText[39]);
		}
		
		if(Stats.Settng.Ads == 1 )
		{
			AddNewItem("PredatorMk1",4,15000,3000,75,"Ship", 
			           Stats.LoadText.ShopItemText[40], 
			           Stats.LoadText.ShopItemText[41]);
		}
	}

	/// <summary>
	/// Returns the status of the named entry, or 0 when the name is absent or iType is neither
	/// "Art" nor "Ship".
	/// </summary>
	public int FindItemStatus(string ItemName, string iType)
	{
		int Stat = 0;
		switch(iType)
		{
		case "Art":
			for(int i = 0; i < SellingItemsName.Count; i++)
			{
				if(ItemName == SellingItemsName[i])
				{
					Stat = SellItemStatus[i];
					break;
				}
			}
			break;
		case "Ship":
			for(int i = 0; i < SellingShipName.Count; i++)
			{
				if(ItemName == SellingShipName[i])
				{
					Stat = SellShipStatus[i];
					break;
				}
			}
			break;
		}
		return Stat;
	}

	/// <summary>
	/// Returns the owned count, or 0 when the name is absent or the type is unknown.
	/// </summary>
	public int FindItemCount(string IName, string iType)
	{
		int Count = 0;
		
		switch(iType)
		{
		case "Art":
			for(int i = 0; i < SellingItemsName.Count; i++)
			{
				if(IName == SellingItemsName[i])
				{
					Count = ItemCount[i];
					break;
				}
			}
			break;
		case "Ship":
			for(int i = 0; i < SellingShipName.Count; i++)
			{
				if(IName == SellingShipName[i])
				{
					Count = ShipCount[i];
					break;
				}
			}
			break;
		}
		return Count;
	}

	/// <summary>
	/// For "Art" this reads BlackMarketCount, while for "Ship" it reads ShipCount, the same value
	/// FindItemCount returns.
	/// </summary>
	public int FindBlackItemCount(string IName, string iType)
	{
		int Count = 0;
		
		switch(iType)
		{
		case "Art":
			for(int i = 0; i < SellingItemsName.Count; i++)
			{
				if(IName == SellingItemsName[i])
				{
					Count = BlackMarketCount[i];
					break;
				}
			}
			break;
		case "Ship":
			for(int i = 0; i < SellingShipName.Count; i++)
			{
				if(IName == SellingShipName[i])
				{
					Count = ShipCount[i];
					break;
				}
			}
			break;
		}
		return Count;
	}

	/// <summary>
	/// Decrements the count only when the ship's status is exactly 3. Ships with any other status,
	/// and names not in the list, are left unchanged.
	/// </summary>
	public void DestroyShip(string ShipName)
	{
		for(int i = 0; i < SellingShipName.Count; i++)
		{
			if(ShipName == SellingShipName[i])
			{
				if(SellShipStatus[i] == 3)
					ShipCount[i]--;
				break;
			}
		}
	}

	/// <summary>
	/// Moves one unit into Stats.OpenItems.StartedItems when there is room and one is owned. For
	/// example, with ItemLoadMax 3 and two started items, one more fits. If either check fails
	/// nothing moves, but SellItems is still refreshed.
	/// </summary>
	public void EquipItem(string IName)
	{
		for(int i = 0; i < SellingItemsName.Count; i++)
		{
			if(Stats.OpenItems.ItemLoadMax > Stats.OpenItems.StartedItems.Count && IName == SellingItemsName[i] && ItemCount[i] >= 1)
			{
				Stats.OpenItems.StartedItems.Add(SellingItemsName[i]);
				ItemCount[i]--;
				break;
			}
		}
		AddSellItems();
	}

	/// <summary>
	/// Adds one unit to the named item; an unknown name changes nothing, though SellItems is still
	/// rebuilt.
	/// </summary>
	public void AddItem(string IName)
	{
		for(int i = 0; i < SellingItemsName.Count; i++)
		{
			if(IName == SellingItemsName[i])
			{
				ItemCount[i]++;
				break;
			}
		}
		AddSellItems();
	}

	/// <summary>
	/// Returns the display text passed as Info to AddNewItem, or an empty string when the ship is
	/// absent.
	/// </summary>
	public string FindFullShipName(string SName)
	{
		string Infos = string.Empty;
		for(int i = 0; i < SellingShipName.Count; i++)
		{
			if(SName == SellingShipName[i])
			{
				Infos = ShipName[i];
				break;
			}
		}

		return Infos;
	}

	/// <summary>
	/// Returns the ship's index in the parallel lists. An absent name also gives 0, the same value
	/// as the first ship.
	/// </summary>
	public int FindShipNum(string SName)
	{
		int ShipNum = 0;
		for(int i = 0; i < SellingShipName.Count; i++)
		{
			if(SName == SellingShipName[i])
			{
				ShipNum = i;
				break;
			}
		}
		
		return ShipNum;
	}

	/// <summary>
	/// Returns the item's display text, or an empty string when the name is absent.
	/// </summary>
	public string FindFullItemName(string IName)
	{
		string Infos = string.Empty;
		for(int i = 0; i < SellingItemsName.Count; i++)
		{
			if(IName == SellingItemsName[i])
			{
				Infos = InfoName[i];
				break;
			}
		}
		return Infos;
	}

	public void AddSellItems()
	{
		SellItems.Clear();

		for(int i = 0; i < SellingItemsName.Count; i++)
		{
			if(ItemCount[i] >= 1)
				SellItems.Add(SellingItemsName[i]);
		}
	}

	/// <summary>
	/// ItemNum indexes the parallel lists of bType. Sellt chooses the currency (1 uses
	/// ImperialMoney, 2 uses BlackMarketMoney), and SellType chooses among three variants. The
	/// balance is checked against that money field in every branch, but payment is subtracted
	/// directly in some branches and through Stats.Store.TakeBlackCredits in others. Any
	/// combination not listed changes nothing, but the unlocks and SellItems still run at the end.
	/// </summary>
	public void BuyItem(int ItemNum, int Sellt , string bType, int SellType)
	{
		switch(bType)
		{
		case "Art":
			
			switch(SellType)
			{
			// Imperial pays ImperialItemCost, adds 3 units, sets status 3 and reports "Shop".
			// Black market adds 10 units and sets status 3 without reporting progress.
			case 1:
				switch(Sellt)
				{
				case 1:
					
					if(Stats.ImperialMoney >= ImperialItemCost[ItemNum])
					{
						Stats.ImperialMoney -= ImperialItemCost[ItemNum];
						ItemCount[ItemNum] += 3;
						
						SellItemStatus[ItemNum] = 3;
						
						Stats.Achives.AddProgress("Shop",1);
						
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					
					break;
				case 2:
					if(Stats.BlackMarketMoney >= BlackMarketItemCost[ItemNum])
					{
						ItemCount[ItemNum] += 10;
						Stats.BlackMarketMoney -= BlackMarketItemCost[ItemNum];
						SellItemStatus[ItemNum] = 3;
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					break;
				}
				break;
			// Imperial sets status 3 without adding units; black market adds 10 units and sets
			// status 3.
			case 2:
				switch(Sellt)
				{
				case 1:
					
					if(Stats.ImperialMoney >= ImperialItemCost[ItemNum])
					{
						Stats.ImperialMoney -= ImperialItemCost[ItemNum];
						SellItemStatus[ItemNum] = 3;
						
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					break;
				case 2:
					if(Stats.BlackMarketMoney >= BlackMarketItemCost[ItemNum])
					{
						ItemCount[ItemNum] += 10;
						Stats.BlackMarketMoney -= BlackMarketItemCost[ItemNum];
						SellItemStatus[ItemNum] = 3;
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					break;
				}
				break;
			// Imperial pays SubImperialItemCost for one unit; black market pays through the store
			// for 5 units. Neither changes the status.
			case 3:  
				switch(Sellt)
				{
				case 1:
					if(Stats.ImperialMoney >= SubImperialItemCost[ItemNum])
					{
						Stats.ImperialMoney -= SubImperialItemCost[ItemNum];
						ItemCount[ItemNum] ++;
						
						Stats.Achives.AddProgress("Shop",1);
						
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					
					break;
				case 2:
					if(Stats.BlackMarketMoney >= BlackMarketItemCost[ItemNum])
					{
						Stats.Store.TakeBlackCredits(BlackMarketItemCost[ItemNum]);
						ItemCount[ItemNum] += 5;
						Stats.Achives.AddProgress("ShopBlack",1);
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					break;
				}
				break;
			}
			
			break;
			
		case "Ship":
			
			switch(SellType)
			{
			// Imperial adds 2 ships and sets status 3; black market sets status 3 without adding
			// ships.
			case 1:
				switch(Sellt)
				{
				case 1:
					
					if(Stats.ImperialMoney >= ImperialShipCost[ItemNum])
					{
						Stats.ImperialMoney -= ImperialShipCost[ItemNum];	
						ShipCount[ItemNum] += 2;
						Stats.Achives.AddProgress("ShopShip",1);
						
						SellShipStatus[ItemNum] = 3;
						
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					
					break;
				case 2:
					if(Stats.BlackMarketMoney >= BlackMarketShipCost[ItemNum])
					{

						Stats.BlackMarketMoney -= BlackMarketShipCost[ItemNum];
						SellShipStatus[ItemNum] = 3;
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					break;
				}
				break;
			// Imperial sets status 3 only; black market sets status 4 and reports "ShopBlackShip".
			case 2:
				switch(Sellt)
				{
				case 1:
					
					if(Stats.ImperialMoney >= ImperialShipCost[ItemNum])
					{
						Stats.ImperialMoney -= ImperialShipCost[ItemNum];
						SellShipStatus[ItemNum] = 3;
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					break;
				case 2:
					if(Stats.BlackMarketMoney >= BlackMarketShipCost[ItemNum])
					{
						Stats.Store.TakeBlackCredits(BlackMarketShipCost[ItemNum]);
						Stats.Achives.AddProgress("ShopBlackShip",1);
						
						SellShipStatus[ItemNum] = 4;
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					break;
				}
				break;
			// Imperial pays SubImperialShipCost for one ship and keeps the status; black market
			// sets status 4 and adds one ship.
			case 3:  
				switch(Sellt)
				{
				case 1:
					
					if(Stats.ImperialMoney >= SubImperialShipCost[ItemNum])
					{
						Stats.ImperialMoney -= SubImperialShipCost[ItemNum];	
						ShipCount[ItemNum] ++;
						Stats.Achives.AddProgress("ShopShip",1);
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					
					break;
				case 2:
					if(Stats.BlackMarketMoney >= BlackMarketShipCost[ItemNum])
					{
						Stats.Store.TakeBlackCredits(BlackMarketShipCost[ItemNum]);
						SellShipStatus[ItemNum] = 4;
						
						Stats.Achives.AddProgress("ShopBlackShip",1);
						ShipCount[ItemNum] ++;
						
						Debug.Log("Buy");
					}
					else
						Debug.Log("No money");
					break;
				}
				break;
			}
			
			break;
		}
		
		// Running the unlocks again means a purchase that sets a Mk1 ship to status 3 opens its
		// Mk2 at once.
		PlayerLevelOpened();
		AddSellItems();
	}

	/// <summary>
	/// Returns 0 when the name is absent, which makes UpgradeShipCost return 0 for that ship.
	/// </summary>
	public float GetShipUpgrade(string ShipName)
	{
		float Level = 0;
		
		for(int i = 0; i < SellingShipName.Count; i++)
		{
			if(ShipName == SellingShipName[i])
			{
				Level = ShipUpgrade[i];
				break;
			}
		}
		
		return Level;	
	}

	/// <summary>
	/// The price grows with the square of the current level: imperial is cost × level² / 2 and
	/// black market is cost × level² / 2.5, truncated to int. For example, OsaMk1 (1000 imperial, 5
	/// black) costs 500 or 2 at level 1, and 2000 or 8 at level 2. A CostType other than 1 or 2
	/// returns 1.
	/// </summary>
	public int UpgradeShipCost(int ShipNum, int CostType)
	{
		int Cost = 1;
		
		switch(CostType)
		{
		case 1:
			Cost = (int)( ImperialShipCost[ShipNum] * (GetShipUpgrade(SellingShipName[ShipNum]) * GetShipUpgrade(SellingShipName[ShipNum]) / 2f));
			break;
		case 2:
			Cost = (int)( BlackMarketShipCost[ShipNum] * (GetShipUpgrade(SellingShipName[ShipNum]) * GetShipUpgrade(SellingShipName[ShipNum]) / 2.5f));
			break;
		}
		
		return Cost;
	}

	/// <summary>
	/// When the balance covers UpgradeShipCost for the current level, it charges that cost and
	/// raises the level by 1. For example, a level-2 ship with cost 1000 takes 2000 imperial and
	/// moves to level 3. The cost is worked out before the increment in both the check and the
	/// charge, so both see the same price. Otherwise nothing changes.
	/// </summary>
	public void UpgradeShipLevel(int ShipNum, int CostType)
	{
		switch(CostType)
		{
		case 1:
			if(Stats.ImperialMoney >= UpgradeShipCost(ShipNum, 1))
			{
				Stats.ImperialMoney -= UpgradeShipCost(ShipNum, 1);
				ShipUpgrade[ShipNum] ++;
			}			
			break;
		case 2:
			if(Stats.BlackMarketMoney >= UpgradeShipCost(ShipNum, 2))
			{
				Stats.Store.TakeBlackCredits(UpgradeShipCost(ShipNum, 2));
				ShipUpgrade[ShipNum] ++;
			}
			break;
		}
	}
}
