// The host's part of Unity: the two scenes, "GameMenu" and "Test", built in code when a level
// loads. Objects are created in the order the scripts rely on (spawners before GameSystem).
using System.Collections.Generic;
using UnityEngine;
using static Host.Build;

namespace Host
{
	static class Scenes
	{
		public static void Register()
		{
			// The keys are the names passed to LoadLevel; GameHost.Start loads "GameMenu".
			Engine.Scenes["GameMenu"] = GameMenu;
			Engine.Scenes["Test"] = Test;
		}

		static void GameMenu()
		{
			// The menu camera is built directly rather than from the "Main Camera" prefab.
			GameObject camera = Obj("Main Camera");
			GameObject background = Obj("MenuBackground");
			Add<SpriteRenderer>(background);
			Add<RandomMove>(background);
			Add<SU_Planet>(Obj("Planet", background, 3f, 1f), p => p.planetRotation = new Vector3(0, 10, 0));
			// The background starts inactive and reaches MenuInterface through its Scenes list.
			background.SetActive(false);
			AdMobPlugin ads = Add<AdMobPlugin>(camera);
			Add<MenuInterface>(camera, m => { m.MenuSkin = new GUISkin(); m.Scenes = new List<GameObject> { background }; m.AdPlug = ads; });
			GameObject music = Obj("Music");
			Add<AudioSource>(music);
			Add<MusicEffect>(music);
		}

		static void Test()
		{
			List<Transform> spawners = new List<Transform>();
			for (int x = -1; x <= 1; x++)
				for (int y = -1; y <= 1; y++)
				{
					// The nine spawners lie on a 180-unit grid, named by how many came before.
					// With x as the outer loop, AstroSpawn0 is at (-180,-180) and AstroSpawn1 at
					// (-180,0).
					GameObject spawn = Obj("AstroSpawn" + spawners.Count, null, x * 180f, y * 180f);
					Add<Spawner>(spawn, s => { s.ControlledSpawn = true; s.SpawnRadius = 70f; });
					spawners.Add(spawn.transform);
				}

			// The route is built from its end so each MovePoint can point at the next:
			// CaravanSpawn (-250,250), then RoutePoint1 (-100,100), then RoutePoint2 (100,-60),
			// then RouteEnd (250,-250).
			GameObject routeEnd = Obj("RouteEnd", null, 250f, -250f);
			GameObject point2 = Obj("RoutePoint2", null, 100f, -60f);
			Add<MovePoint>(point2, m => m.NextPoint = routeEnd.transform);
			GameObject point1 = Obj("RoutePoint1", null, -100f, 100f);
			Add<MovePoint>(point1, m => m.NextPoint = point2.transform);
			GameObject caravan = Obj("CaravanSpawn", null, -250f, 250f);
			Add<Spawner>(caravan, s => { s.ControlledSpawn = true; s.SpawnRadius = 3f; s.STarget = point1.transform; });

			// The star base sits at the origin as a radius-4 trigger on the Zone layer. It is the
			// "EscapeLevel" use zone and also a spawner.
			GameObject starBase = Obj("StarBase", layer: Zone);
			Add<SpriteRenderer>(starBase);
			Circle(starBase, 4f, true);
			Add<UseZone>(starBase, z => { z.Name = "EscapeLevel"; z.ItemUse = starBase; });
			Add<Spawner>(starBase, s => { s.ControlledSpawn = true; s.SpawnRadius = 5f; });

			GameObject background = Obj("Background");
			Add<RandBackgroundLoad>(background, r => { r.LoadPath = "Backgrounds/Stars"; r.MaxGenerateNumber = 3; });

			GameObject system = Obj("GameSystem");
			// GameSystem gets the nine asteroid spawner transforms, the caravan spawner and the
			// first route point.
			Add<GameSystem>(system, g => { g.AstroSpawner = spawners; g.CaravanSpawner = caravan.transform; g.CaravanStartPoint = point1.transform; });
		}
	}
}
