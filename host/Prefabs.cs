// The host's part of Unity: the prefabs the scripts load from Resources, built in code with the
// components the scripts read, plain values and blank art.
using System.Collections.Generic;
using UnityEngine;
using static Host.Build;

namespace Host
{
	/// <summary>
	/// Each Register call pairs a Resources path with a function that builds that object from
	/// components and plain values.
	/// </summary>
	static class Prefabs
	{
		/// <summary>
		/// Each ship name becomes the path "PlayerShip/&lt;name&gt;", and each item becomes
		/// "Items/&lt;name&gt;".
		/// </summary>
		public static readonly string[] Ships = { "OsaMk1", "SparrowMk1", "PredatorMk1", "ShadowMk1", "ShadowMk2", "RinoMk1", "RinoMk2" };
		public static readonly string[] Items = { "AddCargo", "AddShield", "AddArmor", "ShieldRegen", "ArmorRegen", "Damage", "ShieldDefRegen",
			"ArmorDefRegen", "ShieldStay", "ArmorStay", "TurretMk1", "HunterSertificat", "StudentSertificat", "EnergyVampire" };

		public static void Register()
		{
			Resources.Register("GameStats", GameStats);
			Resources.Register("Main Camera", () => { GameObject go = Obj("Main Camera"); Add<GameCamera>(go, c => c.NoRotate = true); return go; });
			Resources.Register("GText", () =>
			{
				GameObject go = Obj("GText");
				Add<GameText>(go, t => { t.LifeTime = 1.5f; t.Speed = 1f; });
				Add<TextMesh>(go);
				Add<MeshRenderer>(go);
				return go;
			});
			Resources.Register("Spawns/EnemySpawn", () => { GameObject go = Obj("EnemySpawn"); Add<Spawner>(go, s => { s.ControlledSpawn = true; s.SpawnRadius = 5; }); return go; });
			// The name `n` is declared inside the loop so each lambda keeps its own. This gives
			// Backgrounds/Stars0 to Stars2.
			for (int i = 0; i < 3; i++) { string n = "Stars" + i; Resources.Register("Backgrounds/" + n, () => { GameObject go = Obj(n); Add<SpriteRenderer>(go); return go; }); }

			// Each foreach iteration has its own `ship` and `item`, so each lambda builds the
			// prefab named by its path.
			foreach (string ship in Ships) Resources.Register("PlayerShip/" + ship, () => PlayerShipPrefab(ship));
			foreach (string item in Items) Resources.Register("Items/" + item, () => Item(item));

			// Effects and shots.
			Resources.Register("Effects/Explosion", Explosion);
			Resources.Register("Effects/Spark", Spark);
			// The object takes the part of the path after the first slash: "SecondAmmo/JaarEffect"
			// gives "JaarEffect", and "Effects/Shot" gives "Shot".
			foreach (string e in new[] { "Effects/Shot", "SecondAmmo/JaarEffect", "SecondAmmo/MargaritaEffect", "SecondAmmo/OrcaEffect", "Skills/ExploreEffect" })
				Resources.Register(e, () => ShotEffect(e));
			// The numbers are speed, then hit chance.
			Resources.Register("Shots/PlayerBullet", () => BulletPrefab("PlayerBullet", 40, 90));
			Resources.Register("Shots/EnemyBullet", () => BulletPrefab("EnemyBullet", 30, 80));
			Resources.Register("SecondAmmo/Jaar", () => BulletPrefab("Jaar", 35, 90));
			Resources.Register("Shots/Blast", () => Blast("Blast", 3f, 0.5f));
			// For rockets the numbers are speed, then lifetime in seconds. Eclipse (speed 0,
			// lifetime 0.1) stays where it is launched.
			Resources.Register("SecondAmmo/Margarita", () => RocketPrefab("Margarita", 20, 3f));
			Resources.Register("SecondAmmo/Strike", () => RocketPrefab("Strike", 25, 3f));
			Resources.Register("SecondAmmo/Orca", () => RocketPrefab("Orca", 18, 3f));
			Resources.Register("Skills/Crusher", () => RocketPrefab("Crusher", 15, 3f));
			Resources.Register("Skills/Eclipse", () => RocketPrefab("Eclipse", 0, 0.1f));
			Resources.Register("Skills/Explore", () =>
			{
				GameObject go = RocketPrefab("Explore", 12, 4f);
				// Child 0 is the "Effect" child made by ShotBody, the rocket's only child at this
				// point, so the rocket and its damage area share one picture.
				Add<DamageArea>(go, a => { a.LifeTime = 4f; a.HitChance = 95; a.DamageRate = 0.5f; a.Effect = go.transform.GetChild(0); });
				return go;
			});
			// The Saber is a Blast with radius 4 that lasts 5 s. "Shots/Blast" has radius 3 and
			// lasts 0.5 s.
			Resources.Register("Skills/Saber", () => Blast("Saber", 4f, 5f));
			Resources.Register("Shots/Laser", () =>
			{
				GameObject go = Obj("Laser");
				Add<LineRenderer>(go);
				GameObject fx = Obj("Effect", go);
				Add<SpriteRenderer>(fx);
				Add<LaserEffect>(go, l => { l.LifeTime = 0.3f; l.Effect = fx.transform; });
				return go;
			});
			// Dusk flies with Secury off; SecureMk1 sets it and guards.
			Resources.Register("SecondAmmo/Dusk", () => AllyDrone("Dusk", false));
			Resources.Register("Skills/SecureMk1", () => AllyDrone("SecureMk1", true));
			Resources.Register("Ally/HeroA1", AllyHero);

			// Asteroids, enemies, bases, the caravan and quest targets.
			string rare = "ABCDE";
			// Twenty-five paths, Astro/A1 to Astro/E5. `rank` and `variant` are copied inside the
			// loop because a for variable is shared by all iterations. For example, "Astro/C4"
			// builds rank 3, variant 4.
			for (int r = 0; r < 5; r++)
				for (int v = 1; v <= 5; v++) { int rank = r + 1, variant = v; Resources.Register("Astro/" + rare[r] + v, () => Asteroid(rank, variant)); }
			foreach (string t in new[] { "A", "B" }) Resources.Register("Enemy/Turret" + t + "1", () => Turret("Turret" + t + "1"));
			// Hunters A1 to B3, where the path's number is the variant.
			for (int v = 1; v <= 3; v++) foreach (string t in new[] { "A", "B" }) { int n = v; Resources.Register("Enemy/Hunter" + t + n, () => EnemyShip("Hunter" + t + n, AIStatus.AddTyp.None, n, true)); }
			// Elites A1 to C2.
			for (int v = 1; v <= 2; v++) foreach (string t in new[] { "A", "B", "C" }) { int n = v; Resources.Register("Enemy/Elite" + t + n, () => EnemyShip("Elite" + t + n, AIStatus.AddTyp.Elite, n, true)); }
			foreach (string t in new[] { "A", "B", "C" })
			{
				Resources.Register("Enemy/Boss" + t + "1", () => EnemyShip("Boss" + t + "1", AIStatus.AddTyp.Boss, 1, true));
				// The defender value is a path without a number, for example "Enemy/HunterB",
				// which becomes the base's SpawnType.
				Resources.Register("Enemy/Base" + t + "1", () => EnemyBase("Base" + t + "1", "Enemy/Hunter" + t, true));
			}
			for (int v = 1; v <= 2; v++)
			{
				int n = v;
				// Quest pirates and quest bases are built with counted false, so their
				// DestroyCount is false. Every quest base gets "Enemy/HunterA" as its defender
				// path.
				Resources.Register("Quest/Pirat" + n, () => EnemyShip("Pirat" + n, AIStatus.AddTyp.Elite, n, false));
				Resources.Register("Quest/Base" + n, () => EnemyBase("QuestBase" + n, "Enemy/HunterA", false));
			}
			Resources.Register("EventEnemy/TraderA1", Trader);
			Resources.Register("Containers/Cont1", Container);

			// Drops and debris.
			for (int r = 0; r < 5; r++)
				for (int v = 1; v <= 4; v++) { int mine = r + 1; Resources.Register("Drop/Res" + rare[r] + v, () => Drop("Mine" + mine)); }
			// Exp1 to Exp5 map one-to-one to names, unlike the resource drops above. There, every
			// variant of a letter gives the same name: Drop/ResC2 and Drop/ResC4 both build
			// "DropMine3".
			for (int v = 1; v <= 5; v++) { int n = v; Resources.Register("Drop/Exp" + n, () => Drop("Exp" + n)); }
			foreach (string d in new[] { "Armor1", "Shield1", "Energy1", "MoneyCase", "IC", "BMC" }) Resources.Register("Drop/" + d, () => Drop(d));
			// "Drop/Ammo50" builds "DropWeaponContainer50".
			foreach (int a in new[] { 25, 50, 100 }) Resources.Register("Drop/Ammo" + a, () => Drop("WeaponContainer" + a));
			Resources.Register("Drop/Art", () => Drop("Artefact"));
			// The "Astro" and "Ship" prefixes are the two values Status gives AIStatus.PartsType.
			foreach (string p in new[] { "Astro", "Ship" })
				for (int v = 1; v <= 3; v++) { string n = p + v; Resources.Register("Parts/" + n, () => Part(n)); }
		}

