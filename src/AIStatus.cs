/*
 * Holds the combat stats of an AI-controlled ship or other destructible object and runs its whole
 * life. Start scales enemy stats once, Update counts down the fire and self-destruct timers and
 * reloads an empty magazine, and Fire and Attack spawn bullets. Damage passes each hit through
 * shield and then armor, and emptying the armor calls Death. Death updates the player's kill
 * counters, quests and achievements and the System ship, boss or base counts, spawns pickups and
 * destroys the object. Voice shows random pilot chat lines through the player's InterfaceSystem,
 * using the name and portrait GeneratePilotShip made in Awake.
 */
using UnityEngine;

/// <summary>
/// Damage, Fire and Death are the entry points called from other components, and the drop methods
/// run from Death. Most paths go through the PlayerShip found by the object name Player.
/// </summary>
public class AIStatus : MonoBehaviour
{
	/// <summary>
	/// Category of the object: Death picks from it which System counter to decrement and which
	/// quest and achievement to advance, and GeneratePilotShip picks the portrait and voice set
	/// from it.
	/// </summary>
	public enum AddTyp
	{
		None, Boss, Base, Elite,
	}
	public int Level, Dif;
	public string Type;

	/*Неиграбельный*/
	public bool DestroyCount, NoDrop, Ship;
	public AddTyp AddType;
	/// <summary>
	/// Spawned at the object's position and rotation just before Death destroys it.
	/// </summary>
	public Transform DeathEffect;
	/// <summary>
	/// Bullet is the prefab cloned once per shot in Attack, placed at BulPos.
	/// </summary>
	public Transform Bullet, BulPos;
	/// <summary>
	/// Target is refreshed from AIFly on every shot Fire lets through and sets the bullet effect's
	/// angle. Effect is the muzzle prefab, spawned only while sound is on.
	/// </summary>
	public Transform Target, Effect;
	/// <summary>
	/// When other code sets this, Update counts DestroyTimer down in seconds and then runs the full
	/// Death path, drops included.
	/// </summary>
	[HideInInspector]
	public bool SelfDestroy;
	[HideInInspector]
	public float DestroyTimer;
	/// <summary>
	/// Current values are reset to the maximums in Start only for Enemy-tagged objects when a
	/// GameSystem exists; otherwise the inspector values stand.
	/// </summary>
	public float Shield, ShieldMax, ShieldRestore;
	public float Armor, ArmorMax, ArmorRestore;
	/// <summary>
	/// Defence gives diminishing reduction. The shield passes 750 / (750 + ShieldDefence) of a hit
	/// and the armor passes 500 / (500 + ArmorDefence), so ShieldDefence 750 halves a hit, and a
	/// positive rating never blocks it fully.
	/// </summary>
	public float ShieldDefence, ArmorDefence;
	/// <summary>
	/// FireRate is shots per minute, since Fire waits 60 / FireRate seconds. FireError is the
	/// half-width in degrees of the random spread. BulletCount is compared with an int counter, so
	/// a fraction rounds up: 2.5 fires 3 bullets.
	/// </summary>
	public float MinDamage, MaxDamage, FireRate, FireError, BulletCount;
	public float CritChance, CritDamage;
	/// <summary>
	/// GunAmmo drops by one per volley, not per bullet, and at zero Update calls Reload.
	/// </summary>
	public int GunAmmo, GunAmmoMax;
	/// <summary>
	/// CaseRate is the reload pause in seconds for magazines larger than one; for a one-round gun
	/// Update keeps it equal to FireRate. RegenerationFreeze, BreakChance and the crit fields are
	/// only forwarded to each bullet.
	/// </summary>
	public float CaseRate, RegenerationFreeze, RegenerationTime, BreakChance;
	/// <summary>
	/// Seconds until the next shot. Update lowers it while it is not negative, and Fire shoots only
	/// once it is at or below zero.
	/// </summary>
	[HideInInspector]
	public float FireTime;
	/// <summary>
	/// Tag of the last damage source; Damage and Death give player effects and rewards only when it
	/// is exactly Player.
	/// </summary>
	public string LastDamage;
	/// <summary>
	/// Count ranges use the int Random.Range, which excludes the maximum: min 2 and max 5 give 2 to
	/// 4 pickups.
	/// </summary>
	public int DropCountMin, DropCountMax;
	public int ExpCountMin, ExpCountMax, CreditDropMin, CreditDropMax, PartsCountMin, PartsCountMax;
	/// <summary>
	/// Prefab name prefix under Resources/Parts; Parts completes it with a number from 1 to
	/// MaxParts - 1.
	/// </summary>
	public string PartsType;

