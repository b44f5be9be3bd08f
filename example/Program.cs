// The program's start: does the engine's part, building the scene and feeding it input, one
// command a line (see the README).
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		// The debug flag is on when --debug appears anywhere among the arguments.
		Debug.isDebugBuild = args.Contains("--debug");
		Scene.Build();
		string line;
		// Reading stops at the end of input or at a line that trims to quit; Engine.Quit then
		// sends OnApplicationQuit to the running behaviours.
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			// As in the engine, an exception in a script is logged and the game goes on.
			try
			{
				Command(line);
			}
			catch (Exception e)
			{
				// Messages run through reflection, which wraps a script's exception in
				// TargetInvocationException, so the inner exception is printed when there is one.
				Console.WriteLine((e.InnerException ?? e).ToString());
			}
		}
		Engine.Quit();
	}

	public static void Command(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		// For most commands the second word is the target's name. With a single word the target is
		// null, and a command that uses it throws into Main's handler.
		GameObject target = words.Length > 1 ? Scene.Find(words[1]) : null;
		switch (words[0])
		{
			case "frames":
				// Each frame adds 0.02 s at time scale 1, so frames 50 moves Time.time on by one
				// second.
				Engine.Frames(int.Parse(words[1]));
				Console.WriteLine("ran " + words[1] + " frames, time " + Time.time.ToString("F2"));
				break;
			case "click":
				Button button = target.GetComponent<Button>();
				// The click fires only on an object that is active in the hierarchy and whose
				// Button is enabled and interactable; one frame runs either way.
				bool clickable = target.activeInHierarchy && button.enabled && button.interactable;
				if (clickable)
				{
					button.onClick.Invoke();
				}
				Console.WriteLine((clickable ? "clicked " : "can't click ") + words[1]);
				Engine.Frame();
				break;
			case "send":
				// Words after the method name are joined back into one argument, so a trailing 5
				// arrives as the int 5.
				if (words.Length > 3)
				{
					target.SendMessage(words[2], Argument(string.Join(" ", words.Skip(3))));
				}
				else
				{
					target.SendMessage(words[2]);
				}
				Console.WriteLine("sent " + words[2] + " to " + words[1]);
				break;
			case "enter":
				// Calls OnTriggerEnter on the target's components with the collider of the object
				// named by the third word.
				target.SendMessage("OnTriggerEnter", Scene.Find(words[2]).GetComponent<Collider>());
				Console.WriteLine(words[2] + " entered " + words[1]);
				break;
			case "key":
				// The name must match a KeyCode member exactly; HoldKey keeps the key down for one
				// frame.
				Engine.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				Console.WriteLine("held " + words[1]);
				break;
			case "push":
				target.GetComponent<Rigidbody>().velocity = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
				Console.WriteLine("pushed " + words[1]);
				break;
			case "show":
				Show(target);
				break;
			default:
				Console.WriteLine("unknown command: " + line);
				break;
		}
	}

	// A number, the name of an object (that GameObject), or else text.
	static object Argument(string text)
	{
		int number;
		if (int.TryParse(text, out number))
		{
			return number;
		}
		// Numbers are tried first, so an object named 7 can't be passed by name.
		GameObject named = Scene.Find(text);
		return named != null ? named : (object)text;
	}

	static void Show(GameObject target)
	{
		Console.WriteLine(target.name + (target.activeSelf ? " active" : " inactive") + " at " + target.transform.position);
		foreach (Component component in target.transform.GetComponents<Component>())
		{
			if (component is Transform)
			{
				continue;
			}
			Behaviour behaviour = component as Behaviour;
			Console.WriteLine("  " + component.GetType().Name + (behaviour != null && !behaviour.enabled ? " (disabled)" : ""));
			foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Console.WriteLine("    " + field.Name + " = " + Format(field.GetValue(component)));
			}
		}
	}

	static string Format(object value)
	{
		if (value == null || value is string)
		{
			return (string)value ?? "null";
		}
		if (value is IEnumerable)
		{
			return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
		}
		UnityEngine.Object unityObject = value as UnityEngine.Object;
		// ReferenceEquals sees the real reference; the bool conversion then reports a destroyed
		// object as null.
		if (!ReferenceEquals(unityObject, null))
		{
			return unityObject ? unityObject.name : "null";
		}
		return value.ToString();
	}
}