		// Components in this order: GameStats starts before Settings and GameShop read it.
		static GameObject GameStats()
		{
			GameObject go = Obj("GameStats");
			// The difficulty starts at 3.
			Add<GameStats>(go, s => s.Dif = 3);
			Add<Settings>(go);
			Add<Text>(go, t => { t.GameLang = Text.Lang.RUS; t.LangNum = 0; });
			Add<Story>(go);
			Add<Achivements>(go);
			Add<GameShop>(go);
			Add<OpenedItems>(go);
			Add<Soomla.Store.Example.BlackStore>(go);
			return go;
		}

		static GameObject PlayerShipPrefab(string name)
		{
			// The ship is tagged Player on the default layer, so it collides with shots and zones.
			GameObject ship = Obj(name, tag: "Player");
			Add<SpriteRenderer>(ship);
			Add<Rigidbody2D>(ship, r => r.drag = 3f);
			Add<PolygonCollider2D>(ship, c => c.radius = 1f);
			GameObject hull = Obj("Hull", ship);
			Add<SpriteRenderer>(hull);
			GameObject effects = Obj("Effects", ship);
			// The engine glow sits one unit behind the ship's centre.
			Add<ParticleRenderer>(Obj("EngineGlow", effects, 0, -1));
			GameObject fly = Obj("FlyEffect", ship);
			Add<ParticleRenderer>(fly);
			// The fly effect is built inactive.
			fly.SetActive(false);
			// Two muzzles at ±0.4 sideways and 1.2 ahead; the launcher for second ammo is 1.4
			// ahead.
			List<Transform> muzzles = new List<Transform> { Obj("Muzzle1", ship, -0.4f, 1.2f).transform, Obj("Muzzle2", ship, 0.4f, 1.2f).transform };
			Transform launcher = Obj("Launcher", ship, 0, 1.4f).transform;
			// Both navigators are built the same way; only the base navigator starts shown.
			Navigator baseNav = Navigator(ship, "BaseNavigator", true), questNav = Navigator(ship, "QuestNavigator", false);
			GameObject background = Obj("Background", ship);
			Add<BackgroundMove>(background, b => { b.PlayerPos = ship.transform; b.MoveSpeed = 4f; });

			GameObject panel = Obj("ControlPanel", ship);
			GameObject move = Obj("MoveStick", panel);
			// The move stick moves the ship's own transform on both axes by deflection × speed ×
			// deltaTime. Speed defaults to (1,1), and XTI/YTI stay Translate, so movement is along
			// world axes.
			EasyJoystick moveStick = Add<EasyJoystick>(move, j => { j.XTarget = ship.transform; j.YTarget = ship.transform; });
			GetPlayerSpeed speed = Add<GetPlayerSpeed>(move, g => { g.Joystick = moveStick; g.SpeedModify = 1f; });
			Add<JoystickSize>(move);
			GameObject turn = Obj("TurnStick", panel);
			// The turn stick has no targets, so it moves nothing itself; ShipRotation turns the
			// ship from it.
			EasyJoystick turnStick = Add<EasyJoystick>(turn);
			Add<ShipRotation>(turn, r => { r.Ship = ship.transform; r.Joystick = turnStick; });
			// When pressed while active, each of these buttons sends its message to the ship
			// through SendMessage.
			EasyButton Button(string buttonName, string message) { return Add<EasyButton>(Obj(buttonName, panel), b => { b.receiverGameObject = ship; b.Message = message; }); }
			EasyButton fire = Button("Fire", "Fire"), subFire = Button("SubFire", "SecondFire"), skill = Button("Skill", "UseSkill");
			Button("AutoFire", "AutoFireChange");
			GameObject use = Obj("Use", panel);
			// The Use button is built without a receiver, so EasyButton.Press returns false for it
			// while receiverGameObject stays null. InterfaceSystem gets it as UseButton.
			Add<EasyButton>(use, b => b.Message = "UseItem");

			// Each name comes from the enum value, for example "ThrusterLeft". Every thruster
			// reads the move stick's transform.
			foreach (ThusterSystem.Thr type in new[] { ThusterSystem.Thr.Forward, ThusterSystem.Thr.Left, ThusterSystem.Thr.Right, ThusterSystem.Thr.Back })
			{
				GameObject thruster = Obj("Thruster" + type, ship);
				Add<ParticleRenderer>(thruster);
				Add<ThusterSystem>(thruster, t => { t.ThusterMaster = move.transform; t.ThusterType = type; t.ThusterMax = 1f; t.ThusterMin = 1.5f; });
			}
			// PlayerShip is added after all the children because Build.Add runs the setter at
			// once, and the setter reads them. The new component is then handed to the
			// GetPlayerSpeed made earlier.
			speed.Stats = Add<PlayerShip>(ship, p =>
			{
				p.Bullet = Prefab("Shots/PlayerBullet");
				p.Effect = Prefab("Effects/Shot");
				p.DestroyEffect = Prefab("Effects/Explosion");
				p.BulPos = muzzles;
				p.SecondBulPos = launcher;
				p.BaseNavigator = baseNav;
				p.TargetQuestIndicator = questNav;
				p.BFire = fire; p.BSubFire = subFire; p.BSkill = skill;
				p.ControlPanel = panel.transform;
				p.Effects = effects.transform;
				p.FlyEffect = fly;
				p.PlayerShipLoad = hull;
				p.EndTimer = 5f;
				p.BaseDistanceMax = 350f;
				p.TeleportRate = 10f;
				p.EscapeDistance = 20f;
			});
			Add<InterfaceSystem>(ship, i =>
			{
				i.GameSkin = new GUISkin();
				i.UseButton = use;
				i.ShieldBar = new Texture2D(); i.ArmorBar = new Texture2D(); i.CargoBar = new Texture2D(); i.AmmoBar = new Texture2D();
			});
			Add<GameQuests>(ship);
			return ship;
		}

