// The start program. Options: --prefs FILE (saved game, default playerprefs.txt), --seed N,
// --log FILE (Debug.Log output, default game.log). Commands come from standard input, one a line.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace Host
{
	static class Program
	{
		static int Main(string[] args)
		{
			string prefs = "playerprefs.txt", logPath = "game.log";
			int? seed = null;
			// Options are read in pairs, so a final option without a value is ignored. An unknown
			// option ends the program with code 2, and a seed that is not a number throws.
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				switch (args[i])
				{
					case "--prefs": prefs = args[i + 1]; break;
					case "--seed": seed = int.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
					case "--log": logPath = args[i + 1]; break;
					default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
				}
			}
			// The log file is overwritten, and it is closed only after the prefs are saved.
			using (StreamWriter log = new StreamWriter(logPath))
			{
				GameHost.Start(prefs, seed, log);
				string line;
				// The loop ends on a quit request from the game, on the end of input, or on the
				// line "quit".
				while (!Application.quitRequested && (line = Console.ReadLine()) != null)
				{
					// With a null separator array, Split breaks the line on any whitespace.
					string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
					if (w.Length == 0 || w[0].StartsWith("#")) continue;
					if (w[0] == "quit") break;
					Console.Write(Run(w, line.Trim()));
				}
				// The prefs are saved however the loop ends, including at the end of input.
				PlayerPrefs.Save();
			}
			return 0;
		}

		/// <summary>
		/// Numbers use a dot in every locale: "0.5" parses, while "0,5" throws.
		/// </summary>
		static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		static string Run(string[] w, string line)
		{
			try
			{
				switch (w[0])
				{
					case "screen": return GameHost.Screen();
					case "click":
						// Everything after "click" is kept, so "click New Game" looks for "New
						// Game".
						string which = line.Substring(5).Trim();
						return GameHost.Click(which) ? "clicked " + which + "\n" : "no button " + which + " on the screen\n";
					case "wait": GameHost.Wait(F(w[1])); return string.Empty;
					case "key": return GameHost.Key(w[1], F(w[2])) ? string.Empty : "no key " + w[1] + "\n";
					case "stick": return GameHost.Stick(w[1], F(w[2]), F(w[3])) ? string.Empty : "no " + w[1] + " stick here\n";
					case "press": return GameHost.Press(w[1]) ? "pressed " + w[1] + "\n" : "button " + w[1] + " is not there or not active\n";
					case "list": return GameHost.List(w.Length > 1 ? w[1] : null);
					default: return "commands: screen, click N|TEXT, wait SECONDS, key NAME SECONDS, stick move|turn X Y, press NAME, list [NAME], quit\n";
				}
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
			{
				// Only a missing argument or a bad number ends up here; any other exception is not
				// caught.
				return "bad command: " + line + "\n";
			}
		}
	}
}
