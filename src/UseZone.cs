/*
 * Acts as a trigger area that remembers the entering PlayerShip, shows it a tip and sets the
 * ship's UseTarget, then clears both on exit. UseItem only acts while a ship is inside, so it
 * relies on OnTriggerEnter2D having run first. A "SaleArtefact" zone picks its drop item and
 * writes its price label once in Start.
 */
using UnityEngine;

public class UseZone : MonoBehaviour
{
	public GameObject ItemUse;
	public string Name;
	public PlayerShip pShip;

	public string SubName;
	public int SubCost;

	GameStats Stats;
	public Transform SubTrans;
	// Use this for initialization
	void Start ()
	{
		if (Name == "SaleArtefact")
		{
			Stats = GameObject.Find("GameStats").GetComponent<GameStats>();
			SubName = Stats.OpenItems.GenerateDropItem();
			SubTrans.GetComponent<TextMesh>().text = SubCost + " $";
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "Player")
		{
			pShip = col.GetComponent<PlayerShip>();
			switch (Name)
			{
				case "EscapeLevel":
				{
					// Before 120 seconds of game time the ship is stored but no UseTarget is set,
					// though UseItem can still start the escape.
					if (pShip.System.GameTimer > 120f)
					{
						pShip.GetComponent<InterfaceSystem>().ShowScreenMessage(pShip.Stats.LoadText.GameTips[0],5f);
						pShip.UseTarget = ItemUse.transform;
					}

					break;
				}
				case "SaleArtefact":
				{
				
					pShip.GetComponent<InterfaceSystem>().ShowScreenMessage(pShip.Stats.LoadText.GameTips[1] + SubCost + "$",5f);
					pShip.UseTarget = ItemUse.transform;
					break;
				}
			}
		
		}
	}
	
	void OnTriggerExit2D(Collider2D col)
	{
		if (col.tag == "Player")
		{
			// Relies on pShip having been set by an earlier Player entry into this zone.
			pShip.UseTarget = null;
			pShip = null;
		}
	}
	
	public void UseItem()
	{
		if (pShip != null)
		{
			switch (Name)
			{
				case "EscapeLevel":
				{
					pShip.EscapeStart();
					break;
				}
				case "SaleArtefact":
				{
					// On a purchase the money is deducted, an "Drop/Art" item carrying SubName is
					// spawned here, and the zone is destroyed, so each zone sells only once.
					if (pShip.Money >= SubCost)
					{
						pShip.Stats.Achives.AddProgress("BuyGameItem", 1);
						pShip.Money -= SubCost;
						Transform Item = (Transform)Instantiate(Resources.Load<Transform>("Drop/Art"),transform.position, Quaternion.identity);
						Item.GetComponent<DropItems>().SubItem = SubName;
						Destroy(gameObject);
					
					}
					else
					{
						pShip.GetComponent<InterfaceSystem>().ShowScreenMessage(pShip.Stats.LoadText.GameTips[4],5f);
					}
					
					
					break;
				}
			}
		}
				
	}
}
