/*
 * Pickup that rewards the player ship when it touches the drop, with the reward chosen by Name.
 * Start swaps in an icon from Resources for SubItem when one exists. On contact a floating GText
 * prefab is spawned, and the switch applies the reward to PlayerShip or its stats and fills in the
 * text. The drop is destroyed only when ADestroy was set, so full cargo or an unknown Name leaves
 * it in place.
 */
using UnityEngine;

public class DropItems : MonoBehaviour {
	
	public string Name;
	public string Type;
	public string SubItem;
	
	// Use this for initialization
	void Start () {
		// Resources.Load returns null for a missing path, and in that case the prefab's existing
		// sprite stays.
		if(Resources.Load<Sprite>("Icons/" + SubItem) != null) {
			GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("Icons/" + SubItem);
		}
	}
	// Update is called once per frame
	void Update () {
	}
	
	void OnTriggerEnter2D (Collider2D Col) {
		if(Col.tag == "Player") {
			PlayerShip PS = Col.GetComponent<PlayerShip>();
			bool ADestroy = false;
			
			// The int overload of Random.Range excludes its maximum, so the x and y offsets are
			// each -1 or 0, and z is pushed back by 1.
			Transform PText = Instantiate(Resources.Load<Transform>("GText"), transform.position + new Vector3(Random.Range(-1, 1), Random.Range(-1, 1), 1), Quaternion.identity) as Transform;
			GameText GText = PText.GetComponent<GameText>();
			switch (Name)
			{
				case "Mine1":
					// Ore needs free cargo for the whole amount. With FCargoMax 20 and Cargo 18,
					// Mine2's 3 does not fit, so a tip shows for 5 seconds and the drop stays.
					if(PS.FCargoMax - PS.Cargo >= 1) {
						PS.Cargo += 1;
						GText.CreateText("+" + 1 + "", Color.yellow, 40);
						ADestroy = true;
					} else {
						PS.GetComponent<InterfaceSystem>().ShowScreenMessage(PS.Stats.LoadText.GameTips[2], 5.0f);
					}
				  	break;
				case "Mine2":
					if(PS.FCargoMax - PS.Cargo >= 3) {
						PS.Cargo += 3;
						GText.CreateText("+" + 3 + "", Color.yellow, 40);
						ADestroy = true;
					} else {
						PS.GetComponent<InterfaceSystem>().ShowScreenMessage(PS.Stats.LoadText.GameTips[2], 5.0f);
					}
				  	break;
				case "Mine3":
					if(PS.FCargoMax - PS.Cargo >= 7) {
						PS.Cargo += 7;
						GText.CreateText("+" + 7 + "", Color.yellow, 40);
						ADestroy = true;
					} else {
						PS.GetComponent<InterfaceSystem>().ShowScreenMessage(PS.Stats.LoadText.GameTips[2], 5.0f);
					}
				  	break;
				case "Mine4":
					if(PS.FCargoMax - PS.Cargo >= 15) {
						PS.Cargo += 15;
						GText.CreateText("+" + 15 + "", Color.yellow, 40);
						ADestroy = true;
					} else {
						PS.GetComponent<InterfaceSystem>().ShowScreenMessage(PS.Stats.LoadText.GameTips[2], 5.0f);
					}
				  	break;
				case "Mine5":
					if(PS.FCargoMax - PS.Cargo >= 30) {
						PS.Cargo += 30;
						GText.CreateText("+" + 30 + "", Color.yellow, 40);
						ADestroy = true;
					} else {
						PS.GetComponent<InterfaceSystem>().ShowScreenMessage(PS.Stats.LoadText.GameTips[2], 5.0f);
					}
				  	break;
				case "Exp1":
					// Experience scales with ExpRate and the stage number plus one; Exp3 at
					// CurrStage 2 with ExpRate 1 gives 25 × 1 × 3 = 75.
					PS.Exp += 5.0f * PS.ExpRate * (PS.Stats.CurrStage+1);
					GText.CreateText("+" + 5.0f * PS.ExpRate * (PS.Stats.CurrStage+1) + " exp", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "Exp2":
					PS.Exp += 10.0f * PS.ExpRate * (PS.Stats.CurrStage+1);
					GText.CreateText("+" + 10.0f * PS.ExpRate * (PS.Stats.CurrStage+1) + " exp", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "Exp3":
					PS.Exp += 25.0f * PS.ExpRate * (PS.Stats.CurrStage+1);
					GText.CreateText("+" + 25.0f * PS.ExpRate * (PS.Stats.CurrStage+1) + " exp", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "Exp4":
					PS.Exp += 50.0f * PS.ExpRate * (PS.Stats.CurrStage+1);
					GText.CreateText("+" + 50.0f * PS.ExpRate * (PS.Stats.CurrStage+1) + " exp", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "Exp5":
					PS.Exp += 100.0f * PS.ExpRate * (PS.Stats.CurrStage+1);
					GText.CreateText("+" + 100.0f * PS.ExpRate * (PS.Stats.CurrStage+1) + " exp", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "Armor1":
					// Restores 30% of the maximum; the text shows the truncated value, and no
					// clamp to the maximum happens here.
					PS.Armor += PS.FArmorMax * 0.3f;
					GText.CreateText("+" + (int)(PS.FArmorMax * 0.3f) + " armor", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "Shield1":
					PS.Shield += PS.FShieldMax * 0.3f;
					GText.CreateText("+" + (int)(PS.FShieldMax * 0.3f) + " shield", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "Energy1":
					// Gives 1 to 14 fuel, because the upper bound is exclusive.
					int AEn = Random.Range(1, 15);
					PS.Energy += AEn;
					GText.CreateText("+" + AEn + " fuel", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "Artefact":
					PS.AddNewItem(SubItem);
					GText.CreateText(GameObject.Find("GameStats").GetComponent<GameStats>().Shop.FindFullItemName(SubItem), Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "InfoData":
					PS.Stats.Journal.InfoData += 1;
					GText.CreateText("Данные журнала", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "IC":
					// 5 to 24 credits times the stage plus one, so 10 to 48 at CurrStage 1.
					int ACred = Random.Range(5, 25) * (PS.Stats.CurrStage + 1);
					PS.ICBank += ACred;
					GText.CreateText("+ " + ACred + " имперские кредиты", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "BMC":
					int ALC = 1;
					// Before stage 4 this gives 1 or 2, and from then on 2 to 5; the starting
					// value of 1 is always overwritten.
					if (PS.Stats.CurrStage < 4) {
						ALC = Random.Range(1, 3);
					} else {
						ALC = Random.Range(2, 6);
					}
					PS.BCBank += ALC;
					GText.CreateText("+ " + ALC + " пиратские кредиты", Color.cyan, 40);
					ADestroy = true;
				  	break;
				case "MoneyCase":
					// 15 to 39 times the stage plus one, added through AddMoney.
					int AMone = Random.Range(15, 40) * (PS.Stats.CurrStage + 1);
					PS.AddMoney(AMone);
					ADestroy = true;
				  	break;
				case "WeaponContainer25":
					// Adds 10% of FAmmoStoreMax, truncated, but at least 1. With FAmmoStoreMax 8
					// the 0.8 truncates to 0, so 1 is given; the other containers use 30% and 50%.
					if((int)(PS.FAmmoStoreMax*0.1f) >= 1) {
						PS.SecondAmmoCount += (int)(PS.FAmmoStoreMax*0.1f);
						GText.CreateText("+" + (int)(PS.FAmmoStoreMax*0.1f) + " ammo", Color.green, 40);
					} else {
						PS.SecondAmmoCount += 1;
						GText.CreateText("+" + 1 + " ammo", Color.green, 40);
					}
					ADestroy = true;
				  	break;
				case "WeaponContainer50":
					if((int)(PS.FAmmoStoreMax*0.3f) >= 1) {
						PS.SecondAmmoCount += (int)(PS.FAmmoStoreMax*0.3f);
						GText.CreateText("+" + (int)(PS.FAmmoStoreMax*0.3f) + " ammo", Color.green, 40);
					} else {
						PS.SecondAmmoCount += 1;
						GText.CreateText("+" + 1 + " ammo", Color.green, 40);
					}
					ADestroy = true;
				  	break;
				case "WeaponContainer100":
					if((int)(PS.FAmmoStoreMax*0.5f) >= 1) {
						PS.SecondAmmoCount += (int)(PS.FAmmoStoreMax*0.5f);
						GText.CreateText("+" + (int)(PS.FAmmoStoreMax*0.5f) + " ammo", Color.green, 40);
					} else {
						PS.SecondAmmoCount += 1;
						GText.CreateText("+" + 1 + " ammo", Color.green, 40);
					}
					ADestroy = true;
				  	break;
			}
			
			if (ADestroy == true) {
				Destroy(this.gameObject);
			}
		}
	}
}