		static Navigator Navigator(GameObject ship, string name, bool show)
		{
			GameObject go = Obj(name, ship);
			// The arrow sits two units along the navigator's local x.
			GameObject arrow = Obj("NavSprite", go, 2f, 0);
			Add<SpriteRenderer>(arrow);
			return Add<Navigator>(go, n => { n.NavSprite = arrow; n.ShowNavigator = show; });
		}

		static GameObject Item(string name)
		{
			GameObject go = Obj(name);
			Artefact art = Add<Artefact>(go, a => { a.Name = name; a.Type = "AddStats"; });
			// Every item is an "AddStats" artefact except TurretMk1. That one becomes "Turrets",
			// with a 20-radius trigger child carrying a turret that fires player bullets.
			if (name == "TurretMk1")
			{
				art.Type = "Turrets";
				GameObject gun = Range(go, "Turret", 20f);
				art.SubObject = gun.transform;
				Add<AITurret>(gun, t => { t.Bullet = Prefab("Shots/PlayerBullet"); t.FireRate = 90; t.GunAmmoMax = 1; t.MaxFireDistance = 20; t.BulletCount = 1; t.CritChance = 5; t.CritDamage = 1.5f; });
			}
			return go;
		}

		static GameObject Explosion()
		{
			GameObject go = Obj("Explosion");
			ParticleEmitter emitter = Add<ParticleEmitter>(go);
			Add<ParticleRenderer>(go);
			// The effect runs from 0 to 0.5 s, and the object is destroyed on a 2 s timer.
			Add<EffectLife>(go, e => { e.StartT = 0; e.EndT = 0.5f; e.MaxPower = 1f; e.Particle = emitter; });
			Add<EffectDestroy>(go, e => { e.Timer = 2f; e.DestroyPower = 1f; });
			return go;
		}