	public int MaxParts;
	/// <summary>
	/// Each selects one of five roll tables, 1 to 5, in Drop and ExpDrop; higher tables shift the
	/// odds toward later names.
	/// </summary>
	public int DropRate, ExpRate;
	/// <summary>
	/// When true and InGame, Death spawns one Drop/Art pickup holding an item name from the
	/// player's OpenItems.
	/// </summary>
	public bool ItemDrop;
	/// <summary>
	/// Found by the object name Player, in Awake when a pilot is generated and again in Start.
	/// Voice skips while it is null, but Damage, Death and Attack use it directly, so they need the
	/// player present.
	/// </summary>
	public PlayerShip Player;

	/*Пилот*/
	public string PilotIcon, PilotName;
	/// <summary>
	/// Chosen in Awake: true builds a random name and portrait, false keeps the inspector PilotName
	/// and appends a newline.
	/// </summary>
	public bool GeneratePilot;
	/// <summary>
	/// Voice shows lines only for Ally, Pirat, Boss or Elite; any other value stays silent.
	/// </summary>
	public string VoiceType;

	/*Доп*/
	public bool InGame;
	public float StoryDropRate;

	/// <summary>
	/// Runs before Start, so the name is ready for the Start greeting. Both branches end the name
	/// with a newline because Voice puts the chat line straight after it.
	/// </summary>
	void Awake()
	{
		if (GeneratePilot == true)
		{
			GeneratePilotShip();
		}
		else
		{
			PilotName += "\n";
		}
	}

	void Start()
	{
		// InGame records whether a player exists. The counters, drops and credits in Death run
		// only when it does.
		if (GameObject.Find("Player") != null)
		{
			InGame = true;
			Player = GameObject.Find("Player").GetComponent<PlayerShip>();
		}
		else
		{
			InGame = false;
		}
		// Voice passes when a roll from 0 to 99 is at most the chance, so both 100 and 99 greet
		// every time a player is present.
		if (Ship == true)
		{
			if (AddType != AddTyp.Elite)
			{
				Voice(100, "Start");
			}
			else
			{
				Voice(99, "Start");
			}
		}

		// Scaling happens once, multiplying the maximums already set and then refilling the
		// current values. ArmorMax 200 and EnemyStats 1.5 give ArmorMax and Armor 300. Objects
		// without the Enemy tag keep their inspector values.
		if (GameObject.Find("GameSystem") != null && tag == "Enemy")
		{
			ArmorMax = ArmorMax * GameObject.Find("GameSystem").GetComponent<GameSystem>().EnemyStats;
			Armor = ArmorMax;
			ShieldMax = ShieldMax * GameObject.Find("GameSystem").GetComponent<GameSystem>().EnemyStats;
			Shield = ShieldMax;
			MinDamage = MinDamage * GameObject.Find("GameSystem").GetComponent<GameSystem>().EnemyStats;
			MaxDamage = MaxDamage * GameObject.Find("GameSystem").GetComponent<GameSystem>().EnemyStats;
		}
	}

	void Update()
	{
		// FireTime stops falling once it is negative, so it stays just below zero until Fire or
		// Reload sets it again.
		if (FireTime >= 0)
		{
			FireTime -= Time.deltaTime;
		}
		// A one-round magazine reloads at the fire rate, so Reload's 60 / CaseRate equals the
		// normal shot interval.
		if (GunAmmoMax == 1)
		{
			CaseRate = FireRate;
		}
		// After Attack spends the last round, the next Update reloads, and Reload's delay replaces
		// the one Fire set.
		if (GunAmmo <= 0)
		{
			Reload();
		}
		// Death destroys the object at the end of the frame, so this branch calls it only once.
		if (SelfDestroy == true)
		{
			if (DestroyTimer > 0)
			{
				DestroyTimer -= Time.deltaTime;
			}
			else
			{
				Death();
			}
		}
	}

