// The start: does the engine's part for one of the game's scripts. It puts the script on a
// GameObject with an AudioSource, fills the public fields the script declares with placeholder
// assets, calls Start, then runs one frame for each line of standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Run(args[0], Console.In);
	}

	public static MonoBehaviour Run(string script, TextReader input)
	{
		Screen.width = 1000;
		Screen.height = 600;
		Application.leaving = false;
		var type = typeof(live_menu_rotate).Assembly.GetType(script, true);
		var holder = new GameObject { name = script };
		holder.AddComponent<AudioSource>();
		var behaviour = (MonoBehaviour)holder.AddComponent(type);
		foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
		{
			if (!typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
				continue;
			// Missing art and sound are blank placeholders named after the field.
			var asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
			asset.name = field.Name;
			if (asset is GUISkin skin)
				skin.customStyles = Enumerable.Range(0, 9).Select(i => new GUIStyle { name = i.ToString() }).ToArray();
			field.SetValue(behaviour, asset);
		}
		holder.SendMessage("Start");
		string line;
		while (!Application.leaving && (line = input.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string verb = words.Length > 0 ? words[0] : "";
			Time.frameLength = verb == "wait" ? Number(words[1]) : 0.02f;
			Input.keyDown = verb == "key" ? Enum.Parse<KeyCode>(words[1]) : null;
			Input.click = verb == "click" ? (Number(words[1]), Number(words[2])) : null;
			if (verb == "enter" || verb == "exit")
				holder.SendMessage(verb == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Other(words[1]).AddComponent<Collider>());
			if (verb == "collide")
				holder.SendMessage("OnCollisionEnter", new Collision { gameObject = Other(words[1]) });
			if (verb == "resume")
				holder.SendMessage("OnApplicationPause", false);
			holder.SendMessage("Update");
			holder.SendMessage("OnGUI");
		}
		return behaviour;
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static GameObject Other(string name)
	{
		return new GameObject { name = name, tag = name };
	}
}