		static GameObject Spark()
		{
			GameObject go = Obj("Spark");
			SpriteRenderer sprite = Add<SpriteRenderer>(go);
			Add<SubEffect>(go);
			// The spark's destroy timer is 0.3 s and is tied to its sprite.
			Add<EffectDestroy>(go, e => { e.Timer = 0.3f; e.DestroyPower = 0.3f; e.SpriteR = sprite; });
			return go;
		}

		static GameObject ShotEffect(string path)
		{
			GameObject go = Obj(path.Substring(path.IndexOf('/') + 1));
			Add<AudioSource>(go);
			Add<SoundEffect>(go);
			// The sound effect object is destroyed after 0.5 s.
			Add<EffectDestroy>(go, e => { e.Timer = 0.5f; e.DestroyPower = 0.5f; });
			return go;
		}

		// A shot: a trigger on the Shot layer with an "Effect" child for its picture.
		static GameObject ShotBody(string name, float radius, out GameObject fx)
		{
			GameObject go = Obj(name, layer: Shot);
			Circle(go, radius, true);
			// The picture child is also on the Shot layer, so like the body it ignores other shots
			// and zones.
			fx = Obj("Effect", go, layer: Shot);
			Add<SpriteRenderer>(fx);
			return go;
		}

		static GameObject BulletPrefab(string name, float speed, float hitChance)
		{
			// Bullets have a trigger radius of 0.2, rockets 0.3.
			GameObject go = ShotBody(name, 0.2f, out GameObject fx);
			Add<ToRotate>(fx, t => t.MasterRotate = true);
			GameObject trail = Obj("Trail", go, layer: Shot);
			TrailEffect trailEffect = Add<TrailEffect>(trail, t => t.DestroyTimer = 0.3f);
			Add<Bullet>(go, b => { b.Speed = speed; b.HitChance = hitChance; b.Spark = Prefab("Effects/Spark"); b.Effect = fx.transform; b.Trail = trailEffect; });
			// The fly time is 1.5 s.
			Add<FlyObject>(go, f => { f.NeedDestroy = true; f.DestroyTimer = 1.5f; });
			return go;
		}

