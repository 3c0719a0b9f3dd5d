// The start program's core: it does Unity's part (prefabs, scenes, the frame loop with a fixed
// step) and carries out the commands a user types: screen, click, wait, key, stick, press, list.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// The input commands (Click, Press, Key, Wait) advance the game by calling Engine.Step a
	/// counted number of times; Screen and List only read what the last steps left behind.
	/// </summary>
	public static class GameHost
	{
		/// <summary>
		/// Thirty steps per game second, and Wait converts with it: 1.5 s becomes Math.Round(1.5 /
		/// (1/30f)) = 45 steps.
		/// </summary>
		public const float FrameStep = 1f / 30f;

		public static void Start(string prefsPath, int? seed = null, TextWriter log = null)
		{
			Engine.Reset();
			// The fixed physics step is set to the same FrameStep that Frames and Wait count in.
			Time.fixedDeltaTime = FrameStep;
			PlayerPrefs.Open(prefsPath);
			// Random.InitState is called only when a seed is given; without one, Random is left as
			// it is.
			if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
			// Without a writer, Debug output goes to TextWriter.Null and is discarded.
			Debug.log = log ?? TextWriter.Null;
			// These three calls keep the layer plan from Build: a shot never collides with another
			// shot or a zone, and zones never collide with each other. Only the default layer
			// still collides with all three.
			Physics2D.IgnoreLayerCollision(Build.Shot, Build.Shot);
			Physics2D.IgnoreLayerCollision(Build.Shot, Build.Zone);
			Physics2D.IgnoreLayerCollision(Build.Zone, Build.Zone);
			// Both registries are filled before the first LoadLevel, which asks for "GameMenu",
			// the scene Scenes.Register adds.
			Prefabs.Register();
			Scenes.Register();
			Application.LoadLevel("GameMenu");
			Frames(1);
		}

		public static void Frames(int count)
		{
			// Stops as soon as a quit is requested, so fewer than count steps may run; a count of
			// zero or less runs none.
			for (int i = 0; i < count && !Application.quitRequested; i++) Engine.Step();
		}

		/// <summary>
		/// Rounds to the nearest step, so a wait of 0.01 s gives 0.3, which rounds to 0 steps, and
		/// a negative wait runs nothing.
		/// </summary>
		public static void Wait(float seconds) { Frames((int)Math.Round(seconds / FrameStep)); }

		/// <summary>
		/// The numbers that Screen prints and Click accepts are positions in this list, counted
		/// from 1.
		/// </summary>
		static GUI.Element[] Buttons() { return GUI.LastScreen.Where(e => e.button).ToArray(); }

		// A button of the last screen by its number or its text; the click lands on its centre.
		public static bool Click(string which)
		{
			GUI.Element[] buttons = Buttons();
			GUI.Element? target = null;
			// A number is taken only when it lies in 1..buttons.Length. With two buttons, "5"
			// falls through and is matched as text.
			if (int.TryParse(which, out int n) && n >= 1 && n <= buttons.Length) target = buttons[n - 1];
			else
			{
				// First an exact, case-sensitive match on the flattened text, then the first
				// button whose text contains `which` in any case.
				foreach (GUI.Element b in buttons) if (Flat(b.text) == which) { target = b; break; }
				if (target == null) foreach (GUI.Element b in buttons) if (Flat(b.text).IndexOf(which, StringComparison.OrdinalIgnoreCase) >= 0) { target = b; break; }
			}
			if (target == null) return false;
			// The click position is left in GUI.pendingClick for the following steps, and two
			// steps run before returning.
			GUI.pendingClick = target.Value.rect.center;
			Frames(2);
			return true;
		}

		/// <summary>
		/// "Buy\r\nNow" becomes "Buy | Now", so multi-line texts fit on one output line and can be
		/// matched by Click.
		/// </summary>
		static string Flat(string text) { return text.Replace("\r", "").Replace("\n", " | "); }

		public static string Screen()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "== {0}, {1:F1} s ==", Engine.SceneName, Time.time));
			int n = 0;
			foreach (GUI.Element e in GUI.LastScreen)
			{
				string faded = e.alpha < 1f ? string.Format(CultureInfo.InvariantCulture, " (faded {0:F2})", e.alpha) : string.Empty;
				if (e.button)
				{
					// Every button gets a number, even a blank one or one at alpha 0, so the
					// numbering matches Buttons. Plain text is shown only when it is visible and
					// not blank.
					string text = e.text.Trim().Length > 0 ? Flat(e.text) : string.Format(CultureInfo.InvariantCulture, "(no text, at {0:F0},{1:F0})", e.rect.center.x, e.rect.center.y);
					sb.AppendLine("[" + ++n + "] " + text + faded);
				}
				else if (e.alpha > 0f && e.text.Trim().Length > 0) sb.AppendLine("    " + Flat(e.text) + faded);
			}
			return sb.ToString();
		}

		public static string List(string filter)
		{
			StringBuilder sb = new StringBuilder();
			int count = 0;
			foreach (GameObject go in Engine.ActiveObjects())
			{
				// The filter is a case-insensitive substring of the name; null or empty lists
				// everything, and `count` only counts printed objects.
				if (!string.IsNullOrEmpty(filter) && go.name.IndexOf(filter, StringComparison.OrdinalIgnoreCase) < 0) continue;
				int depth = 0;
				// Indentation is two spaces per ancestor, so a grandchild gets four spaces even if
				// its parent was filtered out.
				for (Transform t = go.transform.parent; t != null; t = t.parent) depth++;
				Vector3 p = go.transform.position;
				sb.Append(new string(' ', depth * 2)).Append(go.name).Append("  ").Append(go.tag)
					.Append(string.Format(CultureInfo.InvariantCulture, "  ({0:F1}, {1:F1}) {2:F0} deg", p.x, p.y, go.transform.eulerAngles.z));
				// TextMesh texts of the object itself and of its direct children are appended, in
				// child order.
				foreach (GameObject part in new[] { go }.Concat(go.transform.children().Select(c => c.gameObject)))
				{
					TextMesh text = part.GetComponent<TextMesh>();
					if (text != null && text.text.Length > 0) sb.Append("  \"").Append(text.text).Append('"');
				}
				sb.AppendLine();
				count++;
			}
			sb.AppendLine(count + " objects");
			return sb.ToString();
		}

		static System.Collections.Generic.IEnumerable<Transform> children(this Transform t)
		{
			for (int i = 0; i < t.childCount; i++) yield return t.GetChild(i);
		}

		static T Find<T>(string name) where T : Component
		{
			foreach (GameObject go in Engine.ActiveObjects())
				if (string.Equals(go.name, name, StringComparison.OrdinalIgnoreCase) && go.GetComponent<T>() != null) return go.GetComponent<T>();
			return null;
		}

		// "move" or "turn": the stick keeps this deflection until it is set again.
		public static bool Stick(string which, float x, float y)
		{
			// Find ignores case, so "move" finds "MoveStick".
			EasyJoystick stick = Find<EasyJoystick>(which + "Stick");
			if (stick == null) return false;
			// "stick move 2 -0.5" stores (1, -0.5). No step runs here; the joystick applies the
			// deflection in later steps.
			stick.Deflection = new Vector2(Mathf.Clamp(x, -1, 1), Mathf.Clamp(y, -1, 1));
			return true;
		}

		public static bool Press(string name)
		{
			EasyButton button = Find<EasyButton>(name);
			bool sent = button != null && button.Press();
			// One step runs whether or not the press was sent.
			Frames(1);
			return sent;
		}

		public static bool Key(string name, float seconds)
		{
			// The key name is parsed ignoring case; Enum.TryParse also accepts a numeric string.
			if (!Enum.TryParse(name, true, out KeyCode key)) return false;
			Input.Hold(key, true);
			Wait(seconds);
			Input.Hold(key, false);
			return true;
		}
	}
}