	/// <summary>
	/// Applies one hit. The raw ADamage first feeds the player's on-hit effects, is then cut by
	/// shield defence and taken from Shield, and any part the shield cannot hold is cut by armor
	/// defence and taken from Armor. Example: 100 damage, ShieldDefence 250 and Shield 30 give 75
	/// after reduction, leaving Shield 0 and 45 over. With ArmorDefence 500 that becomes 22.5 off
	/// Armor.
	/// </summary>
	public void Damage(float ADamage, float RegenPenalty, string DamageTag, bool CritHit)
	{
		// Chances 2 and 1 pass 3% and 2% of hits, since Voice accepts rolls from 0 to 99 at or
		// below the chance.
		Voice(2, "Damage");
		Voice(1, "Attack");
		float damage = ADamage;
		LastDamage = DamageTag;
		// The int Random.Range(-1, 1) returns -1 or 0, so the popup moves at most one unit left or
		// down. It is created even when InGame is false but only gets text when a player exists.
		Transform popup = (Transform)Instantiate(Resources.Load<Transform>("GText"), transform.position + new Vector3(Random.Range(-1, 1), Random.Range(-1, 1), 1), Quaternion.identity);
		GameText popupText = popup.GetComponent<GameText>();

		// The Destruct achievement gets the raw ADamage truncated to int. EnergyVampire also uses
		// raw damage before defence: 2 items and 50 damage add 10 to the player's shield.
		if (LastDamage == "Player")
		{
			Player.Target = transform;
			Player.Stats.Achives.AddProgress("Destruct", (int)ADamage);
			if (Player.FindItem("EnergyVampire") >= 1)
			{
				Player.Shield += damage * Player.FindItem("EnergyVampire") / 10;
			}
		}
		// The shield absorbs the whole reduced hit only when it is strictly greater; if it is
		// equal or lower, it is emptied and the rest carries on to armor.
		if (Shield > damage * (1 - ShieldDefence / (ShieldDefence + 750)))
		{
			damage = damage * (1 - ShieldDefence / (ShieldDefence + 750));
			if (damage > 0)
			{
				if (InGame == true)
				{
					if (CritHit == false)
					{ popupText.CreateText("-" + Mathf.Round(damage), Color.red, 40); }
					else
					{ popupText.CreateText("-" + Mathf.Round(damage) + "!", Color.magenta, 60); }
				}
				Shield -= damage;
			}
			// After a full absorb, the armor step sees zero and leaves Armor unchanged.
			damage = 0;
		}
		else
		{
			// The popup shows the whole reduced value even though the shield takes part of it.
			damage = damage * (1 - ShieldDefence / (ShieldDefence + 750));
			if (damage > 0)
			{
				if (InGame == true)
				{
					if (CritHit == false)
					{ popupText.CreateText("-" + Mathf.Round(damage), Color.red, 40); }
					else
					{ popupText.CreateText("-" + Mathf.Round(damage) + "!", Color.magenta, 60); }
				}
				// Keeps only the part beyond the remaining shield: 75 reduced against Shield 30
				// leaves 45.
				damage -= Shield;
			}
			Shield = 0;
		}

		// Armor gets the same test with its own divisor. When shield and armor both take part, the
		// one popup gets a second CreateText call.
		if (Armor > damage * (1 - ArmorDefence / (ArmorDefence + 500)))
		{
			damage = damage * (1 - ArmorDefence / (ArmorDefence + 500));
			if (damage > 0)
			{
				if (InGame == true)
				{
					if (CritHit == false)
					{ popupText.CreateText("-" + Mathf.Round(damage), Color.red, 40); }
					else
					{ popupText.CreateText("-" + Mathf.Round(damage) + "!", Color.magenta, 60); }
				}
				Armor -= damage;
			}
			damage = 0;
		}
		else
		{
			damage = damage * (1 - ArmorDefence / (ArmorDefence + 500));
			if (damage > 0)
			{
				if (InGame == true)
				{
					if (CritHit == false)
					{ popupText.CreateText("-" + Mathf.Round(damage), Color.red, 40); }
					else
					{ popupText.CreateText("-" + Mathf.Round(damage) + "!", Color.magenta, 60); }
				}
				damage -= Armor;
			}
			// Death runs only while Armor is still positive, so a hit on an object already at zero
			// armor does not call it again. With ArmorDefence 500, a 80 surplus becomes 40 and
			// kills at Armor 40 or less.
			if (Armor > 0)
			{
				Armor = 0;
				Death();
			}
		}

		// Every hit overwrites RegenerationTime with the attacker's penalty instead of adding to
		// it, even one the shield fully absorbs.
		RegenerationTime = RegenPenalty;
	}

