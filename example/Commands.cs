using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Example {

	/// <summary>The host's press-and-hold control (an event trigger on the skill button in Unity).</summary>
	public class HoldControl : MonoBehaviour {
		public UnityEvent onDown = new UnityEvent();
		public UnityEvent onUp = new UnityEvent();
	}

	/// <summary>The player's commands: click NAME, down KEY, up KEY, wait SECONDS.</summary>
	public static class Commands {
		public const string Help = "commands: click NAME, down KEY, up KEY, wait SECONDS, quit";

		/// <summary>Starts clean on the main menu.</summary>
		public static void Start() {
			Scenes.Register();
			Host.Reset();
			Host.Load(0);
		}

		/// <summary>Runs one command and returns the screen after it.</summary>
		public static string Run(string line) {
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			float seconds;
			switch (words[0]) {
			case "click":
				if (!Host.Click(arg)) Console.WriteLine("no button " + arg);
				Host.Frame();
				break;
			case "down":
			case "up":
				Key(words[0] == "down", arg);
				Host.Frame();
				break;
			case "wait":
				if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) return Help;
				Host.Run(seconds);
				break;
			default:
				return Help;
			}
			return Screen();
		}

		static void Key(bool down, string name) {
			HoldControl hold = Host.Objects().Where(g => g.activeInHierarchy && g.name == name)
				.Select(g => g.GetComponent<HoldControl>()).FirstOrDefault(h => h != null);
			KeyCode key;
			if (hold != null) (down ? hold.onDown : hold.onUp).Invoke();
			else if (Enum.TryParse(name, out key)) {
				if (down) Host.Press(key); else Host.Release(key);
			} else Console.WriteLine("no key " + name);
		}

		/// <summary>The scene, then each active Text, Button, partly filled Image and GUILayout line.</summary>
		public static string Screen() {
			var lines = new List<string> { "scene " + Application.loadedLevel };
			foreach (GameObject g in Host.Objects().Where(g => g.activeInHierarchy)) {
				Text text = g.GetComponent<Text>();
				Button button = g.GetComponent<Button>();
				Image image = g.GetComponent<Image>();
				if (text != null) lines.Add(g.name + ": " + text.text);
				if (button != null) lines.Add("[" + g.name + "]" + (button.interactable ? "" : " off"));
				if (image != null && image.fillAmount < 1) lines.Add(g.name + ": fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
			}
			lines.AddRange(Host.Gui);
			return string.Join(Environment.NewLine, lines);
		}
	}
}
