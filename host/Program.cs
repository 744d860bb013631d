// The start: `freekick SCENE [GAME_MODE] [LEVEL]` or `freekick Match [TEAM1 TEAM2]`, then one command a line on
// standard input (# starts a comment). After each line it prints one line of what the screen shows.
using System;
using System.Globalization;
using System.Reflection;
using StandIn;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		const float Frame = 1f / 30f;

		public static int Main(string[] args)
		{
			if (args.Length < 1 || Array.IndexOf(Scenes.Names, args[0]) < 0)
			{
				Console.Error.WriteLine("usage: freekick SCENE [GAME_MODE] [LEVEL] | Match [TEAM1 TEAM2]   scenes: " + string.Join(", ", Scenes.Names));
				return 2;
			}
			bool match = args[0] == "Match";
			if (match && args.Length > 2)
			{
				ControllerScript.team1 = args[1];
				ControllerScript.team2 = args[2];
			}
			string mode = args.Length > 1 && !match ? Constant("GAME_MODE_", args[1]) : Constants.GAME_MODE_PLAY_LEVELS;
			int level = args.Length > 2 && !match ? int.Parse(args[2], CultureInfo.InvariantCulture) : 1;
			Scenes.Open(args[0], mode, level);
			Wait(Frame);
			Console.WriteLine(Scenes.Screen());
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				int hash = line.IndexOf('#');
				string[] word = (hash < 0 ? line : line.Substring(0, hash)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
				if (word.Length == 0)
					continue;
				try
				{
					Run(word);
				}
				catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
				{
					Console.WriteLine("? " + line.Trim() + ": " + e.Message);
					continue;
				}
				Console.WriteLine(Scenes.Screen());
			}
			return 0;
		}

		// A GAME_MODE or INAPPKEY is given by its Constants field name (with the prefix) or its value.
		static string Constant(string prefix, string given)
		{
			foreach (FieldInfo f in typeof(Constants).GetFields(BindingFlags.Public | BindingFlags.Static))
				if (f.Name.StartsWith(prefix) && (f.Name == given || (string)f.GetValue(null) == given))
					return (string)f.GetValue(null);
			throw new ArgumentException("unknown " + prefix + " constant " + given);
		}

		static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		/// <summary>Runs frames for the given seconds.</summary>
		public static void Wait(float seconds)
		{
			for (float t = 0; t < seconds - 1e-4f; t += Frame)
				Engine.Step(Frame);
		}

		/// <summary>One finger from (x0, y0) to (x1, y1) over the given seconds, then lifted.</summary>
		public static void Swipe(float x0, float y0, float x1, float y1, float seconds)
		{
			int frames = Math.Max(2, (int)Math.Round(seconds / Frame));
			for (int i = 0; i <= frames; i++)
			{
				float share = (float)i / frames;
				TouchPhase phase = i == 0 ? TouchPhase.Began : i == frames ? TouchPhase.Ended : TouchPhase.Moved;
				Engine.Touch(phase, new Vector2(x0 + (x1 - x0) * share, y0 + (y1 - y0) * share));
				Engine.Step(Frame);
			}
		}

		/// <summary>B's collider, or a plain collider object of that name where there is none.</summary>
		public static Collider ColliderOf(string name)
		{
			GameObject go = GameObject.Find(name);
			Collider c = go == null ? null : go.GetComponent<Collider>();
			return c ?? new GameObject(name).AddComponent<SphereCollider>();
		}

		static GameObject Named(string name)
		{
			GameObject go = GameObject.Find(name);
			if (go == null)
				throw new ArgumentException("no active object named " + name);
			return go;
		}

		public static void Run(string[] word)
		{
			switch (word[0])
			{
			case "wait":
				Wait(Number(word[1]));
				break;
			case "swipe":
				Swipe(Number(word[1]), Number(word[2]), Number(word[3]), Number(word[4]), Number(word[5]));
				break;
			case "collide":
				Named(word[1]).SendMessage("OnCollisionEnter", new Collision(ColliderOf(word[2])));
				break;
			case "enter":
				Named(word[1]).SendMessage("OnTriggerEnter", ColliderOf(word[2]));
				break;
			case "exit":
				Named(word[1]).SendMessage("OnTriggerExit", ColliderOf(word[2]));
				break;
			case "move":
				Named(word[1]).transform.position = new Vector3(Number(word[2]), Number(word[3]), Number(word[4]));
				break;
			case "tap":
				GameObject tapped = Named(word[1]);
				// Not buttons: a purchase is answered by the store alone.
				if (tapped.GetComponent<IOS_StoreKitManagerScript>() != null || tapped.GetComponent<GameSettingsMenuManager>() != null || tapped.GetComponent<CoinsShopMenuListener>() != null)
					throw new ArgumentException("only the store answers a purchase");
				tapped.SendMessage(word[2], word.Length > 3 ? word[3] : null);
				break;
			case "buy":
				IOS_StoreKitManagerScript.PurchaseItem(Constant("INAPPKEY_", word[1]));
				break;
			case "restore":
				IOS_StoreKitManagerScript.RestoreProducts();
				break;
			default:
				throw new ArgumentException("unknown command");
			}
		}
	}
}