	/// <summary>
	/// Pays out kill rewards, updates counters, spawns pickups at the object's position and finally
	/// destroys it. Parts, the death effect and Destroy run even without a player, while every step
	/// that uses Player needs InGame or a Player kill.
	/// </summary>
	public void Death()
	{
		// Chance 30 passes 31 of 100 rolls.
		Voice(30, "Destroy");
		// Rewards need both a Player last hit and the Enemy tag; any other last damage tag gives
		// none.
		if (LastDamage == "Player" && transform.tag == "Enemy")
		{//Если игрок
			if (Ship == true)
			{
				// The int Random.Range excludes its top: energy gains 0 to 4, money 2 to 4 and
				// experience 1 to 9, the last two multiplied by the number of certificates held.
				Player.Energy = Player.Energy + Random.Range(0, 5);
				Player.Kills++;
				if (Player.FindItem("HunterSertificat") >= 1)
				{
					Player.AddMoney(Random.Range(2, 5) * Player.FindItem("HunterSertificat"));
				}
				if (Player.FindItem("StudentSertificat") >= 1)
				{
					Player.AddExp(Random.Range(1, 10) * Player.FindItem("StudentSertificat"));
				}
			}
			else
			{
				Player.AstroKills++;
				Player.Quest.AddQuestProgress("AsteroidDestroy", 1);
				Player.Stats.Achives.AddProgress("DestroyAstro", 1);
			}
		}

		// Counters and kill quests advance on any death of a counted object while a player exists,
		// whoever dealt the last hit.
		if (DestroyCount == true && InGame == true)
		{//Обычный враг
			switch (AddType)
			{
				case AddTyp.None:
					Player.System.ShipsCount--;
					Player.Quest.AddQuestProgress("PiratesDestroy", 1);
					Player.Stats.Achives.AddProgress("DestroyEnemy", 1);
					break;
				case AddTyp.Boss:
					Player.System.BossCount--;
					Player.Stats.Achives.AddProgress("DestroyBoss", 1);
					break;
				case AddTyp.Base:
					Player.System.BaseCount--;
					// Destroying a base also calls AgroDefenders on the AIBase component, which
					// must sit on the same object.
					GetComponent<AIBase>().AgroDefenders();
					Player.Stats.Achives.AddProgress("DestroyBase", 1);
					break;
				case AddTyp.Elite:
					Player.System.ShipsCount--;
					Player.Quest.AddQuestProgress("HunterDestroy", 1);
					Player.Stats.Achives.AddProgress("DestroyElite", 1);
					break;
			}
		}

		if (InGame == true)
		{
			// Compares transforms, so only the exact quest target object counts.
			if (transform == Player.Quest.QuestTarget)
			{
				Player.Quest.AddQuestProgress("DestroyTarget", 1);
				Player.Stats.Achives.AddProgress("DestroyTarget", 1);
			}
			if (NoDrop == false)
			{
				Drop();
				ExpDrop();
			}
			if (Ship == true)
			{
				CreditDrop();
				WeaponAmmo();
				// Rolls from 50 to 99 pass, a 50% chance, and each of the three prefabs then has
				// one chance in three.
				if (Random.Range(0, 100) >= 50)
				{
					Transform pickup = null;
					switch (Random.Range(0, 3))
					{
						case 0:
							pickup = (Transform)Instantiate(Resources.Load<Transform>("Drop/Armor1"), transform.position, transform.rotation);
							break;
						case 1:
							pickup = (Transform)Instantiate(Resources.Load<Transform>("Drop/Shield1"), transform.position, transform.rotation);
							break;
						case 2:
							pickup = (Transform)Instantiate(Resources.Load<Transform>("Drop/Energy1"), transform.position, transform.rotation);
							break;
					}
					// Each pickup gets a random push of up to 100 on each axis and a random Z
					// angle from -360 to 359 so drops scatter.
					pickup.rigidbody2D.AddForce(new Vector2(Random.Range(-100f, 100f), Random.Range(-100f, 100f)));
					pickup.eulerAngles = new Vector3(0, 0, Random.Range(-360, 360));
				}
			}

			if (ItemDrop == true)
			{//Предметы
				string item = Player.Stats.OpenItems.GenerateDropItem();
				// The Art pickup carries the item name in SubItem and spawns with identity
				// rotation, unlike the other drops.
				Transform art = (Transform)Instantiate(Resources.Load<Transform>("Drop/Art"), transform.position, Quaternion.identity);
				art.GetComponent<DropItems>().SubItem = item;
			}
		}
		// Parts runs outside the InGame check, so wreck parts spawn even without a player.
		Parts();
		Instantiate(DeathEffect, transform.position, transform.rotation);

		// Destroy takes effect at the end of the frame, so code after a Death call in the same
		// frame still runs on this object.
		Destroy(gameObject);
	}

