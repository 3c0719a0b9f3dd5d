/*
 * These tests play missions in the Test scene through the host. They start with StartMission or
 * the menu clicks, then move the player, spawn prefabs with Spawn, set fields directly and run
 * frames or seconds with Frames and Wait. The checks read the resulting state of PlayerShip,
 * GameSystem, AIStatus and the achievements, as well as the recorded text screen. A destroyed
 * object compares equal to null, so a check like astro == null shows the object is gone, while its
 * fields can still be read.
 */
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	/// <summary>
	/// The HUD component sits on the Player object, and GameSystem sits on an object of the same
	/// name. Both are looked up again on every access.
	/// </summary>
	static InterfaceSystem Hud { get { return Find<InterfaceSystem>("Player"); } }
	static GameSystem World { get { return Find<GameSystem>("GameSystem"); } }

	/// <summary>
	/// Load gives the Transform of the registered prefab, and the copy is placed at the given point
	/// with no rotation. A path that nothing registered makes Load return null.
	/// </summary>
	static Transform Spawn(string path, Vector3 at) { return (Transform)Object.Instantiate(Resources.Load<Transform>(path), at, Quaternion.identity); }

	[Fact]
	public void MissionStartBuildsTheWorldAndTheHud()
	{
		StartMission();
		Assert.Equal("Test", Engine.SceneName);
		string screen = Screen();
		// The starting HUD values as they appear as text on the first mission screen.
		foreach (string label in new[] { "75/75", "0/15", "30/30", "Level 1", "Exp 0%", "Base 0.00", "0 $", "Fuel 0%" }) Assert.Contains(label, screen);
		Assert.Contains(Hud.SMessageText.Split('\n')[0], screen);
		Assert.NotNull(GameObject.Find("StarBase"));
		// At least 295 active objects have names starting with one of the letters A to E, and
		// between 20 and 39 have names starting with Cont1.
		Assert.True(Count("A") + Count("B") + Count("C") + Count("D") + Count("E") >= 295);
		Assert.InRange(Count("Cont1"), 20, 39);
		Assert.All(Engine.ActiveObjects().Where(g => g.name == "Price"), p => Assert.EndsWith(" $", p.GetComponent<TextMesh>().text));
		// The four enemy spawn points must be children of the player, so they move with it.
		for (int i = 0; i < 4; i++) Assert.Equal(Player.transform, GameObject.Find("EnemySpawn" + i).transform.parent);
		Assert.Equal(Player.transform, Find<GameCamera>("Main Camera").Target);
		// Here FFireRate is read as shots per minute, so 120 would allow at most 0.5 s before the
		// first shot.
		Assert.True(Player.FireTime <= 60f / Player.FFireRate, "the first reload waits one shot interval");
		Assert.Empty(Errors);
	}

	[Fact]
	public void DifficultyNameSetsTheWorldRates()
	{
		Launch();
		// The difficulty is set before the two Start clicks, so the new mission reads it.
		// Difficulty 5 must yield "Hell" and the rates that go with it.
		Stats.Dif = 5;
		Click("Start");
		Click("Start");
		GameHost.Wait(4);
		Assert.Equal("Hell", World.GlobalDif);
		Assert.Equal(30f, World.ShipRate);
		Assert.Equal(4, World.ShipMax);
		Assert.Equal(2f, World.EnemyStats);
		Assert.Equal(1, World.LevelDif);
	}

	[Fact]
	public void SticksKeysAndThrustersFlyTheShip()
	{
		StartMission();
		// The ship starts turned to 270 degrees about z.
		Assert.Equal(270f, Player.transform.eulerAngles.z, 1);
		GameCamera camera = Find<GameCamera>("Main Camera");
		// Letting the camera rotate is what makes it follow the ship's angle, which is checked
		// further down.
		camera.NoRotate = false;
		Assert.Equal(100f, Find<EasyJoystick>("MoveStick").ZoneRadius);
		// One asteroid is placed 6 units away and the other 60. After a second only the near one
		// has its AIStatus enabled and has turned.
		AIStatus near = Spawn("Astro/A1", Player.transform.position + new Vector3(0, 6, 0)).GetComponent<AIStatus>();
		AIStatus far = Spawn("Astro/A1", Player.transform.position + new Vector3(0, 60, 0)).GetComponent<AIStatus>();
		GameHost.Wait(1);
		Assert.True(near.enabled && !far.enabled);
		Assert.NotEqual(0f, near.transform.eulerAngles.z);
		Assert.True(GameHost.Stick("move", 1, 0));
		GameHost.Wait(2);
		Assert.True(Player.transform.position.x > 5);
		Assert.True(Find<ThusterSystem>("ThrusterForward").GetComponent<ParticleRenderer>().lengthScale > 0);
		Assert.Equal(0f, Find<ThusterSystem>("ThrusterBack").GetComponent<ParticleRenderer>().lengthScale);
		GameHost.Stick("move", 0, 0);

		// Control mode 1 moves along the ship's own axes. At 270 degrees its up (0, 1) rotates to
		// (1, 0), so pushing the stick up must carry the ship toward world +x.
		Stats.Settng.JoystickControl = 1;
		Vector3 before = Player.transform.position;
		GameHost.Stick("move", 0, 1);
		GameHost.Wait(2);
		Assert.True(Player.transform.position.x - before.x > 5, "the ship's own up is world +x at 270 degrees");
		GameHost.Stick("move", 0, 0);

		// Half a second with the turn stick pushed must lower the angle from 270 into 240 to 268.
		// The angle must stay in that range after the stick is released, so the turn does not
		// spring back.
		GameHost.Stick("turn", 1, -0.2f);
		GameHost.Wait(0.5f);
		Assert.InRange(Player.transform.eulerAngles.z, 240f, 268f);
		GameHost.Stick("turn", 0, 0);
		GameHost.Wait(0.5f);
		Assert.InRange(Player.transform.eulerAngles.z, 240f, 268f);
		Assert.Equal(Player.transform.eulerAngles.z, camera.transform.eulerAngles.z, 1);

		before = Player.transform.position;
		// Key holds W for one second and reports whether the key exists. The ship must cover more
		// than 3 units in that time.
		Assert.True(GameHost.Key("W", 1));
		Assert.True((Player.transform.position - before).magnitude > 3);
		Assert.Empty(Errors);
	}

	[Fact]
	public void FarFromTheBaseTheShipIsBroughtBackAfterTheCountdown()
	{
		StartMission();
		// The base is at the world origin, so 20 units past BaseDistanceMax along +x starts the
		// teleport countdown and the warning text. The navigator then turns to 180 degrees.
		Player.transform.position = new Vector3(Player.BaseDistanceMax + 20, 0, 0);
		GameHost.Wait(1);
		Assert.True(Player.Teleportation);
		Assert.Contains(Stats.LoadText.InterfaceText[10], Screen());
		Assert.Equal(180f, Find<Navigator>("BaseNavigator").transform.eulerAngles.z, 1);
		// Once TeleportRate seconds have passed, plus a margin, the ship must be back within 1
		// unit of the base with the countdown over.
		GameHost.Wait(Player.TeleportRate + 1);
		Assert.True(Player.BaseDistance < 1);
		Assert.False(Player.Teleportation);
	}

	[Fact]
	public void ShotsDestroyAnAsteroidThatLeavesDrops()
	{
		StartMission();
		Transform astro = Spawn("Astro/A1", Player.transform.position + Player.transform.up * 8);
		GameHost.Press("autofire");
		// Up to 300 frames run, which is 10 s at 1/30 s a frame, and the loop stops as soon as the
		// destroyed asteroid compares equal to null.
		for (int i = 0; i < 300 && astro != null; i++) GameHost.Frames(1);
		Assert.True(astro == null, "the asteroid still stands");
		Assert.Equal(1, Player.AstroKills);
		Assert.True(Count("Res") + Count("Exp") > 0);
		Assert.Equal(1, Stats.Achives.AProgressCount[Stats.Achives.AName.IndexOf("DestroyAstro1")]);
	}

	[Fact]
	public void HitCritAndBreakRollsDecideWhatAShotDoes()
	{
		StartMission();
		Vector3 at = Player.transform.position + new Vector3(0, 20, 0);
		AIStatus astro = Spawn("Astro/E5", at).GetComponent<AIStatus>();
		GameHost.Frames(2);
		float armor = astro.Armor;

		Bullet miss = Spawn("Shots/PlayerBullet", at).GetComponent<Bullet>();
		// A HitChance below every roll makes the shot miss, so the Armor value stays as it was.
		miss.HitChance = -1;
		miss.BulletCreate(10, 10, "Player", 0, 0, 1, 0);
		GameHost.Frames(1);
		Assert.Equal(armor, astro.Armor);

		Bullet crit = Spawn("Shots/PlayerBullet", at).GetComponent<Bullet>();
		crit.HitChance = 100;
		// The expected loss of 20 is the 10 passed first, doubled by the 2 passed sixth, because
		// the crit value of 100 always hits.
		crit.BulletCreate(10, 10, "Player", 0, 100, 2, 0);
		GameHost.Frames(1);
		Assert.Equal(armor - 20, astro.Armor, 3);
		Assert.True(crit == null, "a shot that does not pierce ends on the hit");

		Bullet pierce = Spawn("Shots/PlayerBullet", at).GetComponent<Bullet>();
		pierce.HitChance = 100;
		// The damage is only 1, so the asteroid survives and the shot stays alive only because it
		// pierces.
		pierce.BulletCreate(1, 1, "Player", 0, 0, 1, 101);
		GameHost.Frames(1);
		Assert.True(pierce != null, "BreakChance above every roll pierces");
	}

	[Fact]
	public void DamageTakesTheShieldFirstThenTheArmorWithDefence()
	{
		StartMission();
		PlayerShip p = Player;
		// A hit of 30 with the shield at 75 leaves 45 of shield and no armor loss. The next hit of
		// 105 empties the 45 of shield, and the other 60 reaches the armor scaled by 1 - D / (D +
		// 50). For example, with D = 50 the scale is 0.5 and the armor falls from 75 to 45.
		p.Damage(30, 2, false);
		Assert.Equal(45f, p.Shield, 3);
		Assert.Equal(75f, p.Armor, 3);
		p.Damage(105, 2, false);
		Assert.Equal(0f, p.Shield);
		float armorFactor = 1 - p.FArmorDefence / (p.FArmorDefence + 50);
		Assert.Equal(75f - 60f * armorFactor, p.Armor, 3);
		float armor = p.Armor;
		p.Damage(armor + 3, 2, false);
		Assert.Equal(armor - (armor + 3) * armorFactor, p.Armor, 3);
		Assert.False(p.Destroyed, "the reduced hit is below the armor");
		// A shield defence of 25 takes effect only after PlayerStats recomputes the stats. A hit
		// of 50 then costs 50 × 0.75 = 37.5, which leaves 7.5 of shield and no armor loss.
		p.AShieldDefence = 25;
		p.PlayerStats();
		p.Shield = 45;
		armor = p.Armor;
		p.Damage(50, 2, false);
		Assert.Equal(45f - 50f * 0.75f, p.Shield, 3);
		Assert.Equal(armor, p.Armor, 3);
		int explosions = Count("Explosion");
		// Two fatal hits in a row must create only one more explosion, so a ship that is already
		// destroyed does not explode again.
		p.Damage(500, 2, true);
		p.Damage(500, 2, true);
		Assert.True(p.Destroyed);
		Assert.Equal(explosions + 1, Count("Explosion"));
	}

	[Fact]
	public void EnemyDeathCountsByItsType()
	{
		StartMission();
		GameSystem world = World;
		world.SpawnEnemy(1, "Elite", "A", 2);
		world.SpawnBoss(1, "Boss", "A");
		GameHost.Frames(2);
		AIStatus elite = Engine.ActiveObjects().First(g => g.name.StartsWith("EliteA1")).GetComponent<AIStatus>();
		AIStatus boss = Engine.ActiveObjects().First(g => g.name.StartsWith("BossA1")).GetComponent<AIStatus>();
		// Only the elite adds to ShipsCount. The boss is counted in BossCount, and both counts
		// fall to 0 after the deaths.
		Assert.Equal(1, world.ShipsCount);
		GameQuests quest = Find<GameQuests>("Player");
		quest.QuestActive = true;
		quest.QuestName = "HunterDestroy";
		quest.ProgressMax = 5;
		boss.Shield = 0;
		boss.Armor = 30;
		boss.ArmorDefence = 500;
		// With Shield 0, Armor 30 and ArmorDefence 500, a hit of 40 must leave 10 of armor, which
		// is 20 taken. The boss stays alive for the Death call below.
		boss.Damage(40, 0, "Player", false);
		Assert.Equal(10f, boss.Armor, 3);
		elite.Shield = 0;
		elite.Damage(100000, 0, "Player", false);
		// The second huge hit lands on a ship that is already dead, yet Kills is 1, so a death is
		// counted only once.
		elite.Damage(100000, 0, "Player", false);
		Assert.Equal(1, Player.Kills);
		// LastDamage decides who gets the kill when Death is called directly. The two deaths leave
		// two "Art(" drops, and only one of them adds to the HunterDestroy progress.
		boss.LastDamage = "Player";
		boss.Death();
		GameHost.Frames(1);
		Assert.Equal(0, world.ShipsCount);
		Assert.Equal(0, world.BossCount);
		Assert.Equal(2, Player.Kills);
		Assert.Equal(1, Stats.Achives.AProgressCount[Stats.Achives.AName.IndexOf("DestroyElite1")]);
		Assert.Equal(1, Stats.Achives.AProgressCount[Stats.Achives.AName.IndexOf("DestroyBoss1")]);
		Assert.Equal(2, Count("Art("));
		Assert.Equal(1f, quest.Progress);
	}

	[Fact]
	public void DamageZonesTickEveryoneInsideButTheirOwnSide()
	{
		StartMission();
		World.DamageMultiple = 2;
		Vector3 at = Player.transform.position + new Vector3(0, 30, 0);
		AIStatus[] allies = { Spawn("SecondAmmo/Dusk", at).GetComponent<AIStatus>(), Spawn("SecondAmmo/Dusk", at + new Vector3(1, 0, 0)).GetComponent<AIStatus>() };
		// Turning off their flight keeps both allies inside the zone, and the shield of 1000 keeps
		// them alive, so the entire loss can be measured from the shield.
		foreach (AIStatus ally in allies) { ally.GetComponent<AIFly>().enabled = false; ally.ShieldMax = ally.Shield = 1000; }
		DamageArea enemyZone = Spawn("Skills/Saber", at).GetComponent<DamageArea>();
		enemyZone.AreaCreate(10, 10, "Enemy", 0, 0, 1, 0);
		enemyZone.HitChance = 100;
		// The ally zone is placed on the player itself, and the player's shield must stay full.
		DamageArea allyZone = Spawn("Skills/Saber", Player.transform.position).GetComponent<DamageArea>();
		allyZone.AreaCreate(10, 10, "Ally", 0, 0, 1, 0);
		allyZone.HitChance = 100;
		GameHost.Wait(1.2f);
		// The entry hit and two ticks, each 10 times DamageMultiple 2, for both allies alike.
		Assert.Equal(60f, 1000 - allies[0].Shield, 3);
		Assert.Equal(60f, 1000 - allies[1].Shield, 3);
		Assert.Equal(Player.FShieldMax, Player.Shield);
		Assert.Empty(Errors);
	}

	[Fact]
	public void EnemyBaseBuildsItsGuardBeforeSendingIt()
	{
		StartMission();
		// The base is placed 60 units away and told to attack. After 35 s its guard must be
		// complete, with every defender set to guard.
		AIBase station = Spawn("Enemy/BaseA1", Player.transform.position + new Vector3(0, 60, 0)).GetComponent<AIBase>();
		station.AttackPlayer = true;
		GameHost.Wait(35);
		Assert.Equal(station.DefenderShipsMax, station.DefenderShips.Count);
		Assert.All(station.DefenderShips, d => Assert.True(d.GetComponent<AIFly>().Secury));
	}

	[Fact]
	public void AShipWhoseTargetIsDestroyedOrbitsItselfNotTheWreck()
	{
		StartMission();
		World.SpawnEnemy(1, "Hunter", "A", 2);
		GameHost.Frames(2);
		AIFly hunter = Engine.ActiveObjects().First(g => g.name.StartsWith("HunterA1")).GetComponent<AIFly>();
		Transform drone = Spawn("SecondAmmo/Dusk", hunter.transform.position + new Vector3(40, 0, 0));
		hunter.FindPlayer = false;
		hunter.Target = drone;
		GameHost.Frames(1);
		// Once the drone is destroyed and ResetPointTime is 0, the hunter picks a new move point
		// within 12 units of itself. That is far from the spot 40 units away where the drone
		// stood.
		Object.Destroy(drone.gameObject);
		GameHost.Frames(1);
		hunter.ResetPointTime = 0;
		GameHost.Frames(1);
		Assert.True(Vector2.Distance(hunter.MovePos, hunter.transform.position) < 12);
	}

	[Fact]
	public void AnAllyHeroComesFromTheBaseWhenItsTimerRunsOut()
	{
		StartMission();
		// Setting the timer to 0 brings the hero in within two frames: it is tagged Ally, appears
		// within 8 units of the StarBase and guards the player. When the timer runs out again, a
		// second HeroA1 must not appear.
		World.AllyHeroTimer = 0;
		GameHost.Frames(2);
		Transform hero = World.AllyHero;
		Assert.True(hero != null, "no ally hero");
		Assert.Equal("Ally", hero.tag);
		Assert.True(Vector3.Distance(hero.position, GameObject.Find("StarBase").transform.position) < 8);
		Assert.Equal(Player.transform, hero.GetComponent<AIFly>().TargetSecury);
		World.AllyHeroTimer = 0;
		GameHost.Frames(2);
		Assert.Equal(1, Count("HeroA1"));
		Assert.Empty(Errors);
	}

	[Fact]
	public void EnemiesLockOntoThePlayerAndHitIt()
	{
		StartMission();
		World.SpawnEnemy(2, "Hunter", "A", 4);
		GameHost.Wait(20);
		AIFly hunter = Engine.ActiveObjects().First(g => g.name.StartsWith("HunterA")).GetComponent<AIFly>();
		Assert.Equal(Player.transform, hunter.Target);
		Assert.True(Player.Shield < Player.FShieldMax, "enemy shots reach the shield");
		Assert.Empty(Errors);
	}

	[Fact]
	public void DeathEndsTheMissionWithResultsAndSavedRecords()
	{
		StartMission();
		Player.Kills = 3;
		Player.Damage(10000, 2, false);
		GameHost.Wait(Player.EndTimer + 1);
		Assert.Equal("GameMenu", Engine.SceneName);
		string screen = Screen();
		Assert.Contains("Defeat!", screen);
		Assert.Contains("Destroyed: 3", screen);
		// (125 + 120) × 0.4 = 98, and 98 × 1.6 = 156.8, which the int cast cuts to 156.
		int score = (int)((1 * 125 + 3 * 40) * 0.4f * 1.6f);
		Assert.Equal(score, Stats.Score);
		Assert.Contains("Score: " + score, screen);
		Click("Back");
		// The Records1 achievement takes the score as its progress once the results screen is left
		// with Back.
		Assert.Equal(score, Stats.Achives.AProgressCount[Stats.Achives.AName.IndexOf("Records1")]);
		Click("Statistics");
		Assert.Contains("Max score: " + score, Screen());
		Assert.Contains("Max destroyed: 3", Screen());
	}

	[Fact]
	public void PickupsFillTheCargoUntilFullAndTheBaseBuysIt()
	{
		StartMission();
		// The ship is moved away from the base at the origin, so the pickups stay in the cargo
		// until the ship returns.
		Player.transform.position = new Vector3(30, 0, 0);
		GameHost.Frames(1);
		Spawn("Drop/ResB1", Player.transform.position);
		Spawn("Drop/Exp2", Player.transform.position);
		Spawn("Drop/MoneyCase", Player.transform.position);
		GameHost.Frames(2);
		Assert.Equal(3, Player.Cargo);
		Assert.Equal(10f, Player.Exp);
		Assert.True(Player.Money > 0);

		Player.Cargo = Player.FCargoMax - 1;
		// With a single unit of cargo space left, the ore stays where it is and the HUD shows
		// GameTips[2].
		Transform ore = Spawn("Drop/ResC1", Player.transform.position);
		GameHost.Frames(2);
		Assert.True(ore != null);
		Assert.Equal(Stats.LoadText.GameTips[2], Hud.SMessageText);

		int money = Player.Money, cargo = Player.Cargo;
		Player.transform.position = Vector3.zero;
		GameHost.Frames(2);
		Assert.Equal(0, Player.Cargo);
		// At the base the whole cargo is sold for 3 each, so a cargo of 14 would add 42.
		Assert.Equal(money + 3 * cargo, Player.Money);
	}

	[Fact]
	public void EquippedItemsAndArtefactsRaiseTheShipStats()
	{
		Launch();
		Stats.Shop.AddItem("AddShield");
		Stats.Shop.EquipItem("AddShield");
		Click("Start");
		Click("Start");
		GameHost.Wait(5);
		// The equipped shield item lifts FShieldMax to 82.5, which the HUD shows as 82/82.
		// Equipped items do not count as StartedItems.
		Assert.Equal(82.5f, Player.FShieldMax);
		Assert.Contains("82/82", Screen());
		Assert.Empty(Stats.OpenItems.StartedItems);

		Player.AddNewItem("Damage");
		Player.AddNewItem("Damage");
		// Each Damage artefact adds a tenth of MinDamage, so two of them make AMinDamage 0.2 ×
		// MinDamage.
		Assert.Equal(Player.MinDamage * 0.2f, Player.AMinDamage, 4);
		Player.AddNewItem("TurretMk1");
		AITurret turret = Player.Artefacts.Last().GetComponent<Artefact>().SubObject.GetComponent<AITurret>();
		// The turret that comes with TurretMk1 takes 0.3 of the ship's MinDamage.
		Assert.Equal(Player.MinDamage * 0.3f, turret.MinDamage, 4);
	}

	[Fact]
	public void QuestsComeAfterNinetySecondsAndPayOnCompletion()
	{
		Launch();
		Stats.Dif = 1;
		Click("Start");
		Click("Start");
		// After 80 s no quest has arrived yet, and one must be active by 95 s.
		GameHost.Wait(80);
		GameQuests quest = Find<GameQuests>("Player");
		Assert.False(quest.QuestActive);
		GameHost.Wait(15);
		Assert.True(quest.QuestActive);
		Assert.Contains(quest.QuestInfo.Split('\n')[0], Screen());
		int money = Player.Money;
		// Adding Level × 1000 lets a reward that raises the level still count as a gain, even
		// though Exp starts again from a lower value.
		float exp = Player.Exp + Player.Level * 1000;
		quest.AddQuestProgress(quest.QuestName, quest.ProgressMax);
		GameHost.Frames(2);
		Assert.False(quest.QuestActive);
		Assert.True(Player.Money > money || Player.Exp + Player.Level * 1000 > exp);
		Assert.Equal(1, Stats.Achives.AProgressCount[Stats.Achives.AName.IndexOf("Quest1")]);
	}

	[Fact]
	public void ContainerSellsItsArtefactOnlyForEnoughMoney()
	{
		StartMission();
		UseZone box = Engine.ActiveObjects().First(g => g.name.StartsWith("Cont1")).GetComponent<UseZone>();
		Player.transform.position = box.transform.position + new Vector3(10, 0, 0);
		// The ship first waits 10 units off the box and then moves onto it, so it enters the box's
		// zone during play and does not start inside it.
		GameHost.Frames(2);
		Player.transform.position = box.transform.position;
		GameHost.Frames(2);
		Assert.Equal(box.transform, Player.UseTarget);
		// Without enough money, Use only shows GameTips[4] and the box stays.
		Assert.True(GameHost.Press("use"));
		Assert.Equal(Stats.LoadText.GameTips[4], Hud.SMessageText);
		Assert.True(box != null);

		Player.Money = box.SubCost + 5;
		Assert.True(GameHost.Press("use"));
		// The purchase takes exactly SubCost, which leaves 5, and it destroys the box. SubName can
		// still be read afterwards, because only the null comparison changes.
		Assert.Equal(5, Player.Money);
		Assert.True(box == null);
		GameHost.Frames(2);
		Assert.True(Player.FindArtefact(box.SubName) || Count("Art(") == 1);
	}

	[Fact]
	public void EscapeIsOfferedAfterTwoMinutesAndEndsTheMission()
	{
		Launch();
		Stats.Dif = 1;
		Click("Start");
		Click("Start");
		GameHost.Wait(4);
		Player.transform.position = new Vector3(15, 0, 0);
		GameHost.Wait(10);
		Player.transform.position = Vector3.zero;
		GameHost.Frames(2);
		// Before 120 s, returning to the base offers no escape target.
		Assert.True(Player.UseTarget == null, "no escape before 120 s");

		World.GameTimer = 121;
		Player.transform.position = new Vector3(15, 0, 0);
		GameHost.Frames(2);
		Player.transform.position = Vector3.zero;
		GameHost.Frames(2);
		Assert.True(GameHost.Press("use"));
		Assert.True(Player.EscapeLevel);
		Assert.Contains(Stats.LoadText.InterfaceText[8], Screen());
		// Going farther than EscapeDistance from the base cancels the escape and shows
		// GameTips[3]. After that the ship comes back and presses Use again.
		Player.transform.position = new Vector3(Player.EscapeDistance + 5, 0, 0);
		GameHost.Frames(2);
		Assert.False(Player.EscapeLevel);
		Assert.Equal(Stats.LoadText.GameTips[3], Hud.SMessageText);
		Player.transform.position = Vector3.zero;
		GameHost.Frames(2);
		Assert.True(GameHost.Press("use"));
		GameHost.Wait(Player.EscapeLevelRate + 8);
		Assert.Equal("GameMenu", Engine.SceneName);
		Assert.Contains("Victory!", Screen());
	}

	[Fact]
	public void LevelUpEnergyAndJumpCarryTheShipToTheNextStage()
	{
		StartMission();
		PlayerShip ship = Player;
		// At 26 of 30 Exp the ship is still level 1, yet the level bonuses already apply: 7.5 of
		// shield and a tenth of ShieldRestore.
		ship.Exp = 26;
		GameHost.Frames(1);
		Assert.Equal(1, ship.Level);
		Assert.Equal(30f, ship.MaxExp, 3);
		Assert.Equal(7.5f, ship.LShieldMax, 3);
		Assert.Equal(ship.ShieldRestore * 0.1f, ship.LShieldRes, 3);

		World.LevelDif = 3;
		World.GameTime = 2;
		ship.Energy = ship.MaxEnergy;
		ship.PowerTimer = 1;
		// With full energy and PowerTimer 1, two seconds are enough for PowerMax. The jump button
		// that appears then is button 2.
		GameHost.Wait(2);
		Assert.True(ship.PowerMax);
		Assert.Contains(Stats.LoadText.InterfaceText[5], Screen());
		Click("2");
		GameHost.Wait(9);
		Assert.Equal(1, Stats.CurrStage);
		// After the jump to stage 1, the same ship object carries on. LevelDif and GameTime keep
		// the values set before the jump.
		Assert.Same(ship, Player);
		Assert.Equal(1, Player.Level);
		Assert.True(Count("TurretA1") > 0);
		Assert.Equal(100f, Player.MaxEnergy);
		Assert.Equal(3, World.LevelDif);
		Assert.Equal(2, World.GameTime);
		Assert.Empty(Errors);
	}

	[Fact]
	public void PauseStopsTheGameAndLeavingEndsTheMissionAfresh()
	{
		StartMission();
		Stats.CDif = 3; Stats.CMin = 4; Stats.CSec = 10;
		Click("1");
		// Button 1 pauses the game by slowing time to 0.01, and Continue restores normal speed.
		Assert.Equal(0.01f, Time.timeScale);
		Click("Options");
		Click("Sound: on");
		Assert.Equal(1, Stats.Settng.SoundOff);
		Click("Exit");
		Click("Continue");
		Assert.Equal(1f, Time.timeScale);
		Click("1");
		Click("Exit");
		GameHost.Wait(8);
		Assert.Equal("GameMenu", Engine.SceneName);
		Assert.Contains("Defeat!", Screen());
		// Leaving through the pause menu counts as a defeat and clears CDif and CMin. The next
		// mission starts again from LevelDif 1 and GameTime 0.
		Assert.Equal(0, Stats.CDif);
		Assert.Equal(0, Stats.CMin);
		Click("Back");
		Click("Start");
		Click("Start");
		GameHost.Wait(4);
		Assert.Equal(1, World.LevelDif);
		Assert.Equal(0, World.GameTime);
	}
}
