// The host's part of Unity: small helpers to build scene objects and prefabs in code.
using System;
using UnityEngine;

namespace Host
{
	static class Build
	{
		// Layers: ships, asteroids and the player on the default layer; shots and area damage on
		// Shot; range triggers, drops and use zones on Zone. Shots end on neither of the others.
		public const int Shot = 8, Zone = 9;

		public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, string tag = "Untagged", int layer = 0)
		{
			GameObject go = new GameObject(name) { tag = tag, layer = layer };
			if (parent != null) go.transform.parent = parent.transform;
			go.transform.localPosition = new Vector3(x, y, 0);
			return go;
		}

		public static T Add<T>(GameObject go, Action<T> set = null) where T : Component
		{
			T c = go.AddComponent<T>();
			set?.Invoke(c);
			return c;
		}

		public static Transform Prefab(string path) { return Resources.Load<Transform>(path); }

		public static CircleCollider2D Circle(GameObject go, float radius, bool trigger = false)
		{
			return Add<CircleCollider2D>(go, c => { c.radius = radius; c.isTrigger = trigger; });
		}

		// A child that only sees what enters its radius.
		public static GameObject Range(GameObject parent, string name, float radius)
		{
			GameObject go = Obj(name, parent, layer: Zone);
			Circle(go, radius, true);
			return go;
		}
	}
}