	/// <summary>
	/// Makes CreditDropMin to CreditDropMax - 1 rolls, each from 0 to 100 (101 values). Below 20
	/// gives nothing, 20 to 69 gives MoneyCase (50 values), 70 to 98 gives IC (29) and 99 or 100
	/// gives BMC (2).
	/// </summary>
	public void CreditDrop()
	{
		int drop = Random.Range(CreditDropMin, CreditDropMax);
		for (int i = 0; i < drop; i++)
		{
			int roll = Random.Range(0, 101);
			if (roll >= 20 && roll < 70)
			{
				Transform pickup = (Transform)Instantiate(Resources.Load<Transform>("Drop/MoneyCase"), transform.position, transform.rotation);
				pickup.rigidbody2D.AddForce(new Vector2(Random.Range(-100f, 100f), Random.Range(-100f, 100f)));
				pickup.eulerAngles = new Vector3(0, 0, Random.Range(-360, 360));
			}
			if (roll >= 70 && roll < 99)
			{
				Transform pickup = (Transform)Instantiate(Resources.Load<Transform>("Drop/IC"), transform.position, transform.rotation);
				pickup.rigidbody2D.AddForce(new Vector2(Random.Range(-100f, 100f), Random.Range(-100f, 100f)));
				pickup.eulerAngles = new Vector3(0, 0, Random.Range(-360, 360));
			}
			if (roll >= 99)
			{
				Transform pickup = (Transform)Instantiate(Resources.Load<Transform>("Drop/BMC"), transform.position, transform.rotation);
				pickup.rigidbody2D.AddForce(new Vector2(Random.Range(-100f, 100f), Random.Range(-100f, 100f)));
				pickup.eulerAngles = new Vector3(0, 0, Random.Range(-360, 360));
			}
		}
	}

	/// <summary>
	/// Each pickup rolls 0 to 99 against the DropRate table and loads Drop/ plus the type and a
	/// number from 1 to 4. DropRate 3 with roll 50 gives ResB and a path such as Drop/ResB2.
	/// </summary>
	public void Drop()
	{
		int drop = Random.Range(DropCountMin, DropCountMax);
		for (int i = 0; i < drop; i++)
		{
			int roll = Random.Range(0, 100);
			string type = "";
			switch (DropRate)
			{
				// Rate 1: 0 to 80 (81%) gives ResA, and the rest gives ResB.
				case 1:
					if (roll <= 80)
					{
						type = "ResA";
					}
					else
					{
						type = "ResB";
					}
					break;
				// These ifs are separate, not else-if, but their ranges do not overlap: 61% ResA,
				// 34% ResB, 5% ResC.
				case 2:
					if (roll <= 60)
					{
						type = "ResA";
					}if (roll > 60 && roll < 95)
					{
						type = "ResB";
					}if (roll >= 95)
					{
						type = "ResC";
					}
					break;
				// 41% ResA, 34% ResB, 25% ResC.
				case 3:
					if (roll <= 40)
					{
						type = "ResA";
					}if (roll > 40 && roll < 75)
					{
						type = "ResB";
					}if (roll >= 75)
					{
						type = "ResC";
					}
					break;
				// 61% ResB, 34% ResC, 5% ResD.
				case 4:
					if (roll <= 60)
					{
						type = "ResB";
					}if (roll > 60 && roll < 95)
					{
						type = "ResC";
					}if (roll >= 95)
					{
						type = "ResD";
					}
					break;
				// 61% ResC, 19% ResD, 20% ResE.
				case 5:
					if (roll <= 60)
					{
						type = "ResC";
					}if (roll > 60 && roll < 80)
					{
						type = "ResD";
					}if (roll >= 80)
					{
						type = "ResE";
					}
					break;
			}
			// The suffix from 1 to 4 picks one of four variants, so every type used needs prefabs
			// numbered 1 to 4 under Resources/Drop.
			Transform pickup = (Transform)Instantiate(Resources.Load<Transform>("Drop/" + type + Random.Range(1, 5)), transform.position, transform.rotation);
			pickup.rigidbody2D.AddForce(new Vector2(Random.Range(-100f, 100f), Random.Range(-100f, 100f)));
			pickup.eulerAngles = new Vector3(0, 0, Random.Range(-360, 360));
		}
	}

