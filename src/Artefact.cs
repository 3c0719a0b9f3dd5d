/*
 * Applies an artefact's effect to the player's ship according to its Type and Name. For AddStats
 * it raises the ship's A-prefixed bonus fields by a share of a base stat or by a flat amount, each
 * scaled by Count. For Turrets it sets up the AITurret on SubObject to fight for the ship. A Type
 * or Name not listed changes nothing.
 */
using UnityEngine;

public class Artefact : MonoBehaviour {
	
	public string Name;
	public string Type;
	public int Count;
	public float Coldown;
	public float UseTime;
	
	public PlayerShip ShipStats;
	public Transform SubObject;
	
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Adds rather than sets, so every call stacks another bonus; ShieldMax 200 with Count 2 adds
	/// 40 to AShieldMax.
	/// </summary>
	public void UpgradeShipStats() {
		switch(Type) {
		case "AddStats":
			switch(Name) {
			case "AddShield":
				ShipStats.AShieldMax += ShipStats.ShieldMax * 0.1f * Count;
				break;
			case "AddArmor":
				ShipStats.AArmorMax += ShipStats.ArmorMax * 0.1f * Count;
				break;
			case "AddCargo":
				// The product is truncated: CargoMax 25 with Count 1 gives 2.5, stored as 2.
				ShipStats.ACargoMax += (int)(ShipStats.CargoMax * 0.1f * Count);
				break;
			case "ShieldRegen":
				ShipStats.AShieldRes += 1.0f * Count;
				break;
			case "ShieldDefRegen":
				ShipStats.AShieldRestoreSafe += 4.0f * Count;
				break;
			case "ShieldStay":
				ShipStats.AShieldRestoreStay += 8.0f * Count;
				break;
			case "ArmorRegen":
				ShipStats.AArmorRes += 1.0f * Count;
				break;
			case "ArmorDefRegen":
				ShipStats.AArmorRestoreSafe += 4.0f * Count;
				break;
			case "ArmorStay":
				ShipStats.AArmorRestoreStay += 8.0f * Count;
				break;
			case "Damage":
				ShipStats.AMinDamage += ShipStats.MinDamage * 0.1f * Count;
				ShipStats.AMaxDamage += ShipStats.MaxDamage * 0.1f * Count;
				break;
			}
			break;
		case "Turrets":
			switch(Name) {
			case "TurretMk1":
				SubObject.GetComponent<AITurret>().Master = ShipStats.transform;
				SubObject.GetComponent<AITurret>().MasterType = "Player";
				SubObject.GetComponent<AITurret>().MinDamage = ShipStats.MinDamage * 0.3f * Count;
				SubObject.GetComponent<AITurret>().MaxDamage = ShipStats.MaxDamage * 0.3f * Count;
				break;
			}
			break;
		}
	}
	
}