		static GameObject RocketPrefab(string name, float speed, float lifeTime)
		{
			GameObject go = ShotBody(name, 0.3f, out GameObject fx);
			Add<Rocket>(go, r =>
			{
				// Every rocket has hit chance 95 and turn speed 10. On impact it uses the
				// explosion as its spark and "Shots/Blast" as its damage area.
				r.Speed = speed; r.RotSpeed = 10; r.HitChance = 95; r.SelfDestroy = true; r.LifeTime = lifeTime;
				r.Spark = Prefab("Effects/Explosion"); r.Effect = fx.transform; r.DamageArea = Prefab("Shots/Blast");
			});
			return go;
		}

		static GameObject Blast(string name, float radius, float lifeTime)
		{
			GameObject go = ShotBody(name, radius, out GameObject fx);
			Add<DamageArea>(go, a => { a.LifeTime = lifeTime; a.HitChance = 95; a.DamageRate = 0.5f; a.Effect = fx.transform; });
			return go;
		}

		static AIStatus Status(GameObject go, AIStatus.AddTyp type, float armor, float shield, float minDamage, float maxDamage, int rate, bool ship)
		{
			return Add<AIStatus>(go, s =>
			{
				// Only ships generate a pilot.
				s.AddType = type; s.Ship = ship; s.GeneratePilot = ship;
				// Armor and shield start full, equal to their maximum.
				s.ArmorMax = armor; s.Armor = armor; s.ShieldMax = shield; s.Shield = shield;
				s.MinDamage = minDamage; s.MaxDamage = maxDamage; s.CritChance = 5; s.CritDamage = 1.5f;
				// One rate value sets both the drop rate and the experience rate. An asteroid of
				// rank 4 gets 4 for both.
				s.DropRate = rate; s.ExpRate = rate; s.DropCountMin = 1; s.DropCountMax = 3; s.ExpCountMin = 1; s.ExpCountMax = 3;
				s.CreditDropMin = 1; s.CreditDropMax = 3; s.PartsType = ship ? "Ship" : "Astro"; s.PartsCountMin = 1; s.PartsCountMax = 3; s.MaxParts = 4;
				s.DeathEffect = Prefab("Effects/Explosion");
			});
		}

		static void Gun(GameObject owner, float range, bool laser)
		{
			// The trigger radius and MaxFireDistance are the same range; a laser fires at rate 30,
			// a gun at 60.
			GameObject gun = Range(owner, laser ? "Laser" : "Gun", range);
			Add<AITurret>(gun, t =>
			{
				t.Master = owner.transform; t.Laser = laser; t.GetPrimaryStats = true;
				t.Bullet = Prefab(laser ? "Shots/Laser" : "Shots/EnemyBullet"); t.Effect = Prefab("Effects/Shot");
				t.FireRate = laser ? 30 : 60; t.GunAmmoMax = 5; t.CaseRate = 2; t.MaxFireDistance = range; t.BulletCount = 1;
				t.CritChance = 5; t.CritDamage = 1.5f;
			});
		}