	/// <summary>
	/// Same scheme as Drop but driven by ExpRate, and the prefab name has no variant suffix.
	/// </summary>
	public void ExpDrop()
	{
		int drop = Random.Range(ExpCountMin, ExpCountMax);
		for (int i = 0; i < drop; i++)
		{
			int roll = Random.Range(0, 100);
			string type = "";
			switch (ExpRate)
			{
				// Rate 1 gives 81% Exp1 and 19% Exp2; rates 2 to 4 use Drop's splits with Exp
				// names.
				case 1:
					if (roll <= 80)
					{
						type = "Exp1";
					}
					else
					{
						type = "Exp2";
					}
					break;
				case 2:
					if (roll <= 60)
					{
						type = "Exp1";
					}if (roll > 60 && roll < 95)
					{
						type = "Exp2";
					}if (roll >= 95)
					{
						type = "Exp3";
					}
					break;
				case 3:
					if (roll <= 40)
					{
						type = "Exp1";
					}if (roll > 40 && roll < 75)
					{
						type = "Exp2";
					}if (roll >= 75)
					{
						type = "Exp3";
					}
					break;
				case 4:
					if (roll <= 60)
					{
						type = "Exp2";
					}if (roll > 60 && roll < 95)
					{
						type = "Exp3";
					}if (roll >= 95)
					{
						type = "Exp4";
					}
					break;
				// Rate 5 differs from Drop: 0 to 70 (71%) gives Exp3, 71 to 94 (24%) gives Exp4
				// and 95 to 99 (5%) gives Exp5.
				case 5:
					if (roll <= 70)
					{
						type = "Exp3";
					}if (roll > 70 && roll < 95)
					{
						type = "Exp4";
					}if (roll >= 95)
					{
						type = "Exp5";
					}
					break;
			}
			// Loads a path such as Drop/Exp3 directly.
			Transform pickup = (Transform)Instantiate(Resources.Load<Transform>("Drop/" + type), transform.position, transform.rotation);
			pickup.rigidbody2D.AddForce(new Vector2(Random.Range(-100f, 100f), Random.Range(-100f, 100f)));
			pickup.eulerAngles = new Vector3(0, 0, Random.Range(-360, 360));
		}
	}

	/// <summary>
	/// Variant numbers run from 1 to MaxParts - 1, so MaxParts 4 gives PartsType1 to PartsType3;
	/// the count range also excludes PartsCountMax.
	/// </summary>
	public void Parts()
	{
		int drop = Random.Range(PartsCountMin, PartsCountMax);
		for (int i = 0; i < drop; i++)
		{
			Transform part = (Transform)Instantiate(Resources.Load<Transform>("Parts/" + PartsType + Random.Range(1, MaxParts)), transform.position, transform.rotation);
			part.rigidbody2D.AddForce(new Vector2(Random.Range(-100f, 100f), Random.Range(-100f, 100f)));
			part.eulerAngles = new Vector3(0, 0, Random.Range(-360, 360));
		}
	}

	/// <summary>
	/// Rolls 0 to 99: below 50 gives nothing, 50 to 84 gives Ammo25 (35%), 85 to 96 gives Ammo50
	/// (12%) and 97 to 99 gives Ammo100 (3%).
	/// </summary>
	public void WeaponAmmo()
	{
		int chance = Random.Range(0, 100);
		int ammo = 0;
		if (chance >= 50 && chance <= 85)
		{
			ammo = 25;
		}
		// A roll of 85 passes both this test and the one before; this later assignment wins, so 85
		// gives 50.
		if (chance >= 85 && chance < 97)
		{
			ammo = 50;
		}
		if (chance >= 97)
		{
			ammo = 100;
		}
		if (ammo != 0)
		{
			// The amount is part of the prefab path, so Drop/Ammo25, Drop/Ammo50 and Drop/Ammo100
			// must exist.
			Transform ammoBox = (Transform)Instantiate(Resources.Load<Transform>("Drop/Ammo" + ammo), transform.position, transform.rotation);
			ammoBox.rigidbody2D.AddForce(new Vector2(Random.Range(-100f, 100f), Random.Range(-100f, 100f)));
			ammoBox.eulerAngles = new Vector3(0, 0, Random.Range(-360, 360));
		}
	}

