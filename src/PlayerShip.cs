/*
 * Controls the player's ship in a Unity scene. It reads keyboard and button input, fires primary
 * and secondary weapons, runs skills, and each frame ticks cooldowns, regeneration, teleporting
 * back to the star base, quest generation and the level-escape countdown. Stats are layered:
 * ShipBaseStats writes base values for the named ship, LevelStats writes L-prefixed level bonuses,
 * AddArtefactStats rebuilds A-prefixed item bonuses, and PlayerStats sums all three into
 * F-prefixed values that combat and regeneration read. Damage is taken through the shield and then
 * the armour, and Death runs when the armour is gone. Sales, experience and money are passed to
 * the GameStats achievements and to GameQuests.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Expects InterfaceSystem, GameQuests, a Rigidbody2D and a PolygonCollider2D on the same
/// GameObject, and scene objects named GameStats, GameSystem and StarBase that GameObject.Find can
/// locate.
/// </summary>
public class PlayerShip : MonoBehaviour {
	/// <summary>
	/// Selects the case in ShipBaseStats and LevelStats and is the key for the shop upgrade lookup;
	/// a name matching no case leaves the inspector values in place.
	/// </summary>
	public string		GameShip;
	public string		GameType;
	public List <GameObject> Artefacts;
	/// <summary>
	/// Incremented once for every item added, duplicates included.
	/// </summary>
	public int			ArtMax;	
	/// <summary>
	/// Base value; the movement methods read this directly, not FSpeed.
	/// </summary>
	public float		Speed;
	public float		RotationSpeed;
	public int			Cargo;
	public int			CargoMax;
	public float		Shield;
	public float		ShieldMax;
	/// <summary>
	/// Added per regeneration tick as a hundredth of its F total; the Safe and Stay variants add
	/// more only while those flags are true.
	/// </summary>
	public float		ShieldRestore;
	public float		ShieldRestoreSafe;
	public float		ShieldRestoreStay;
	public float		Armor;
	public float		ArmorMax;
	public float		ArmorRestore;
	public float		ArmorRestoreSafe;
	public float		ArmorRestoreStay;
	public float		ShieldDefence;
	public float		ArmorDefence;
	public int			SecondAmmoCount;
	public int			AmmoStoreMax;
	public float		MinDamage;
	public float		MaxDamage;
	/// <summary>
	/// Shots per minute: Attack sets the cooldown to 60/FFireRate seconds, so 180 gives about 0.33
	/// s between shots.
	/// </summary>
	public float		FireRate;
	public float		FireError;
	/// <summary>
	/// Used as the loop bound in Attack, so a fractional value rounds up to the next whole bullet.
	/// </summary>
	public float		BulletCount;
	public float		CritChance;
	public float		CritDamage;
	/// <summary>
	/// Sent with each bullet as the regeneration penalty; on this ship Damage copies the incoming
	/// penalty into RegenerationFreezeTime.
	/// </summary>
	public float		RegenerationFreeze;
	public float		BreakChance;
	public int			GunAmmo;
	public int			GunAmmoMax;
	/// <summary>
	/// Reload uses this as a per-minute rate when GunAmmoMax is 1 and as plain seconds otherwise.
	/// </summary>
	public float		CaseRate;
	public float		SecondFireRate;
	public string		SecondWeapon;
	/// <summary>
	/// Seconds left before Safe becomes true again.
	/// </summary>
	public float		RegenerationFreezeTime;
	public float		FireTime;
	public float		SecondFireTime;
	public float		StayTimer;
	public bool			Stay;
	public bool			Safe;
	/// <summary>
	/// Countdown to the next regeneration tick, reset to 0.01 s after each tick.
	/// </summary>
	public float		RegenerationTime;
	public int			Level;
	public int			Money;
	public int			MoneyAll;
	public float 		Exp;
	public float 		MaxExp;
	public float		GameTime;
	public int			Kills;
	public int			AstroKills;
	public string		Skill;
	public float		SkillColdown;
	public float		SkillActionTime;
	public float		SkillColdownTime;
	public float		SkillActionRate;
	public float		SkillActionUse;
	public GameObject	UseItem;
	public float		UseItemColdown;
	public float		UseItemActionTime;
	public float		UseItemTime;
	/// <summary>
	/// Final stats, rebuilt every frame by PlayerStats as artefact bonus plus level bonus plus base
	/// value.
	/// </summary>
	public float		FSpeed;
	public float		FRotSpeed;
	public int			FCargoMax;
	public float		FShieldMax;
	public float		FArmorMax;
	public float		FShieldRes;
	public float		FArmorRes;
	public float		FShieldDefence;
	public float		FArmorDefence;
	public float		FMinDamage;
	public float		FMaxDamage;	
	public float		FFireRate;
	public float		FFireError;
	public float		FCritChance;
	public float		FCritDamage;
	public float		FRegenerationFreeze;
	public float		FBreakChance;
	public float		FShieldRestoreSafe;
	public float		FShieldRestoreStay;
	public float		FArmorRestoreSafe;
	public float		FArmorRestoreStay;
	public int			FAmmoStoreMax;
	/// <summary>
	/// Level bonuses, written by LevelStats only for the fields it lists; the rest keep their
	/// inspector values.
	/// </summary>
	public float		LSpeed;
	public float		LRotSpeed;
	public int			LCargoMax;
	public float		LShieldMax;
	public float		LArmorMax;
	public float		LShieldRes;
	public float		LArmorRes;
	public float		LShieldDefence;
	public float		LArmorDefence;
	public float		LMinDamage;
	public float		LMaxDamage;	
	public float		LFireRate;
	public float		LFireError;
	public float		LCritChance;
	public float		LCritDamage;
	public float		LRegenerationFreeze;
	public float		LBreakChance;
	public float		LShieldRestoreSafe;
	public float		LShieldRestoreStay;
	public float		LArmorRestoreSafe;
	public float		LArmorRestoreStay;
	public int			LAmmoStoreMax;
	/// <summary>
	/// Item bonuses; AddArtefactStats zeroes most of these before the artefacts apply themselves
	/// again.
	/// </summary>
	public float		ASpeed;
	public float		ARotSpeed;
	public int			ACargoMax;
	public float		AShieldMax;
	public float		AArmorMax;
	public float		AShieldRes;
	public float		AArmorRes;
	public float		AShieldDefence;
	public float		AArmorDefence;
	public float		AMinDamage;
	public float		AMaxDamage;	
	public float		AFireRate;
	public float		AFireError;
	public float		ACritChance;
	public float		ACritDamage;
	public float		ARegenerationFreeze;
	public float		ABreakChance;	
	public float		AShieldRestoreSafe;
	public float		AShieldRestoreStay;
	public float		AArmorRestoreSafe;
	public float		AArmorRestoreStay;
	public int			AAmmoStoreMax;
	/// <summary>
	/// Multipliers copied from GameStats in Start and applied in AddExp, AddMoney and
	/// CellResources.
	/// </summary>
	public float		ExpRate;
	public float		MoneyRate;	
	public bool			WeaponDeactive;
	public GameStats 	Stats;
	public GameSystem	System;
	public GameQuests	Quest;
	public Transform	Target;
	/// <summary>
	/// Muzzle points that Attack cycles through by CurrPos; the list must not be empty.
	/// </summary>
	public List	<Transform>	BulPos;
	public Transform	SecondBulPos;
	public int		CurrPos;	
	public Transform	Effect;
	public Transform	Bullet;
	public GameObject	PlayerShipLoad;
	public bool			Destroyed;
	public Transform	UseTarget;
	public Transform	StarBase;
	/// <summary>
	/// Updated each frame from the star base; going beyond BaseDistanceMax starts the teleport
	/// countdown.
	/// </summary>
	public float		BaseDistance;
	public float		BaseDistanceMax;
	public float		TeleportTime;
	public float		TeleportRate;
	public float		EscapeTime;
	public bool			Escape;
	public bool			Teleportation;
	/// <summary>
	/// EscapeLevelTime counts down from EscapeLevelRate once EscapeStart is called; the ship leaves
	/// when it reaches 0.
	/// </summary>
	public bool		EscapeLevel;
	public float		EscapeLevelRate;
	public float		EscapeLevelTime;
	public float		EscapeDistance;
	/// <summary>
	/// Energy is clamped to MaxEnergy; PowerMax becomes true after PowerTimer runs out while energy
	/// is full.
	/// </summary>
	public float		Energy;
	public float		MaxEnergy;
	public float		PowerTimer;
	public float		PowerTimerRate;
	public bool		PowerMax;
	public bool		AutoFire;
	/// <summary>
	/// Counts down only after Destroyed; once below 0, LevelEnd is called on every frame.
	/// </summary>
	public float		EndTimer;
	public Transform	ControlPanel;
	public Transform	Effects;
	public Transform	DestroyEffect;
	public EasyButton	BFire;
	public EasyButton	BSubFire;
	public EasyButton	BSkill;
	/// <summary>
	/// QuestTimer counts down and is reset to QuestRate each time it passes below 0.
	/// </summary>
	public float			QuestRate;
	public float			QuestTimer;
	public Navigator		TargetQuestIndicator;
	public Navigator 		BaseNavigator;
	public GameObject		FlyEffect;
	public GameObject		Camera;
	public int			ICBank;
	public int			BCBank;
	public bool		FastExit;
	
	// Use this for initialization
	void Start () {
		// Stats must be found first because ShipBaseStats reads the shop upgrade from it. Items
		// load before PlayerStats so the first F totals include them, and Armor and Shield are
		// then filled to those totals. Level starts at 0 and LevelStats is not called here, so L
		// bonuses keep their inspector values until the first LevelUp.
		Stats=GameObject.Find("GameStats").GetComponent<GameStats>();
		MaxExp=25;
		Level=0;
		
		ShipBaseStats();
		
		System=GameObject.Find("GameSystem").GetComponent<GameSystem>();
		
		ExpRate=Stats.GameExpRate;
		MoneyRate=Stats.GameMoneyRate;
		StarBase=GameObject.Find("StarBase").transform;
		
		LoadStartItems();		
		PlayerStats();
		
		PowerTimerRate=90;
		
		Armor=FArmorMax;
		Shield=FShieldMax;
		
		PowerTimer=PowerTimerRate;
		// Energy cap grows with the stage: stage 0 gives 50, stage 2 gives 150.
		MaxEnergy=50*(Stats.CurrStage+1);
		PowerMax=false;
		Energy=0;
		
		QuestRate=120;
		// The first quest check comes after 90 s and later ones every QuestRate seconds.
		QuestTimer=90;
		
		Camera=GameObject.Find("Main Camera");
		
		EscapeLevelRate=60;
		
	}
	
	/// <summary>
	/// Runs the movement calls on each physics step; inside FixedUpdate, Unity's Time.deltaTime
	/// returns the fixed step. Keys are checked independently, so W with D moves forward and
	/// sideways together.
	/// </summary>
	void FixedUpdate () {
		if (!Destroyed)
		{
			if (Input.GetKey(KeyCode.W))
			{
				MoveUp(1);
			}
			if (Input.GetKey(KeyCode.S))
			{
				MoveDown();
			}		
			if (Input.GetKey(KeyCode.D))
			{
				RotateRight();				
			}
			if (Input.GetKey(KeyCode.A))
			{
				RotateLeft();				
			}		
		}
	}	
	// Update is called once per frame
	void Update () {
		// The references are looked up again whenever they are null, because NextLevel keeps this
		// object alive across a scene load while scene objects are replaced. After that, stats are
		// recomputed and the timers run in a fixed order.
		if (BaseNavigator.NavigatorTarget==null)
		{
			BaseNavigator.NavigatorTarget=StarBase;
		}
		
		if (Stats==null)
		{
			Stats=GameObject.Find("GameStats").GetComponent<GameStats>();
		}
		if (System==null)
		{
			System=GameObject.Find("GameSystem").GetComponent<GameSystem>();			
		}
		if (Camera==null)
		{
			// Recreates the camera from Resources at z -10 and points its GameCamera at this ship.
			Camera=(GameObject)Object.Instantiate(Resources.Load<GameObject>("Main Camera"),new Vector3(0,0,-10),Quaternion.identity);
			Camera.transform.parent=null;
			Camera.name="Main Camera";
			Camera.GetComponent<GameCamera>().Target=transform;
		}
		
		// Recomputed every frame so level-ups and item changes take effect, and the current values
		// are clamped to the new maxima.
		PlayerStats();

		if (Destroyed)
		{
			EndTimer-=Time.deltaTime;
			if (EndTimer<0)
			{
				GetComponent<InterfaceSystem>().LevelEnd();
			}
		}
		
		if (Quest==null)
		{
			Quest=GetComponent<GameQuests>();
		}
		// The timer restarts whether or not a quest is generated; a new quest is only requested
		// when none is active.
		if (QuestTimer>=0)
		{
			QuestTimer-=Time.deltaTime;
		}
		else
		{
			QuestTimer=QuestRate;
			if (!Quest.QuestActive)
			{
				Quest.GenerateQuest(System.LevelDif,Stats.CurrStage+1,Level);
			}
			
		}
		
		// Only one level is gained per frame; surplus experience carries over to later frames.
		if (Exp>=MaxExp)
		{
			LevelUp();
		}
		
		// With a one-round magazine, CaseRate tracks FFireRate, so Reload's 60/CaseRate equals the
		// normal shot interval.
		if (GunAmmoMax==1)
		{
			CaseRate=FFireRate;
		}
		
		// Attack leaves GunAmmo at 0 after the last round, and Reload then sets FireTime again.
		if (GunAmmo<=0)
		{
			Reload();
		}
		
		// Example: with PowerTimerRate 90, energy must sit at the cap for 90 s before PowerMax
		// turns on.
		if (Energy>=MaxEnergy)
		{
			Energy=MaxEnergy;
			if (PowerTimer>0)
			{
				PowerTimer-=Time.deltaTime;
			}
			if (PowerTimer<=0)
			{
				PowerMax=true;
			}
		}
		// Fire checks FireTime itself, so calling it every frame still respects the cooldown.
		if(AutoFire)
		{
			Fire();
		}
		
		if(StarBase!=null)
		{
			BaseDistance=Vector2.Distance(transform.position,StarBase.position);
		}
		else
		{
			// GameObject.Find returns null when no object has that name, so a StarBase must exist
			// in the scene.
			StarBase=GameObject.Find("StarBase").transform;
		}
		
		// Cargo is sold automatically within 5 units of the base.
		if ((BaseDistance<=5)&&(Cargo>0))
		{
			CellResources();
		}
		
		// Leaving the allowed radius starts the countdown, and coming back inside refills it.
		if (BaseDistance>BaseDistanceMax)
		{
			Teleportation=true;
		}
		else
		{
			Teleportation=false;
			TeleportTime=TeleportRate;
		}
		
		// Until the escape counter falls to 6 s or below, moving farther than EscapeDistance
		// cancels the escape and resets the counter. With a rate of 60, the ship must stay close
		// for about 54 s.
		if ((EscapeLevelTime>6)&&(BaseDistance>EscapeDistance)&&(EscapeLevel))
		{
			
			GetComponent<InterfaceSystem>().ShowScreenMessage(Stats.LoadText.GameTips[3],5);
			EscapeLevel=false;
			EscapeLevelTime=EscapeLevelRate;
		}
		
		// In the last 5 s the ship is pushed forward at three times normal movement. LevelEscaped
		// is guarded by GameEnd, so its effects apply once; at 0 the end call is made on every
		// frame.
		if (EscapeLevel)
		{
			if (EscapeLevelTime<5)
			{
				MoveUp(3);
				LevelEscaped();
			}
			if (EscapeLevelTime>0)
			{
				EscapeLevelTime-=Time.deltaTime;
			}
			else
			{
				if (!FastExit)
				{
					GetComponent<InterfaceSystem>().LevelEnd();
				}
				else
				{
					GetComponent<InterfaceSystem>().FastLevelEnd();
				}
			}
		}
		
		if (Teleportation)
		{
			if (TeleportTime>=0)
			{
				TeleportTime-=Time.deltaTime;
			}
			else
			{
				// The jump puts BaseDistance at 0 on the next frame, which clears Teleportation
				// and refills TeleportTime.
				transform.position=StarBase.position;
			}
		}
		
		if (FireTime>0)
		{
			FireTime-=Time.deltaTime;
		}
		
		if (SecondFireTime>0)
		{
			SecondFireTime-=Time.deltaTime;
		}
		
		
		// While an action runs, SkillActionUse ticks down and AcriveSkill applies one effect each
		// time it goes below 0. Heal, with a 2 s rate over 20 s, gets about ten ticks. The skill
		// button stays disabled throughout.
		if (SkillActionTime>=0)
		{
			SkillActionTime-=Time.deltaTime;
			BSkill.isActivated=false;
			if (SkillActionUse>=0)
			{
				SkillActionUse-=Time.deltaTime;
			}
			else
			{
				AcriveSkill();
			}  
		}
		// The cooldown runs only after the action has ended; the button is re-enabled when it
		// reaches 0.
		if (SkillActionTime<=0)
		{
			if (SkillColdownTime>0)
			{
				SkillColdownTime-=Time.deltaTime;
				BSkill.isActivated=false;
			}
			else
			{
				BSkill.isActivated=true;
			}
		}
		
		if (SecondAmmoCount<=0)
		{
			BSubFire.isActivated=false;
		}
		else
		{
			BSubFire.isActivated=true;
		}
		
		// Checked after the cooldown logic, so a ship with no skill keeps the button disabled.
		if (Skill==string.Empty)
		{
			BSkill.isActivated=false;
		}
		
		if (Input.GetKey(KeyCode.LeftControl)&&(FireTime<=0))
		{
			Fire();
		}
		
		// Any hit within the freeze window keeps Safe false, which withholds the Safe regeneration
		// bonuses.
		if (RegenerationFreezeTime>0)
		{
			RegenerationFreezeTime-=Time.deltaTime;
			Safe=false;
		}
		else
		{
			Safe=true;
		}
		
		// Stay becomes true once StayTimer reaches 0, enabling the Stay regeneration bonuses.
		if (StayTimer>0)
		{
			StayTimer-=Time.deltaTime;
			Stay=false;
		}
		else
		{
			Stay=true;
		}
		
		
		
		// At most one tick is applied per Update. Example: FArmorRes 1.5 adds 0.015 per tick,
		// about 0.9 per second at 60 frames per second. A tick can overshoot the maximum until
		// PlayerStats clamps on the next frame.
		if (RegenerationTime>=0)
		{
			RegenerationTime-=Time.deltaTime;
		}
		else
		{
			if (Armor<FArmorMax)
			{
				Armor+=FArmorRes/100;
				if (Safe)
				{
					Armor+=FArmorRestoreSafe/100;
				}
				if (Stay)
				{
					Armor+=FArmorRestoreStay/100;
				}
			}
			if (Shield<FShieldMax)
			{
				Shield+=FShieldRes/100;
				if (Safe)
				{
					Shield+=FShieldRestoreSafe/100;
				}
				if (Stay)
				{
					Shield+=FShieldRestoreStay/100;
				}
			}
			
			RegenerationTime=0.01f;
		}
	
	}
	
	/// <summary>
	/// Prepares the ship for the next stage: it returns the ship to the origin, cancels any escape,
	/// shows the interface and resets energy for the new stage. Level, items, shield and armour
	/// carry over.
	/// </summary>
	public void LoadNextGame()
	{
		GetComponent<InterfaceSystem>().ShowInterface=true;
		FlyEffect.SetActive(false);
		ControlPanel.gameObject.SetActive(true);
		GetComponent<InterfaceSystem>().LoadImg();
		PlayerShipLoad.SetActive(true);
		transform.position=Vector3.zero;
		EscapeLevel=false;
		EscapeLevelTime=EscapeLevelRate;
		
		if (Stats==null)
		{
			Stats=GameObject.Find("GameStats").GetComponent<GameStats>();
		}
		if (System==null)
		{
			System=GameObject.Find("GameSystem").GetComponent<GameSystem>();			
		}
		MaxEnergy=50*(Stats.CurrStage+1);
		Energy=0;
		PowerTimer=PowerTimerRate;
		PowerMax=false;
		
		// Copies the stage difficulty and clock from GameStats into the new GameSystem.
		System.LevelDif=Stats.CDif;
		System.MinTimer=Stats.CSec;
		System.GameTime=Stats.CMin;
		
		BaseNavigator.NavigatorTarget=StarBase;
	}
	
	/// <summary>
	/// Moves the transform directly and also adds a rigidbody force along the ship's up axis;
	/// Modificator scales both, and the escape uses 3.
	/// </summary>
	public void MoveUp(float Modificator)
	{
		transform.position+=transform.up*(Speed/8)*Time.deltaTime*Modificator;
		rigidbody2D.AddForce(transform.up*(Speed*8)*Time.deltaTime*Modificator);
	}
	
	/// <summary>
	/// Same as MoveUp with Modificator 1, but backwards.
	/// </summary>
	public void MoveDown()
	{
		transform.position+=-transform.up*(Speed/8)*Time.deltaTime;
		rigidbody2D.AddForce(-transform.up*(Speed*8)*Time.deltaTime);
	}		
	
	/// <summary>
	/// Shifts the ship along its right axis; the rotation is not changed.
	/// </summary>
	public void RotateRight()
	{
		transform.position+=transform.right*(Speed/8)*Time.deltaTime;
		rigidbody2D.AddForce(transform.right*(Speed*8)*Time.deltaTime);
	}
	
	/// <summary>
	/// Shifts the ship along its left axis; the rotation is not changed.
	/// </summary>
	public void RotateLeft()
	{
		transform.position+=-transform.right*(Speed/8)*Time.deltaTime;
		rigidbody2D.AddForce(-transform.right*(Speed*8)*Time.deltaTime);
	}
	
	/// <summary>
	/// Each F value is the sum of the A, L and base values. Example: ShieldMax 75 at Level 2 gives
	/// LShieldMax 15, so with no items FShieldMax is 90.
	/// </summary>
	public void PlayerStats()
	{
		FSpeed=ASpeed+LSpeed+Speed;
		FRotSpeed=ARotSpeed+LRotSpeed+RotationSpeed;
		FCargoMax=ACargoMax+LCargoMax+CargoMax;
		FShieldMax=AShieldMax+LShieldMax+ShieldMax;
		FArmorMax=AArmorMax+LArmorMax+ArmorMax;
		FShieldRes=AShieldRes+LShieldRes+ShieldRestore;
		FArmorRes=AArmorRes+LArmorRes+ArmorRestore;
		FShieldDefence=AShieldDefence+LShieldDefence+ShieldDefence;
		FArmorDefence=AArmorDefence+LArmorDefence+ArmorDefence;
		FMinDamage=AMinDamage+LMinDamage+MinDamage;
		FMaxDamage=AMaxDamage+LMaxDamage+MaxDamage;
		FFireRate=AFireRate+LFireRate+FireRate;
		FFireError=AFireError+LFireError+FireError;
		FCritChance=ACritChance+LCritChance+CritChance;
		FCritDamage=ACritDamage+LCritDamage+CritDamage;
		FRegenerationFreeze=ARegenerationFreeze+LRegenerationFreeze+RegenerationFreeze;
		FBreakChance=ABreakChance+LBreakChance+BreakChance;
		FShieldRestoreSafe=AShieldRestoreSafe+LShieldRestoreSafe+ShieldRestoreSafe;
		FShieldRestoreStay=AShieldRestoreStay+LShieldRestoreStay+ShieldRestoreStay;
		FArmorRestoreSafe=AArmorRestoreSafe+LArmorRestoreSafe+ArmorRestoreSafe;
		FArmorRestoreStay=AArmorRestoreStay+LArmorRestoreStay+ArmorRestoreStay;		
		FAmmoStoreMax=AAmmoStoreMax+LAmmoStoreMax+AmmoStoreMax;
		
		// Clamping here means that lowering a maximum also trims the current value.
		if (Armor>FArmorMax)
		{
			Armor=FArmorMax;			
		}
		if (Shield>FShieldMax)
		{
			Shield=FShieldMax;			
		}
		if (Cargo>FCargoMax)
		{
			Cargo=FCargoMax;			
		}
		if (SecondAmmoCount>FAmmoStoreMax)
		{
			SecondAmmoCount=FAmmoStoreMax;
		}
		
	}
	
	/// <summary>
	/// Refills the magazine and sets the delay before the next shot.
	/// </summary>
	public void Reload()
	{
		GunAmmo=GunAmmoMax;
		if (GunAmmoMax==1)
		{
			FireTime=60/CaseRate;
		}
		else
		{
			FireTime=CaseRate;
		}
	}
	
	/// <summary>
	/// Does nothing while destroyed, disabled or cooling down.
	/// </summary>
	public void Fire()
	{
		if ((!Destroyed)&&(!WeaponDeactive))
		{
			if (FireTime<=0)
			{			
				Attack();
			}
		}
	}
	
	/// <summary>
	/// Passes the ship's configured secondary weapon name to SecondAttack.
	/// </summary>
	public void SecondFire()
	{
		if (!Destroyed)
		{
			SecondAttack(SecondWeapon);
			
			Stats.Achives.AddProgress("SubShot",1);
		}
	}
	
	/// <summary>
	/// UsingSkill does its own cooldown check and does nothing until the cooldown has elapsed.
	/// </summary>
	public void UseSkill()
	{
		if (!Destroyed)
		{
			UsingSkill();
			Stats.Achives.AddProgress("Skill",1);
		}
	}
	
	/// <summary>
	/// Spawns BulletCount projectiles at the current muzzle, then sets the cooldown, spends one
	/// round and moves to the next muzzle.
	/// </summary>
	public void Attack()
	{
		Stats.Achives.AddProgress("Shoot",1);
		for (int i=0;i<BulletCount;i++)
		{
		    Transform Bul=(Transform) Instantiate(Bullet,BulPos[CurrPos].position,transform.rotation);
			// Unity's float Random.Range includes both ends, so the spread is anywhere in plus or
			// minus FFireError degrees.
			float Err=Random.Range(-FFireError,FFireError);
			Bul.eulerAngles=new Vector3(0,0,transform.up.z+Err);
			Bul.GetComponent<Bullet>().FlyVector=transform.up;
			Bul.GetComponent<Bullet>().Effect.eulerAngles=transform.eulerAngles;
			Bul.GetComponent<Bullet>().BulletCreate(FMinDamage,FMaxDamage,transform.tag,FRegenerationFreeze,FCritChance,FCritDamage,FBreakChance);
		}	
		
		if (Stats.Settng.SoundOff==0)
		{
			Instantiate(Effect,BulPos[CurrPos].position,transform.rotation);
		}
		
		FireTime=60/FFireRate;
				
		GunAmmo-=1;
		
		// With two muzzles, shots alternate 0, 1, 0, 1.
		if (CurrPos<BulPos.Count-1)
		{
			CurrPos++;
		}
		else
		{
			CurrPos=0;
		}
		
	}
	
	public void SecondAttack(string AttackName)
	{
		// Each weapon is a case with its own prefab and damage multipliers. The cooldown and the
		// ammo spend follow the switch, so they apply to any name that passes the guard.
		if ((SecondFireTime<=0)&&(SecondAmmoCount>0))
		{
			switch (AttackName)
			{
				case "Jaar Mk1":
				for (int i=0;i<3;i++)
				{
					Transform Bul=(Transform) Instantiate(Resources.Load<Transform>("SecondAmmo/Jaar"),SecondBulPos.position,transform.rotation);				
					// Integer Random.Range excludes the maximum, so each of the three bullets is
					// offset by -3 to 2 degrees.
					Bul.eulerAngles=new Vector3(0,0,transform.up.z+Random.Range(-3,3));
					Bul.GetComponent<Bullet>().FlyVector=transform.up;
					Bul.GetComponent<Bullet>().Effect.eulerAngles=transform.eulerAngles;
					Bul.GetComponent<Bullet>().BulletCreate(FMinDamage*1.4f,FMaxDamage*1.4f,transform.tag,FRegenerationFreeze,FCritChance,FCritDamage,FBreakChance);
				}
				if (Stats.Settng.SoundOff==0)
				{
					Instantiate(Resources.Load<Transform>("SecondAmmo/JaarEffect"),SecondBulPos.position,transform.rotation);
				}
				
				break;
				case "Margarita Mk1":
					Transform RocketMrg=(Transform) Instantiate(Resources.Load<Transform>("SecondAmmo/Margarita"),SecondBulPos.position,transform.rotation);				
					RocketMrg.eulerAngles=new Vector3(0,0,transform.up.z);
					RocketMrg.GetComponent<Rocket>().FlyVector=transform.up;
					RocketMrg.GetComponent<Rocket>().Effect.eulerAngles=transform.eulerAngles;
					// Rocket damage scales from the ship's final damage range: 4 and 6.5 times
					// FMinDamage and FMaxDamage.
					RocketMrg.GetComponent<Rocket>().RocketCreate(FMinDamage*4,FMaxDamage*6.5f,transform.tag,FRegenerationFreeze,35,2,FBreakChance);
				if (Stats.Settng.SoundOff==0)
				{
					Instantiate(Resources.Load<Transform>("SecondAmmo/MargaritaEffect"),SecondBulPos.position,transform.rotation);					
				}
				break;
				case "Strike Mk1":
					Transform Strike=(Transform) Instantiate(Resources.Load<Transform>("SecondAmmo/Strike"),SecondBulPos.position,transform.rotation);				
					Strike.eulerAngles=new Vector3(0,0,transform.up.z);
					Strike.GetComponent<Rocket>().FlyVector=transform.up;
					Strike.GetComponent<Rocket>().Effect.eulerAngles=transform.eulerAngles;
					Strike.GetComponent<Rocket>().RocketCreate(FMinDamage*6,FMaxDamage*8,transform.tag,FRegenerationFreeze,50,2,FBreakChance);
				if (Stats.Settng.SoundOff==0)
				{
					Instantiate(Resources.Load<Transform>("SecondAmmo/OrcaEffect"),SecondBulPos.position,transform.rotation);					
				}
				break;
				case "Orca Mk1":
					Transform Orca=(Transform) Instantiate(Resources.Load<Transform>("SecondAmmo/Orca"),SecondBulPos.position,transform.rotation);				
					Orca.eulerAngles=new Vector3(0,0,transform.up.z+Random.Range(-60,60));
					Orca.GetComponent<Rocket>().FlyVector=transform.up;
					Orca.GetComponent<Rocket>().Effect.eulerAngles=transform.eulerAngles;
					Orca.GetComponent<Rocket>().RocketCreate(FMinDamage*7,FMaxDamage*9.5f,transform.tag,FRegenerationFreeze,60,2,FBreakChance);
				if (Stats.Settng.SoundOff==0)
				{
					Instantiate(Resources.Load<Transform>("SecondAmmo/OrcaEffect"),SecondBulPos.position,transform.rotation);					
				}
				break;
				case "Dusk Mk1":
					// Spawns an AI unit at the ship's position and copies the ship's damage and
					// shield into it, with half its maximum armour.
					Transform Dusk=(Transform) Instantiate(Resources.Load<Transform>("SecondAmmo/Dusk"),transform.position,transform.rotation);					
					Dusk.eulerAngles=new Vector3(0,0,transform.up.z+Random.Range(-360,360));
					Dusk.GetComponent<AIStatus>().MinDamage=FMinDamage*1;
					Dusk.GetComponent<AIStatus>().MaxDamage=FMaxDamage*1;
					Dusk.GetComponent<AIStatus>().ShieldMax=FShieldMax;
					Dusk.GetComponent<AIStatus>().Shield=FShieldMax;
					Dusk.GetComponent<AIStatus>().ArmorMax=FArmorMax*0.5f;
					Dusk.GetComponent<AIStatus>().Armor=Dusk.GetComponent<AIStatus>().ArmorMax;
				break;
				
				
			}
			// The rate is per minute: 120 gives 0.5 s, and the Rino value of 3 gives 20 s.
			SecondFireTime=60/SecondFireRate;
			SecondAmmoCount--;
		}
	}
	
	/// <summary>
	/// Called from Update each time the action tick expires.
	/// </summary>
	public void AcriveSkill()
	{
		switch (Skill)
		{
			case "Heal":
				if (Armor<FArmorMax)
				{
					// Heal adds twice the base MinDamage to armour per tick and rearms the tick.
					Armor+=MinDamage*2;
					SkillActionUse=SkillActionRate;
				}
				else
				{
					// Once armour is full, this ends the action so the cooldown starts.
					SkillActionTime=-1;
				}
				break;	
		}
	}
	
	/// <summary>
	/// Only the skills with a case run; each case sets SkillColdownTime, and an unmatched name does
	/// nothing and starts no cooldown.
	/// </summary>
	public void UsingSkill()
	{
		if (SkillColdownTime<=0)
		{
			switch (Skill)
			{						
				case "Eclipse":				
					Transform Explo=(Transform) Instantiate(Resources.Load<Transform>("Skills/Eclipse"),transform.position,transform.rotation);
					Explo.GetComponent<Rocket>().RocketCreate(FMinDamage*10,FMaxDamage*4,transform.tag,FRegenerationFreeze,50,2,FBreakChance);
					SkillColdownTime=SkillColdown;
				break;
				case "Secure":					
					// Integer division: levels 0 to 4 spawn one escort, 5 to 9 spawn two, and 12
					// spawns three.
					for (int i=0;i<1+Level/5;i++)
					{
						Transform Secury=(Transform) Instantiate(Resources.Load<Transform>("Skills/SecureMk1"),transform.position,transform.rotation);
						Secury.GetComponent<AIFly>().TargetSecury=transform;
						
						// Escort stats scale with level; at Level 3 each has 60 armour, 30 shield
						// and 8 to 16 damage.
						Secury.GetComponent<AIStatus>().ArmorMax=(Level*20);
						Secury.GetComponent<AIStatus>().Armor=(Level*20);
						Secury.GetComponent<AIStatus>().ShieldMax=(Level*10);
						Secury.GetComponent<AIStatus>().Shield=(Level*10);
						Secury.GetComponent<AIStatus>().MinDamage=(Level+1)*2;
						Secury.GetComponent<AIStatus>().MaxDamage=(Level+1)*4;						
					}
					SkillColdownTime=SkillColdown;
				break;
				case "Saber":				
					Transform Saber=(Transform) Instantiate(Resources.Load<Transform>("Skills/Saber"),transform.position,transform.rotation);
					Saber.GetComponent<DamageArea>().AreaCreate(FMinDamage*1,FMaxDamage*2,transform.tag,FRegenerationFreeze,15,1.7f,FBreakChance);
					// Parenting makes the damage area follow the ship.
					Saber.parent=transform;
					SkillColdownTime=SkillColdown;
				break;
				case "Explore":				
					Transform ExploreRocket=(Transform) Instantiate(Resources.Load<Transform>("Skills/Explore"),transform.position,transform.rotation);
					ExploreRocket.GetComponent<Rocket>().RocketCreate(FMinDamage*10,FMaxDamage*20,transform.tag,FRegenerationFreeze,0,2,100);
					ExploreRocket.GetComponent<DamageArea>().AreaCreate(FMinDamage*1.2f,FMaxDamage*2,transform.tag,FRegenerationFreeze,0,2,FBreakChance);
					ExploreRocket.eulerAngles=new Vector3(0,0,transform.up.z+Random.Range(-10,10));
					ExploreRocket.GetComponent<Rocket>().FlyVector=transform.up;
					ExploreRocket.GetComponent<Rocket>().Effect.eulerAngles=transform.eulerAngles;
					SkillColdownTime=SkillColdown;
						if (Stats.Settng.SoundOff==0)
						{
							Instantiate(Resources.Load<Transform>("Skills/ExploreEffect"),SecondBulPos.position,transform.rotation);					
						}
				break;
				case "Heal":				
					Transform Heal=(Transform) Instantiate(Resources.Load<Transform>("Skills/Heal"),transform.position,transform.rotation);
					Heal.parent=transform;
					// Starts the timed action that Update drives through AcriveSkill.
					SkillActionRate=2;
					SkillActionUse=SkillActionRate;
					SkillActionTime=20;
					SkillColdownTime=SkillColdown;
				break;
				case "Crusher":				
					Transform CrusherRocket=(Transform) Instantiate(Resources.Load<Transform>("Skills/Crusher"),SecondBulPos.position,transform.rotation);
					CrusherRocket.eulerAngles=new Vector3(0,0,transform.up.z);
					CrusherRocket.GetComponent<Rocket>().FlyVector=transform.up;
					CrusherRocket.GetComponent<Rocket>().Effect.eulerAngles=transform.eulerAngles;
					CrusherRocket.GetComponent<Rocket>().RocketCreate(FMinDamage*15,FMaxDamage*20,transform.tag,FRegenerationFreeze,50,2,0);
				if (Stats.Settng.SoundOff==0)
				{
					Instantiate(Resources.Load<Transform>("SecondAmmo/OrcaEffect"),SecondBulPos.position,transform.rotation);					
				}
					SkillColdownTime=SkillColdown;
				break;	
			}
		}
		else
		{
			Debug.Log("Skill not ready");
		}
	}
	
	/// <summary>
	/// Applies a hit to the shield and then the armour. Each layer cuts damage by defence over
	/// defence plus a constant: 75 for the shield and 50 for the armour. Example: FShieldDefence 75
	/// halves 20 to 10. A shield of 4 absorbs 4 and leaves 6. With FArmorDefence 10, that 6 is
	/// scaled by 1 - 10/60 to 5 before it reaches the armour.
	/// </summary>
	public void Damage(float ADamage,float RegenPenalty,bool CritHit)
	{
		float Damage=ADamage;
		
		// Each hit replaces the freeze time, so a smaller penalty can shorten a longer freeze
		// already running.
		RegenerationFreezeTime=RegenPenalty;
		
		// The integer Random.Range offsets are -1 or 0 on each axis.
		Transform Dmg=(Transform) Instantiate(Resources.Load<Transform>("GText"),transform.position+new Vector3(Random.Range(-1,1),Random.Range(-1,1),1),Quaternion.identity);
		
		GameText DmgText=Dmg.GetComponent<GameText>();
		// The shield fully absorbs a hit only when it is strictly larger than the reduced damage,
		// and the reduced amount is what gets subtracted.
		if(Shield>Damage*(1-FShieldDefence/(FShieldDefence+75)))
		{			
			Damage*=(1-FShieldDefence/(FShieldDefence+75));
			Stats.Achives.AddProgress("DamageShield",(int) Damage);
			if (Damage>0)
			{ 
				if (!CritHit)
				{
					DmgText.CreateText("-"+Mathf.Round(Damage),Color.red,40);
				}
				else
				{
					DmgText.CreateText("-"+Mathf.Round(Damage)+"!",Color.magenta,60);
				}
			Shield-=Damage;
			}
			Damage=0;
		}
		else
		{			
			Damage*=(1-FShieldDefence/(FShieldDefence+75));
			Stats.Achives.AddProgress("DamageShield",(int) Damage);
			if (Damage>0)
			{ 
				if (!CritHit)
				{
					DmgText.CreateText("-"+Mathf.Round(Damage),Color.red,40);
				}
				else
				{
					DmgText.CreateText("-"+Mathf.Round(Damage)+"!",Color.magenta,60);
				}
			// Only the part the shield could not cover goes on to the armour stage.
			Damage-=Shield;
			}
			Shield=0;
		}
		
		
		
		// When armour is not above the reduced leftover damage, it drops to 0 and the ship dies.
		if (Armor>Damage*(1-FArmorDefence/(FArmorDefence+50)))
		{
			Damage*=(1-FArmorDefence/(FArmorDefence+50));
			Stats.Achives.AddProgress("DamageArmor",(int) Damage);
			if (Damage>0)
			{ 
				if (!CritHit)
				{
					DmgText.CreateText("-"+Mathf.Round(Damage),Color.red,40);
				}
				else
				{
					DmgText.CreateText("-"+Mathf.Round(Damage)+"!",Color.magenta,60);
				}
			Armor-=Damage;
			}
			Damage=0;
		}
		else
		{
			Damage*=(1-FArmorDefence/(FArmorDefence+50));
			Stats.Achives.AddProgress("DamageArmor",(int) Damage);
			if (Damage>0)
			{ 
				if (!CritHit)
				{
					DmgText.CreateText("-"+Mathf.Round(Damage),Color.red,40);
				}
				else
				{
					DmgText.CreateText("-"+Mathf.Round(Damage)+"!",Color.magenta,60);
				}
			Damage-=Armor;
			}
			Armor=0;
			if (!Destroyed)
			{
				Death();
			}
		}
		
	}
	
	/// <summary>
	/// Up scales most base stats by shop level: level 1 gives 1.0 and level 3 gives 1.5. Speed,
	/// RotationSpeed and FireRate are not scaled. Example: OsaMk1 at 1.5 gets CargoMax (int)22.5 =
	/// 22. PlayerStats later caps SecondAmmoCount at FAmmoStoreMax.
	/// </summary>
	public void ShipBaseStats()
	{
		float Up=1+(Stats.Shop.GetShipUpgrade(GameShip)-1)*0.25f;
				
		switch (GameShip)
		{
			case "OsaMk1":				
				CargoMax=(int)(15*Up);
				ShieldMax=75*Up;
				Shield=75*Up;
				ArmorMax=75*Up;
				Armor=75*Up;
				ShieldRestore=1f*Up;
				ArmorRestore=1f*Up;
				ShieldDefence=0;
				ArmorDefence=10*Up;
				MinDamage=3*Up;
				MaxDamage=6*Up;
				Speed=40;
				RotationSpeed=80;
				FireRate=180;
				FireError=0;
				BulletCount=1;
				GunAmmoMax=1;
				CaseRate=0.8f;
				CritChance=5*Up;
				CritDamage=1.2f*Up;
				RegenerationFreeze=2;
				BreakChance=2;
					
				SecondWeapon="Jaar Mk1";
				SecondFireRate=120;
				SecondAmmoCount=30;
				AmmoStoreMax=30;
				
				Skill="Crusher";
				SkillColdown=75;
				SkillColdownTime=SkillColdown;
				
			break;
			case "SparrowMk1":				
				CargoMax=(int)(10*Up);
				ShieldMax=60*Up;
				Shield=60*Up;
				ArmorMax=60*Up;
				Armor=60*Up;
				ShieldRestore=1.5f*Up;
				ArmorRestore=1f*Up;
				ShieldDefence=5*Up;
				ArmorDefence=10*Up;
				MinDamage=1*Up;
				MaxDamage=3*Up;
				Speed=45;
				RotationSpeed=84;
				FireRate=180;
				FireError=0;
				BulletCount=1;
				GunAmmoMax=1;
				CaseRate=0.8f;
				CritChance=5*Up;
				CritDamage=1.2f*Up;
				RegenerationFreeze=2;
				BreakChance=2;
					
				SecondWeapon="Strike Mk1";
				SecondFireRate=40;
				SecondAmmoCount=8;
				AmmoStoreMax=8;
				
				Skill="Saber";
				SkillColdown=180;
				SkillColdownTime=SkillColdown;
				
			break;
			case "PredatorMk1":				
				CargoMax=(int)(30*Up);
				ShieldMax=120*Up;
				Shield=120*Up;
				ArmorMax=150*Up;
				Armor=150*Up;
				ShieldRestore=2f*Up;
				ArmorRestore=1.5f*Up;
				ShieldDefence=15*Up;
				ArmorDefence=30*Up;
				MinDamage=5*Up;
				MaxDamage=7*Up;
				Speed=40;
				RotationSpeed=70;
				FireRate=110;
				FireError=0;
				BulletCount=1;
				GunAmmoMax=1;
				CaseRate=0.8f;
				CritChance=5*Up;
				CritDamage=1.2f*Up;
				RegenerationFreeze=2;
				BreakChance=2;
					
				SecondWeapon="Strike Mk1";
				SecondFireRate=45;
				SecondAmmoCount=15;
				AmmoStoreMax=8;
				
				Skill="Crusher";
				SkillColdown=45;
				SkillColdownTime=SkillColdown;
				
			break;
			case "ShadowMk1":				
				CargoMax=(int)(20*Up);
				ShieldMax=100*Up;
				Shield=100*Up;
				ArmorMax=90*Up;
				Armor=90*Up;
				ShieldRestore=2*Up;
				ArmorRestore=1.5f*Up;
				ShieldDefence=5*Up;
				ArmorDefence=15*Up;
				MinDamage=4*Up;
				MaxDamage=7*Up;
				Speed=50;
				RotationSpeed=80;
				FireRate=210;
				FireError=0;
				BulletCount=1;
				GunAmmoMax=1;
				CaseRate=0.8f;
				CritChance=5*Up;
				CritDamage=1.2f*Up;
				RegenerationFreeze=2;
				BreakChance=2;
					
				SecondWeapon="Margarita Mk1";
				SecondFireRate=45;
				SecondAmmoCount=10;
				AmmoStoreMax=10;
				
				Skill="Saber";
				SkillColdown=90;
				SkillColdownTime=SkillColdown;
				
			break;
			case "ShadowMk2":				
				CargoMax=(int)(20*Up);
				ShieldMax=100*Up;
				Shield=100*Up;
				ArmorMax=90*Up;
				Armor=90*Up;
				ShieldRestore=2*Up;
				ArmorRestore=1.5f*Up;
				ShieldDefence=5*Up;
				ArmorDefence=15*Up;
				MinDamage=5*Up;
				MaxDamage=8*Up;
				Speed=45;
				RotationSpeed=80;
				FireRate=220;
				FireError=0;
				BulletCount=1;
				GunAmmoMax=1;
				CaseRate=0.8f;
				CritChance=10*Up;
				CritDamage=1.2f*Up;
				RegenerationFreeze=2;
				BreakChance=2;
					
				SecondWeapon="Orca Mk1";
				SecondFireRate=20;
				SecondAmmoCount=5;
				AmmoStoreMax=5;
				
				Skill="Explore";
				SkillColdown=160;
				SkillColdownTime=SkillColdown;
				
			break;			
			case "RinoMk1":				
				CargoMax=(int)(100*Up);
				ShieldMax=50*Up;
				Shield=50*Up;
				ArmorMax=275*Up;
				Armor=275*Up;
				ShieldRestore=3f*Up;
				ArmorRestore=1f*Up;
				ShieldDefence=5*Up;
				ArmorDefence=20*Up;
				MinDamage=3*Up;
				MaxDamage=5*Up;
				Speed=38;
				RotationSpeed=40;
				FireRate=140;
				FireError=6;
				BulletCount=1;
				GunAmmoMax=1;
				CaseRate=0.8f;
				CritChance=10*Up;
				CritDamage=1.2f*Up;
				RegenerationFreeze=2;
				BreakChance=2;
					
				SecondWeapon="Dusk Mk1";
				SecondFireRate=3;
				SecondAmmoCount=1;
				AmmoStoreMax=1;
				
				Skill="Eclipse";
				SkillColdown=60;
				SkillColdownTime=SkillColdown;
				
			break;
			case "RinoMk2":				
				CargoMax=(int)(70*Up);
				ShieldMax=25*Up;
				Shield=25*Up;
				ArmorMax=250*Up;
				Armor=250*Up;
				ShieldRestore=3f*Up;
				ArmorRestore=2f*Up;
				ShieldDefence=5*Up;
				ArmorDefence=50*Up;
				MinDamage=2*Up;
				MaxDamage=4*Up;
				Speed=30;
				RotationSpeed=40;
				FireRate=140;
				FireError=6;
				BulletCount=1;
				GunAmmoMax=1;
				CaseRate=0.8f;
				CritChance=10*Up;
				CritDamage=1.2f*Up;
				RegenerationFreeze=2;
				BreakChance=2;
					
				SecondWeapon="Dusk Mk1";
				SecondFireRate=10;
				SecondAmmoCount=1;
				AmmoStoreMax=1;
				
				Skill="Secure";
				SkillColdown=75;
				SkillColdownTime=SkillColdown;
				
			break;
		}
	}
	
	/// <summary>
	/// Example: the MaxExp chain runs 25, 30, 36, 43.2; the surplus above the threshold is kept.
	/// </summary>
	public void LevelUp()
	{
		Stats.Achives.AddProgress("LevelUp",1);
		Exp-=MaxExp;
		MaxExp*=1.2f;
		Level++;
		LevelStats();
	}
	
	/// <summary>
	/// Every ship gains 10% of each listed base stat per level, so Level 3 adds 30%. Only the ammo
	/// store bonus differs per ship.
	/// </summary>
	public void LevelStats()
	{
		switch (GameShip)
		{
			case "OsaMk1":				
				LCargoMax=(int)(CargoMax*0.1f*Level);
				LShieldMax=ShieldMax*0.1f*Level;
				LArmorMax=ArmorMax*0.1f*Level;
				LShieldRes=ShieldRestore*0.1f*Level;
				LArmorRes=ArmorRestore*0.1f*Level;
				LShieldDefence=ShieldDefence*0.1f*Level;
				LArmorDefence=ArmorDefence*0.1f*Level;
				LMinDamage=MinDamage*0.1f*Level;
				LMaxDamage=MaxDamage*0.1f*Level;
				LFireRate=FireRate*0.1f*Level;
				LCritChance=CritChance*0.1f*Level;
				LCritDamage=CritDamage*0.1f*Level;
				LAmmoStoreMax=4*Level;				
				break;
			case "SparrowMk1":				
				LCargoMax=(int)(CargoMax*0.1f*Level);
				LShieldMax=ShieldMax*0.1f*Level;
				LArmorMax=ArmorMax*0.1f*Level;
				LShieldRes=ShieldRestore*0.1f*Level;
				LArmorRes=ArmorRestore*0.1f*Level;
				LShieldDefence=ShieldDefence*0.1f*Level;
				LArmorDefence=ArmorDefence*0.1f*Level;
				LMinDamage=MinDamage*0.1f*Level;
				LMaxDamage=MaxDamage*0.1f*Level;
				LFireRate=FireRate*0.1f*Level;
				LCritChance=CritChance*0.1f*Level;
				LCritDamage=CritDamage*0.1f*Level;
				LAmmoStoreMax=1*Level;
				break;
			case "PredatorMk1":
				LCargoMax=(int)(CargoMax*0.1f*Level);
				LShieldMax=ShieldMax*0.1f*Level;
				LArmorMax=ArmorMax*0.1f*Level;
				LShieldRes=ShieldRestore*0.1f*Level;
				LArmorRes=ArmorRestore*0.1f*Level;
				LShieldDefence=ShieldDefence*0.1f*Level;
				LArmorDefence=ArmorDefence*0.1f*Level;
				LMinDamage=MinDamage*0.1f*Level;
				LMaxDamage=MaxDamage*0.1f*Level;
				LFireRate=FireRate*0.1f*Level;
				LCritChance=CritChance*0.1f*Level;
				LCritDamage=CritDamage*0.1f*Level;
				LAmmoStoreMax=2*Level;
				break;
			case "ShadowMk1":
				LCargoMax=(int)(CargoMax*0.1f*Level);
				LShieldMax=ShieldMax*0.1f*Level;
				LArmorMax=ArmorMax*0.1f*Level;
				LShieldRes=ShieldRestore*0.1f*Level;
				LArmorRes=ArmorRestore*0.1f*Level;
				LShieldDefence=ShieldDefence*0.1f*Level;
				LArmorDefence=ArmorDefence*0.1f*Level;
				LMinDamage=MinDamage*0.1f*Level;
				LMaxDamage=MaxDamage*0.1f*Level;
				LFireRate=FireRate*0.1f*Level;
				LCritChance=CritChance*0.1f*Level;
				LCritDamage=CritDamage*0.1f*Level;
				LAmmoStoreMax=3*Level;
				break;
			case "ShadowMk2":
				LCargoMax=(int)(CargoMax*0.1f*Level);
				LShieldMax=ShieldMax*0.1f*Level;
				LArmorMax=ArmorMax*0.1f*Level;
				LShieldRes=ShieldRestore*0.1f*Level;
				LArmorRes=ArmorRestore*0.1f*Level;
				LShieldDefence=ShieldDefence*0.1f*Level;
				LArmorDefence=ArmorDefence*0.1f*Level;
				LMinDamage=MinDamage*0.1f*Level;
				LMaxDamage=MaxDamage*0.1f*Level;
				LFireRate=FireRate*0.1f*Level;
				LCritChance=CritChance*0.1f*Level;
				LCritDamage=CritDamage*0.1f*Level;
				LAmmoStoreMax=1*Level;
				break;
			case "RinoMk1":
				LCargoMax=(int)(CargoMax*0.1f*Level);
				LShieldMax=ShieldMax*0.1f*Level;
				LArmorMax=ArmorMax*0.1f*Level;
				LShieldRes=ShieldRestore*0.1f*Level;
				LArmorRes=ArmorRestore*0.1f*Level;
				LShieldDefence=ShieldDefence*0.1f*Level;
				LArmorDefence=ArmorDefence*0.1f*Level;
				LMinDamage=MinDamage*0.1f*Level;
				LMaxDamage=MaxDamage*0.1f*Level;
				LFireRate=FireRate*0.1f*Level;
				LCritChance=CritChance*0.1f*Level;
				LCritDamage=CritDamage*0.1f*Level;
				// Truncates: Level 1 adds nothing, Level 2 adds 1 and Level 5 adds 4.
				LAmmoStoreMax=(int)(0.8f*Level);
				break;
			case "RinoMk2":
				LCargoMax=(int)(CargoMax*0.1f*Level);
				LShieldMax=ShieldMax*0.1f*Level;
				LArmorMax=ArmorMax*0.1f*Level;
				LShieldRes=ShieldRestore*0.1f*Level;
				LArmorRes=ArmorRestore*0.1f*Level;
				LShieldDefence=ShieldDefence*0.1f*Level;
				LArmorDefence=ArmorDefence*0.1f*Level;
				LMinDamage=MinDamage*0.1f*Level;
				LMaxDamage=MaxDamage*0.1f*Level;
				LFireRate=FireRate*0.1f*Level;
				LCritChance=CritChance*0.1f*Level;
				LCritDamage=CritDamage*0.1f*Level;
				// Level 3 adds 1; levels 1 and 2 add nothing.
				LAmmoStoreMax=(int)(0.4f*Level);
				break;
		}
	}
	
	/// <summary>
	/// Adds each of the stats object's starting items, then calls ClearItems on that same source.
	/// </summary>
	public void LoadStartItems()
	{
		for (int i=0;i<Stats.OpenItems.StartedItems.Count;i++)
		{
			AddNewItem(Stats.OpenItems.StartedItems[i]);
		}
		Stats.OpenItems.ClearItems();
	}
	
	/// <summary>
	/// A new name loads Resources "Items/"+name, parents it to the ship and links it back to this
	/// ship. A name already held only raises that artefact's Count. Both paths then rebuild the
	/// item bonuses.
	/// </summary>
	public void AddNewItem(string NewItemName)
	{
		if (!FindArtefact(NewItemName))
		{
			Debug.Log(NewItemName);
			Transform NewBonus=(Transform) Instantiate(Resources.Load<Transform>("Items/"+NewItemName),transform.position,transform.rotation);
			NewBonus.parent=transform;
			NewBonus.GetComponent<Artefact>().Count=1;
			NewBonus.GetComponent<Artefact>().ShipStats=this;
			Artefacts.Add(NewBonus.gameObject);
			ArtMax++;
		}
		else
		{
			for (int i=0;i<Artefacts.Count;i++)
			{
				if (Artefacts[i].GetComponent<Artefact>().Name==NewItemName)
				{
					Artefacts[i].GetComponent<Artefact>().Count++;
					ArtMax++;
					break;
				}
			}
		}
		
		AddArtefactStats();
	}
	
	/// <summary>
	/// Linear search by Artefact Name; the first match wins.
	/// </summary>
	public bool FindArtefact(string Name)
	{
		bool Find=false;
		for (int i=0;i<Artefacts.Count;i++)
		{
			if (Artefacts[i].GetComponent<Artefact>().Name==Name)
			{
				Find=true;
				break;
			}
		}
		return Find;		
	}
	
	/// <summary>
	/// Zeroing first means the A-prefixed totals come only from the artefacts' UpgradeShipStats
	/// calls in this pass.
	/// </summary>
	public void AddArtefactStats()
	{
		ASpeed=0; 
		ARotSpeed=0;		
		ACargoMax=0;
		AShieldMax=0; 
		AArmorMax=0; 
		AShieldRes=0;
		AArmorRes=0;
		AShieldDefence=0;
		AArmorDefence=0;
		AMinDamage=0;
		AMaxDamage=0;
		AFireRate=0;
		AFireError=0;
		ACritChance=0;
		ACritDamage=0;
		ARegenerationFreeze=0;
		ABreakChance=0;
		AShieldRestoreSafe=0;
		AShieldRestoreStay=0;
		AArmorRestoreSafe=0;
		AArmorRestoreStay=0;
		for (int i=0;i<Artefacts.Count;i++)
		{
			Artefacts[i].GetComponent<Artefact>().UpgradeShipStats();
		}
	}
	
	/// <summary>
	/// Returns the held count, or 0 when the item is absent.
	/// </summary>
	public int FindItem(string Name)
	{
		int Count=0;
		for (int i=0;i<Artefacts.Count;i++)
		{
			if (Artefacts[i].GetComponent<Artefact>().Name==Name)
			{
				Count=Artefacts[i].GetComponent<Artefact>().Count;
				break;
			}
		}
		return Count;		
	}
	
	/// <summary>
	/// The scaled amount is truncated: 7 at rate 1.5 gives 10, and the popup and achievement show
	/// the same 10.
	/// </summary>
	public void AddExp(int addExp)
	{
		Exp+=(int)(addExp*ExpRate);
		Transform Popup=(Transform) Instantiate(Resources.Load<Transform>("GText"),transform.position+new Vector3(Random.Range(-1,1),Random.Range(-1,1),1),Quaternion.identity);
		
		GameText PopupText=Popup.GetComponent<GameText>();
		PopupText.CreateText("+"+(int)(addExp*ExpRate),Color.cyan,40);				
		Stats.Achives.AddProgress("Exp",(int)(addExp*ExpRate));
	}
	
	/// <summary>
	/// Adds to both the spendable balance and the lifetime total, with the same truncation as
	/// AddExp.
	/// </summary>
	public void AddMoney(int addMoney)
	{
		Money+=(int)(addMoney*MoneyRate);
		MoneyAll+=(int)(addMoney*MoneyRate);
		Transform Popup=(Transform) Instantiate(Resources.Load<Transform>("GText"),transform.position+new Vector3(Random.Range(-1,1),Random.Range(-1,1),1),Quaternion.identity);
	
	
		GameText PopupText=Popup.GetComponent<GameText>();
		PopupText.CreateText("+"+(int)(addMoney*MoneyRate)+"$",Color.green,40);
		
		Stats.Achives.AddProgress("Money",(int)(addMoney*MoneyRate));
	}
	
	/// <summary>
	/// Pays 3 per cargo unit times MoneyRate: 12 units at 1.25 gives 45. The quest and achievement
	/// receive the raw unit count.
	/// </summary>
	public void CellResources()
	{
		int SoldCargo=Cargo;
		Cargo=0;
		Money+=(int)(3*SoldCargo*MoneyRate);
		MoneyAll+=(int)(3*SoldCargo*MoneyRate);
		Transform Popup=(Transform) Instantiate(Resources.Load<Transform>("GText"),transform.position+new Vector3(Random.Range(-1,1),Random.Range(-1,1),1),Quaternion.identity);
		
		
		GameText PopupText=Popup.GetComponent<GameText>();
		PopupText.CreateText("+"+(int)(3*SoldCargo*MoneyRate)+"$",Color.green,40);				
		
		Quest.AddQuestProgress("Sell",SoldCargo);
		
		Stats.Achives.AddProgress("SellAstro",SoldCargo);
		
	}
	
	/// <summary>
	/// Disables firing and the collider so no further hits land, starts a 10 s end screen and
	/// detaches Effects from the ship.
	/// </summary>
	public void Death()
	{
		Stats.Achives.AddProgress("Death",1);
		
		
		Instantiate(DestroyEffect,transform.position,transform.rotation);		
		AutoFire=false;
		Destroyed=true;
		Destroy(PlayerShipLoad);
		GetComponent<InterfaceSystem>().GameEnd=true;
		GetComponent<InterfaceSystem>().EndTimer=10;
		GetComponent<InterfaceSystem>().LoadImgAlpha=0;
		GetComponent<InterfaceSystem>().LoadImgRate=10;
		GetComponent<InterfaceSystem>().ShowInterface=false;		
		ControlPanel.gameObject.SetActive(false);
		Effects.parent=null;
		GetComponent<PolygonCollider2D>().enabled=false;
	}
	
	/// <summary>
	/// Guarded by GameEnd, so repeated calls from Update apply only once.
	/// </summary>
	public void LevelEscaped()
	{
		if (!GetComponent<InterfaceSystem>().GameEnd)
		{
			GetComponent<InterfaceSystem>().GameEnd=true;
			GetComponent<InterfaceSystem>().EndTimer=7;
			GetComponent<InterfaceSystem>().LoadImgAlpha=0;
			GetComponent<InterfaceSystem>().LoadImgRate=7;
			GetComponent<InterfaceSystem>().ShowInterface=false;
			
			FlyEffect.SetActive(true);
			
			ControlPanel.gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// DontDestroyOnLoad keeps this ship when scene "test" loads, which is why Update looks its
	/// scene references up again.
	/// </summary>
	public void NextLevel()
	{
		Quest.ResetQuest();
		
		DontDestroyOnLoad(transform);
		Application.LoadLevel("test");
		Stats.Achives.AddProgress("HyperSpace",1);
		
	}
	
	/// <summary>
	/// A countdown already running is left alone; otherwise it restarts from EscapeLevelRate
	/// whenever the counter is at 0 or below.
	/// </summary>
	public void EscapeStart()
	{
		if (!EscapeLevel)
		{
			EscapeLevel=true;
			if (EscapeLevelTime<=0)
			{
				EscapeLevelTime=EscapeLevelRate;
			}
		}
	}
	
	/// <summary>
	/// While on, Update calls Fire every frame.
	/// </summary>
	public void AutoFireChange()
	{
		AutoFire=!AutoFire;
	}
}