		static GameObject Asteroid(int rank, int variant)
		{
			GameObject go = Obj("Asteroid", tag: "Enemy");
			Add<SpriteRenderer>(go);
			// "Astro/C4" (rank 3, variant 4) gets radius 0.8 + 0.4 = 1.2, armor 24 + 8 = 32, no
			// shield or damage, and rate 3.
			Circle(go, 0.8f + 0.1f * variant);
			Status(go, AIStatus.AddTyp.None, 8 * rank + 2 * variant, 0, 0, 0, rank, false);
			Add<ObjRotate>(go, o => { o.RandomRotate = true; o.Astro = true; });
			return go;
		}

		static GameObject Turret(string name)
		{
			GameObject go = Obj(name, tag: "Enemy");
			Add<SpriteRenderer>(go);
			Circle(go, 1f);
			// A turret is not a ship, so it has no pilot, but its PartsType is set to "Ship"
			// afterwards.
			Status(go, AIStatus.AddTyp.None, 40, 20, 2, 4, 2, false).PartsType = "Ship";
			Gun(go, 20f, false);
			return go;
		}

		static GameObject EnemyShip(string name, AIStatus.AddTyp type, int variant, bool counted)
		{
			// Boss 8, Elite 2, otherwise 1, raised 20% per variant above 1. For HunterA3, 1 × 1.4
			// gives armor 42, shield 14 and damage 2.8–5.6. For BossA1, 8 gives armor 240 and
			// shield 80.
			float power = (type == AIStatus.AddTyp.Boss ? 8 : type == AIStatus.AddTyp.Elite ? 2 : 1) * (1 + 0.2f * (variant - 1));
			GameObject go = Obj(name, tag: "Enemy");
			Add<SpriteRenderer>(go);
			Circle(go, type == AIStatus.AddTyp.Boss ? 2f : 1.2f);
			// The drop rate is 4 for a boss, 2 for an elite and 1 otherwise.
			AIStatus status = Status(go, type, 30 * power, 10 * power, 2 * power, 4 * power, type == AIStatus.AddTyp.Boss ? 4 : type == AIStatus.AddTyp.Elite ? 2 : 1, true);
			status.DestroyCount = counted;
			// Only elites and bosses drop items.
			status.ItemDrop = type != AIStatus.AddTyp.None;
			Add<AIFly>(go, f =>
			{
				// Bosses fly at speed 5; all others fly at 7.
				f.FindPlayer = true; f.Speed = type == AIStatus.AddTyp.Boss ? 5 : 7; f.RotSpeed = 10; f.OrbitDistance = 8;
				f.MaxDistance = 400; f.ResetPointRate = 2; f.FireDistance = 40; f.MinDistanceMove = 3;
			});
			GameObject locator = Range(go, "Locator", 30f);
			Add<AILocator>(locator, l => { l.Master = go.transform; l.ShipLocator = true; l.MasterType = "Enemy"; l.MaxTargetDistance = 40; });
			Gun(go, 25f, false);
			// A boss carries a second gun, a laser with range 20.
			if (type == AIStatus.AddTyp.Boss) Gun(go, 20f, true);
			return go;
		}

		static GameObject EnemyBase(string name, string defenders, bool counted)
		{
			GameObject go = Obj(name, tag: "Enemy");
			Add<SpriteRenderer>(go);
			Circle(go, 3f);
			// Every base has armor 500, shield 200 and rate 5; only quest bases are built with
			// counted false.
			Status(go, AIStatus.AddTyp.Base, 500, 200, 4, 7, 5, false).DestroyCount = counted;
			Add<AIBase>(go, b =>
			{
				// SpawnType is the defender path given by Register, for example "Enemy/HunterA".
				b.SpawnType = defenders; b.SpawnMaxNum = 4; b.DefenderShipsMax = 3; b.DefenderSpawnRate = 15; b.DefenderMaxRadius = 15;
				b.AttackRate = 60; b.AttackTime = 60;
			});
			GameObject locator = Range(go, "Locator", 30f);
			Add<AILocator>(locator, l => { l.Master = go.transform; l.ShipLocator = false; l.MasterType = "Enemy"; l.MaxTargetDistance = 40; });
			Gun(go, 25f, false);
			return go;
		}