	/// <summary>
	/// Refills the magazine and sets the wait before the next shot. One-round guns wait 60 /
	/// CaseRate seconds (CaseRate 120 gives 0.5); larger magazines wait CaseRate seconds directly
	/// (3 gives 3).
	/// </summary>
	public void Reload()
	{
		GunAmmo = GunAmmoMax;
		if (GunAmmoMax == 1)
		{
			FireTime = 60 / CaseRate;
		}
		else
		{
			FireTime = CaseRate;
		}
	}



	/// <summary>
	/// Does nothing while FireTime is above zero. Otherwise it takes the target from the AIFly
	/// component on this object, fires a volley and sets FireTime to 60 / FireRate, so 30 shots per
	/// minute gives 2 seconds.
	/// </summary>
	public void Fire()
	{
		if (FireTime <= 0)
		{
			// Target must be set before Attack, which reads its position for every bullet.
			Target = GetComponent<AIFly>().Target;
			Attack();
			FireTime = 60 / FireRate;
		}
	}

	/// <summary>
	/// Spawns BulletCount bullets at BulPos, each with its own random spread, passes them this
	/// object's stats and tag, and uses one round of GunAmmo for the whole volley.
	/// </summary>
	public void Attack()
	{
		Voice(1, "Attack");
		for (int i = 0; i < BulletCount; i++)
		{
			Transform shot = (Transform)Instantiate(Bullet, BulPos.position, transform.rotation);
			// The float Random.Range includes both ends, so err lies within plus or minus
			// FireError degrees, and the same err turns both the bullet and its effect.
			float err = Random.Range(-FireError, FireError);
			shot.eulerAngles = new Vector3(0, 0, transform.up.z + err);
			// FlyVector is this object's right axis, the same for every bullet in the volley.
			shot.GetComponent<Bullet>().FlyVector = transform.right;
			// Vector2.Angle is unsigned (0 to 180), so the target being above or below picks the
			// reference axis to cover the full circle. A target straight right gives -90 in both
			// branches, straight up gives 0 and straight down gives -180.
			if (Target.position.y > transform.position.y)
			{
				shot.GetComponent<Bullet>().Effect.rotation = Quaternion.Euler(0, 0, Vector2.Angle(Vector2.right, (Target.position - transform.position).normalized) - 90 + err);
			}
			else
			{
				shot.GetComponent<Bullet>().Effect.rotation = Quaternion.Euler(0, 0, Vector2.Angle(-Vector2.right, (Target.position - transform.position).normalized) - 90 - 180 + err);
			}
			// Passes the shooter's tag along with the damage range and the regeneration freeze,
			// crit and break values.
			shot.GetComponent<Bullet>().BulletCreate(MinDamage, MaxDamage, transform.tag, RegenerationFreeze, CritChance, CritDamage, BreakChance);
		}
		// The muzzle effect spawns only when the player's SoundOff setting is 0, so Player must be
		// present here.
		if (Player.Stats.Settng.SoundOff == 0)
		{
			Instantiate(Effect, BulPos.position, transform.rotation);
		}
		GunAmmo--;
	}

	/// <summary>
	/// Picks the portrait and voice set from tag and AddType, then builds a name from the player's
	/// text tables. Random.Range(1, 3) gives 1 or 2, (1, 4) gives 1 to 3, and (1, 2) always gives
	/// 1.
	/// </summary>
	public void GeneratePilotShip()
	{
		if (tag == "Enemy")
		{
			switch (AddType)
			{
				case AddTyp.None:
					PilotIcon = "Pirat" + Random.Range(1, 3);
					VoiceType = "Pirat";
					break;
				case AddTyp.Boss:
					PilotIcon = "Boss" + Random.Range(1, 3);
					VoiceType = "Boss";
					break;
				// Bases share the boss portraits and voice.
				case AddTyp.Base:
					PilotIcon = "Boss" + Random.Range(1, 3);
					VoiceType = "Boss";
					break;
				case AddTyp.Elite:
					PilotIcon = "Elite" + Random.Range(1, 4);
					VoiceType = "Elite";
					break;
			}
		}
		// Allies have only the None and Elite cases; other tags or types keep the inspector
		// PilotIcon and VoiceType.
		if (tag == "Ally")
		{
			switch (AddType)
			{
				case AddTyp.None:
					PilotIcon = "Ally" + Random.Range(1, 3);
					VoiceType = "Ally";
					break;
				case AddTyp.Elite:
					PilotIcon = "AllyHero" + Random.Range(1, 2);
					VoiceType = "Ally";
					break;
			}
		}
		// Both indexes run from 0 to 10, so PilotName and PilotFam need at least 11 entries each.
		int nameIndex = Random.Range(0, 11);
		int lastNameIndex = Random.Range(0, 11);
		if (GameObject.Find("Player") != null)
		{
			Player = GameObject.Find("Player").GetComponent<PlayerShip>();
			// The name is first name, last name, a number from 100 to 9999 and a colon, ending in
			// a newline for Voice. Without a player the inspector name stays as it is, with no
			// newline added.
			PilotName = Player.Stats.LoadText.PilotName[nameIndex] + " " + Player.Stats.LoadText.PilotFam[lastNameIndex] + "-" + Random.Range(100, 10000) + ": \n";
		}
	}

