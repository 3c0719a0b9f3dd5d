// Stand-in for the Unity engine (not Unity itself): the frame loop the host drives. It keeps
// Unity's order: level load, Start, FixedUpdate, 2D triggers, Update, visibility, OnGUI, then the
// end-of-frame Destroy. Awake runs when an object becomes active; a script exception is printed
// and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Callbacks
		{
			public Action Awake, Start, Update, FixedUpdate, OnGUI, Visible, Invisible;
			public Action<Collider2D> Enter, Stay, Exit;
			public bool seen;
		}

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static int building;
		internal static bool buildingAsset;
		internal static string pendingLevel;
		static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		static readonly List<Object> destroying = new List<Object>();
		static Dictionary<(Collider2D, Collider2D), bool> contacts = new Dictionary<(Collider2D, Collider2D), bool>();
		static readonly Dictionary<string, int> errors = new Dictionary<string, int>();

		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		public static string SceneName { get; private set; }
		public static Action<string> ErrorOutput = Console.Error.WriteLine;
		// Half the height of the view of "Main Camera", in world units.
		public static float ViewHalfHeight = 12f;

		public static void Reset()
		{
			roots.Clear(); starting.Clear(); destroying.Clear(); contacts.Clear(); errors.Clear();
			Resources.loaded.Clear(); Resources.builders.Clear(); Scenes.Clear(); Physics2D.ignored.Clear();
			Input.held.Clear(); GUI.LastScreen.Clear(); GUI.pendingClick = null;
			pendingLevel = null; SceneName = null; building = 0; buildingAsset = false;
			Time.time = 0; Time.timeScale = 1; Application.quitRequested = false;
		}

		public static IEnumerable<GameObject> ActiveObjects()
		{
			List<GameObject> top = new List<GameObject>(roots);
			foreach (GameObject root in top)
				if (!root.destroyed && root.selfActive)
					foreach (GameObject go in Tree(root)) yield return go;
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				if (!child.destroyed && child.gameObject.selfActive)
					foreach (GameObject g in Tree(child.gameObject)) yield return g;
		}

		public static void Step()
		{
			if (pendingLevel != null) LoadPendingLevel();
			RunStarts();
			// FixedUpdate and the physics step run exactly once per Step, whereas Unity runs them
			// zero or more times per frame to keep a fixed timestep.
			foreach (MonoBehaviour mb in Behaviours()) if (Runs(mb)) Run(mb, mb.callbacks.FixedUpdate, "FixedUpdate");
			Physics();
			RunStarts();
			foreach (MonoBehaviour mb in Behaviours()) if (Runs(mb)) Run(mb, mb.callbacks.Update, "Update");
			Visibility();
			GUI.recording = new List<GUI.Element>();
			// OnGUI is called once per frame here, while Unity calls it once for each GUI event,
			// so several times in one frame.
			foreach (MonoBehaviour mb in Behaviours())
				if (Runs(mb) && mb.callbacks.OnGUI != null) { GUI.color = Color.white; Run(mb, mb.callbacks.OnGUI, "OnGUI"); }
			GUI.LastScreen = GUI.recording;
			GUI.pendingClick = null;
			EndOfFrame();
			Time.time += Time.deltaTime;
		}

		static bool Runs(MonoBehaviour mb) { return mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy; }

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in ActiveObjects())
				foreach (Component c in go.components) if (c is MonoBehaviour mb) list.Add(mb);
			return list;
		}

		static void LoadPendingLevel()
		{
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject root in roots.ToArray()) if (!root.keepOnLoad) DestroyTree(root);
			if (!Scenes.TryGetValue(level, out Action build)) { ErrorOutput("Level '" + level + "' is not in the build"); return; }
			SceneName = level;
			building++;
			try { build(); }
			finally { building--; }
			foreach (GameObject root in roots.ToArray()) if (root.selfActive) AwakeTree(root);
		}

		// Start runs once, before the script's first update, and only while it is enabled and active.
		static void RunStarts()
		{
			bool progress = true;
			while (progress)
			{
				progress = false;
				MonoBehaviour[] batch = starting.ToArray();
				starting.Clear();
				foreach (MonoBehaviour mb in batch)
				{
					if (mb.destroyed) continue;
					if (!mb.enabled || !mb.gameObject.activeInHierarchy) { starting.Add(mb); continue; }
					mb.started = true;
					progress = true;
					Run(mb, mb.callbacks.Start, "Start");
				}
			}
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (mb.awoken) return;
			mb.awoken = true;
			mb.callbacks = Bind(mb);
			Run(mb, mb.callbacks.Awake, "Awake");
			starting.Add(mb);
		}

		internal static void AwakeTree(GameObject go)
		{
			foreach (GameObject g in Tree(go))
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour mb && !mb.destroyed) Wake(mb);
		}

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		static Dictionary<string, MethodInfo> Methods(Type type)
		{
			if (methods.TryGetValue(type, out Dictionary<string, MethodInfo> found)) return found;
			Dictionary<string, MethodInfo> map = new Dictionary<string, MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!map.ContainsKey(m.Name) && m.ReturnType == typeof(void) && m.GetParameters().Length <= 1) map[m.Name] = m;
			return methods[type] = map;
		}

		static Callbacks Bind(MonoBehaviour mb)
		{
			Dictionary<string, MethodInfo> m = Methods(mb.GetType());
			Action A(string n) { return m.TryGetValue(n, out MethodInfo mi) && mi.GetParameters().Length == 0 ? (Action)mi.CreateDelegate(typeof(Action), mb) : null; }
			Action<Collider2D> C(string n) { return m.TryGetValue(n, out MethodInfo mi) && mi.GetParameters().Length == 1 && mi.GetParameters()[0].ParameterType == typeof(Collider2D) ? (Action<Collider2D>)mi.CreateDelegate(typeof(Action<Collider2D>), mb) : null; }
			// Only these messages are bound, so OnEnable, OnDisable, OnDestroy, LateUpdate and the
			// OnCollision2D messages are never sent, unlike in Unity.
			return new Callbacks
			{
				Awake = A("Awake"), Start = A("Start"), Update = A("Update"), FixedUpdate = A("FixedUpdate"), OnGUI = A("OnGUI"),
				Visible = A("OnBecameVisible"), Invisible = A("OnBecameInvisible"),
				Enter = C("OnTriggerEnter2D"), Stay = C("OnTriggerStay2D"), Exit = C("OnTriggerExit2D"),
			};
		}

		internal static void Call(MonoBehaviour mb, string methodName)
		{
			if (Methods(mb.GetType()).TryGetValue(methodName, out MethodInfo mi) && mi.GetParameters().Length == 0)
				Run(mb, () => mi.Invoke(mb, null), methodName);
		}

		static void Run(MonoBehaviour mb, Action action, string what)
		{
			if (action == null) return;
			try { action(); }
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				string key = mb.GetType().Name + "." + what + ": " + e.GetType().Name + ": " + e.Message;
				errors.TryGetValue(key, out int count);
				errors[key] = ++count;
				// Each distinct error text is printed at most three times, where Unity logs every
				// throw.
				if (count <= 3)
				{
					string at = string.Empty;
					foreach (string frame in (e.StackTrace ?? string.Empty).Split('\n'))
						if (!frame.Trim().StartsWith("at System.")) { at = frame.Trim(); break; }
					ErrorOutput(key + " (" + mb.name + ") " + at + (count == 3 ? " [further repeats not shown]" : string.Empty));
				}
			}
		}

		// Public List fields start empty and public strings empty, as Unity's serializer leaves them.
		internal static void PrepareSerialized(Component c)
		{
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.FieldType == typeof(string) && f.GetValue(c) == null) f.SetValue(c, string.Empty);
				else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>) && f.GetValue(c) == null)
					f.SetValue(c, Activator.CreateInstance(f.FieldType));
			}
		}

		// Clones the whole hierarchy; references into it point at the clones, others stay.
		internal static Object Instantiate(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			bool asset = buildingAsset;
			buildingAsset = false;
			GameObject clone;
			try { clone = CloneTree(source, null, map); }
			finally { buildingAsset = asset; }
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
			clone.name = source.name + "(Clone)";
			if (place) { clone.transform.position = position; clone.transform.rotation = rotation; }
			// While a scene is being built, the clone waits for the scene's own AwakeTree, whereas
			// Unity runs Awake inside Instantiate.
			if (clone.selfActive && building == 0) AwakeTree(clone);
			return map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name) { tag = source.tag, layer = source.layer, selfActive = source.selfActive };
			map[source] = go;
			map[source.transform] = go.transform;
			if (parent != null) { roots.Remove(go); go.transform.parent = parent; }
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		// Scripts copy their public fields; the engine's own components copy all of theirs.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool engine = from.GetType().Assembly == typeof(Object).Assembly;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((engine || f.IsPublic) && !f.IsNotSerialized && !f.IsInitOnly) f.SetValue(to, Remap(f.GetValue(from), map));
			if (from is Behaviour b) ((Behaviour)to).enabled = b.enabled;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (value is Array array)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}

		internal static void Destroy(Object obj)
		{
			if (obj != null) destroying.Add(obj);
		}

		static void EndOfFrame()
		{
			while (destroying.Count > 0)
			{
				Object[] batch = destroying.ToArray();
				destroying.Clear();
				foreach (Object obj in batch)
				{
					if (obj.destroyed) continue;
					if (obj is GameObject go) DestroyTree(go);
					else if (obj is Transform t) DestroyTree(t.gameObject);
					else if (obj is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
				}
			}
			// PlayerPrefs are written at the end of any frame that changed them, while Unity
			// writes them on quit or on an explicit Save.
			if (PlayerPrefs.dirty) PlayerPrefs.Save();
		}

		static void DestroyTree(GameObject go)
		{
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			else roots.Remove(go);
			// The destroyed scripts get no OnDisable or OnDestroy, which Unity would call.
			Mark(go);
		}

		static void Mark(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform.children) Mark(child.gameObject);
		}

		internal static List<Collider2D> ActiveColliders()
		{
			List<Collider2D> list = new List<Collider2D>();
			foreach (GameObject go in ActiveObjects())
				foreach (Component c in go.components) if (c is Collider2D col && col.enabled) list.Add(col);
			return list;
		}

		internal static float WorldRadius(Collider2D c)
		{
			Vector3 s = c.transform.lossyScale;
			return c.Radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y));
		}

		// Moves the bodies, then sends enter, stay and exit for overlapping pairs with a trigger.
		static void Physics()
		{
			foreach (GameObject go in ActiveObjects())
			{
				Rigidbody2D rb = go.GetComponent<Rigidbody2D>();
				if (rb == null) continue;
				// Bodies move by velocity alone and no gravity is applied, unlike Unity's default
				// gravity scale of 1.
				go.transform.position += (Vector3)(rb.velocity * Time.fixedDeltaTime);
				rb.velocity = rb.velocity * (1f / (1f + rb.drag * Time.fixedDeltaTime));
			}
			List<(Collider2D col, Vector2 pos, float r, GameObject root)> cols = new List<(Collider2D, Vector2, float, GameObject)>();
			foreach (Collider2D c in ActiveColliders()) cols.Add((c, c.transform.position, WorldRadius(c), c.transform.root.gameObject));
			cols.Sort((a, b) => (a.pos.x - a.r).CompareTo(b.pos.x - b.r));
			Dictionary<(Collider2D, Collider2D), bool> now = new Dictionary<(Collider2D, Collider2D), bool>();
			List<(Collider2D, Collider2D, bool)> events = new List<(Collider2D, Collider2D, bool)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count && cols[j].pos.x - cols[j].r <= cols[i].pos.x + cols[i].r; j++)
				{
					var a = cols[i]; var b = cols[j];
					// Pairs without a trigger get no collision response or message, and trigger
					// messages need no Rigidbody2D here, while Unity resolves such collisions and
					// sends trigger messages only when one of the pair has a Rigidbody2D.
					if (!a.col.isTrigger && !b.col.isTrigger) continue;
					if (a.root == b.root || Physics2D.ignored.Contains(Physics2D.Key(a.col.gameObject.layer, b.col.gameObject.layer))) continue;
					float reach = a.r + b.r;
					if ((a.pos - b.pos).magnitude > reach) continue;
					var key = a.col.instanceId < b.col.instanceId ? (a.col, b.col) : (b.col, a.col);
					now[key] = true;
					events.Add((key.Item1, key.Item2, contacts.ContainsKey(key)));
				}
			foreach (var (a, b, stay) in events) { Send(a, b, stay ? 1 : 0); Send(b, a, stay ? 1 : 0); }
			foreach (var pair in contacts.Keys)
				if (!now.ContainsKey(pair) && pair.Item1 != null && pair.Item2 != null) { Send(pair.Item1, pair.Item2, 2); Send(pair.Item2, pair.Item1, 2); }
			contacts = now;
		}

		static void Send(Collider2D self, Collider2D other, int kind)
		{
			if (self.destroyed) return;
			foreach (Component c in self.gameObject.components.ToArray())
				if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed)
				{
					Action<Collider2D> cb = kind == 0 ? mb.callbacks.Enter : kind == 1 ? mb.callbacks.Stay : mb.callbacks.Exit;
					if (cb != null) Run(mb, () => cb(other), kind == 0 ? "OnTriggerEnter2D" : kind == 1 ? "OnTriggerStay2D" : "OnTriggerExit2D");
				}
		}

		// An enabled renderer inside the view of "Main Camera" is visible.
		static void Visibility()
		{
			GameObject cam = GameObject.Find("Main Camera");
			float halfH = ViewHalfHeight, halfW = ViewHalfHeight * Screen.width / Screen.height;
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (!mb.awoken || (mb.callbacks.Visible == null && mb.callbacks.Invisible == null)) continue;
				Renderer r = mb.GetComponent<Renderer>();
				if (r == null) continue;
				bool seen = false;
				if (cam != null && r.enabled)
				{
					Vector3 d = mb.transform.position - cam.transform.position;
					// Judged from the transform's position with a one-unit margin, not from the
					// renderer's bounds as in Unity.
					seen = Math.Abs(d.x) <= halfW + 1f && Math.Abs(d.y) <= halfH + 1f;
				}
				if (seen == mb.callbacks.seen) continue;
				mb.callbacks.seen = seen;
				Run(mb, seen ? mb.callbacks.Visible : mb.callbacks.Invisible, seen ? "OnBecameVisible" : "OnBecameInvisible");
			}
		}
	}
}