		static GameObject Trader()
		{
			GameObject go = Obj("TraderA1", tag: "Ally");
			Add<SpriteRenderer>(go);
			Circle(go, 2f);
			AIStatus status = Status(go, AIStatus.AddTyp.None, 200, 100, 0, 0, 3, true);
			Add<AIFly>(go, f =>
			{
				f.PathMove = true; f.Secury = true; f.Speed = 4; f.RotSpeed = 8; f.OrbitDistance = 2;
				f.MaxDistance = 400; f.ResetPointRate = 1; f.FireDistance = 40; f.MinDistanceMove = 5;
			});
			return go;
		}

		static GameObject AllyDrone(string name, bool guard)
		{
			GameObject go = Obj(name, tag: "Ally");
			Add<SpriteRenderer>(go);
			Circle(go, 0.8f);
			// Drones and the ally hero drop nothing.
			Status(go, AIStatus.AddTyp.None, 20, 10, 2, 4, 1, true).NoDrop = true;
			AIFly fly = Add<AIFly>(go, f =>
			{
				f.Secury = guard; f.Speed = 8; f.RotSpeed = 12; f.OrbitDistance = 6;
				f.MaxDistance = 400; f.ResetPointRate = 2; f.FireDistance = 30; f.MinDistanceMove = 3;
			});
			GameObject locator = Range(go, "Locator", 25f);
			// Ally locators use master type "Player" where enemies use "Enemy".
			Add<AILocator>(locator, l => { l.Master = go.transform; l.ShipLocator = true; l.MasterType = "Player"; l.MaxTargetDistance = 30; });
			GameObject gun = Range(go, "Gun", 20f);
			Add<AITurret>(gun, t =>
			{
				t.Master = go.transform; t.GetPrimaryStats = true; t.Bullet = Prefab("Shots/PlayerBullet");
				t.FireRate = 90; t.GunAmmoMax = 5; t.CaseRate = 2; t.MaxFireDistance = 20; t.BulletCount = 1;
			});
			return go;
		}

		// The ally hero GameSystem sends from the StarBase: it guards the Player (its Spawner case sets
		// TargetSecury) and, as AddType Elite, takes an ally hero's pilot and voice.
		static GameObject AllyHero()
		{
			GameObject go = AllyDrone("HeroA1", true);
			AIStatus status = go.GetComponent<AIStatus>();
			// The chained assignments set both the maximum and the current value, so the hero
			// starts with armor 120 and shield 60 instead of the drone's 20 and 10.
			status.AddType = AIStatus.AddTyp.Elite; status.ArmorMax = status.Armor = 120; status.ShieldMax = status.Shield = 60;
			return go;
		}

		static GameObject Container()
		{
			// The container is a radius-3 trigger on the Zone layer with a price text 1.5 units
			// above it.
			GameObject go = Obj("Container", layer: Zone);
			Add<SpriteRenderer>(go);
			Circle(go, 3f, true);
			GameObject price = Obj("Price", go, 0, 1.5f);
			Add<TextMesh>(price);
			Add<MeshRenderer>(price);
			Add<UseZone>(go, z => { z.Name = "SaleArtefact"; z.ItemUse = go; z.SubTrans = price.transform; });
			return go;
		}

		static GameObject Drop(string name)
		{
			// The object name is "Drop" plus the name, for example "DropArtefact". It is a
			// radius-0.6 trigger on the Zone layer.
			GameObject go = Obj("Drop" + name, layer: Zone);
			Add<SpriteRenderer>(go);
			Add<Rigidbody2D>(go, r => r.drag = 1.5f);
			Circle(go, 0.6f, true);
			Add<DropItems>(go, d => d.Name = name);
			return go;
		}

		static GameObject Part(string name)
		{
			// A part has a body but no collider, and it is destroyed on a 3 s timer.
			GameObject go = Obj(name);
			SpriteRenderer sprite = Add<SpriteRenderer>(go);
			Add<Rigidbody2D>(go, r => r.drag = 0.5f);
			Add<Visible>(go);
			Add<EffectDestroy>(go, e => { e.Timer = 3f; e.DestroyPower = 1f; e.SpriteR = sprite; });
			return go;
		}
	}
}