	/// <summary>
	/// Shows a random chat line for the given moment with a (Chance + 1)% chance, only for ships
	/// while a player exists. Each voice table holds 20 lines in blocks of five (Start 0 to 4,
	/// Damage 5 to 9, Destroy 10 to 14, Attack 15 to 19), and the index is the block start plus
	/// line.
	/// </summary>
	public void Voice(int Chance, string Moment)
	{
		// Logs the voice type on every call, even when nothing is shown.
		Debug.Log(VoiceType);
		// Picks one of five lines, 0 to 4, before the chance test.
		int line = Random.Range(0, 5);
		if (Player != null && Ship == true)
		{
			if (Random.Range(0, 100) <= Chance)
			{
				switch (VoiceType)
				{
					// Allies read AllyVoice. Each message carries the pilot name prefix, the
					// portrait and this object's tag.
					case "Ally":
						switch (Moment)
						{
							case "Start":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[0], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[1], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[2], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[3], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[4], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							case "Damage":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[5], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[6], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[7], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[8], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[9], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							// Destroy block, entries 10 to 14, shown from Death before the object
							// is destroyed.
							case "Destroy":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[10], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[11], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[12], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[13], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[14], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							// Attack block, entries 15 to 19, reached from both Damage and Attack
							// calls.
							case "Attack":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[15], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[16], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[17], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[18], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.AllyVoice[19], 3, PilotIcon, transform.tag);
										break;
								}
								break;
						}
						break;
					// Pirat reads EnemyVoice with the same block layout.
					case "Pirat":
						switch (Moment)
						{
							case "Start":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[0], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[1], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[2], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[3], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[4], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							case "Damage":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[5], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[6], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[7], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[8], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[9], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							case "Destroy":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[10], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[11], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[12], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[13], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[14], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							// Pirat attack lines, entries 15 to 19.
							case "Attack":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[15], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[16], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[17], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[18], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EnemyVoice[19], 3, PilotIcon, transform.tag);
										break;
								}
								break;
						}
						break;
					// The Boss voice, also used by bases, reads BossVoice.
					case "Boss":
						switch (Moment)
						{
							case "Start":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[0], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[1], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[2], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[3], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[4], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							case "Damage":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[5], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[6], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[7], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[8], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[9], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							case "Destroy":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[10], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[11], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[12], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[13], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[14], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							case "Attack":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[15], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[16], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[17], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[18], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.BossVoice[19], 3, PilotIcon, transform.tag);
										break;
								}
								break;
						}
						break;
					// Elite reads EliteEnemyVoice; an unknown moment or voice type matches no case
					// and shows nothing.
					case "Elite":
						switch (Moment)
						{
							case "Start":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[0], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[1], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[2], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[3], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[4], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							case "Damage":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[5], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[6], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[7], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[8], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[9], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							case "Destroy":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[10], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[11], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[12], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[13], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[14], 3, PilotIcon, transform.tag);
										break;
								}
								break;
							// Elite attack lines, entries 15 to 19.
							case "Attack":
								switch (line)
								{
									case 0:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[15], 3, PilotIcon, transform.tag);
										break;
									case 1:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[16], 3, PilotIcon, transform.tag);
										break;
									case 2:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[17], 3, PilotIcon, transform.tag);
										break;
									case 3:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[18], 3, PilotIcon, transform.tag);
										break;
									case 4:
										Player.GetComponent<InterfaceSystem>().ShowGameMessage(PilotName + Player.Stats.LoadText.EliteEnemyVoice[19], 3, PilotIcon, transform.tag);
										break;
								}
								break;
						}
						break;
				}
			}
		} 
	}
}
