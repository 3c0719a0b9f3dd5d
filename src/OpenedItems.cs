/*
 * Keeps lists of unlocked shop items and ships, rebuilt from the GameShop status arrays by
 * ShopLoad, and picks random drops from the unlocked items. ReturnItems gives StartedItems back to
 * the shop and then empties the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class OpenedItems : MonoBehaviour {

	public int ItemsCount;
	public List<string> ItemsOpened = new List<string>();
	public List<string> ShipOpened = new List<string>();
	public GameShop Shop;
	public int ItemLoadMax;
	public List<string> StartedItems=new List<string>();


	void Awake()
	{
		Shop = GetComponent<GameShop> ();
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Grows by one per player level; for example, level 3 gives 5.
		ItemLoadMax = 2 + 1 * Shop.Stats.PlayerLevel;

	}

	public void ShopLoad()
	{

		ItemsOpened.Clear ();
		ShipOpened.Clear ();

		for (int i = 0; i < Shop.SellingItemsName.Count; i++) {
			if (Shop.SellItemStatus [i] >= 3) {
				ItemsOpened.Add (Shop.SellingItemsName [i]);
			}
		}

		for (int i = 0; i < Shop.SellingShipName.Count; i++) {
			// A status 3 ship counts only while at least one is owned, and a status 4 ship counts
			// regardless.
			if (Shop.SellShipStatus [i] == 3 && Shop.ShipCount [i] >= 1) {
				ShipOpened.Add (Shop.SellingShipName [i]);
			}
			if (Shop.SellShipStatus [i] == 4) {
				ShipOpened.Add (Shop.SellingShipName [i]);
			}
	
		}

	}


	public void AddNewItem(string ItemName)
	{
		bool IsNew = true;

		for (int i = 0; i < ItemsOpened.Count; i++) {
			if (ItemName == ItemsOpened[i])
				{
				IsNew = false;
					break;
				}
		}

		if (IsNew == true) {
			ItemsOpened.Add (ItemName);
		}

	}

	public string GenerateDropItem()
	{
		// If the list is empty, Range(0, 0) returns 0 and the indexing throws.
		return ItemsOpened [Random.Range(0, ItemsOpened.Count)];
	}

	public void ClearItems ()
	{
		StartedItems.Clear ();
	}

	public void ReturnItems ()
	{
		for (int i = 0; i < StartedItems.Count; i++) {

			Shop.AddItem (StartedItems [i]);
				}
		StartedItems.Clear ();
	}
	

}
