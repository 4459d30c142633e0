/*
 * Turns each text line into a command against the loaded scene. The first word picks the command
 * and the second names an object, which is looked up among active objects. Most commands then run
 * one or more frames of 1/30 s before they answer. Any exception a command throws comes back as a
 * "can't do that" reply, so the input loop keeps going.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

// The engine host's part: loads the scenes, runs the frames and passes a user's input in, one
// command a line.
public static class Host
{
	/// <summary>
	/// This is the fixed frame length, 1/30 s. The wait command converts seconds to frames at the
	/// same rate of 30 a second.
	/// </summary>
	const float Step = 1f / 30;

	public static void Open(string scene)
	{
		Engine.loader = Scenes.Build;
		Engine.Load(scene);
		Engine.Frame(Step);
	}

	public static string Run(string line)
	{
		// Runs of spaces count as one separator. A blank or all-space line therefore gives no
		// words and an empty answer.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return "";
		}
		try
		{
			return Command(words);
		}
		catch (Exception e)
		{
			return "can't do that: " + e.Message;
		}
	}

	static string Command(string[] words)
	{
		// Find only sees objects that are active in the hierarchy. A name under an inactive parent
		// gives null here.
		GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
		switch (words[0])
		{
			case "click":
				// An object can be clicked only if it has an enabled BoxCollider. Scenes.Off
				// disables exactly that collider.
				if (target == null || target.GetComponent<BoxCollider>() == null || !target.GetComponent<BoxCollider>().enabled)
				{
					return words[1] + " can't be clicked";
				}
				target.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
				return Frames(1, "clicked " + words[1]);
			case "send":
				if (target == null)
				{
					return "no active object " + words[1];
				}
				if (words.Length > 3)
				{
					// A fourth word is passed as the message argument, with its type chosen by
					// Value. Any further words are ignored.
					target.SendMessage(words[2], Value(words[3]));
				}
				else
				{
					target.SendMessage(words[2]);
				}
				return Frames(1, "sent " + words[2] + " to " + words[1]);
			case "key":
				// The key is down for one frame and up for the next. Each Frame clears the key
				// sets, so a press takes two frames in all.
				KeyCode key = Enum.Parse<KeyCode>(words[1]);
				Engine.SetKey(key, true);
				Engine.Frame(Step);
				Engine.SetKey(key, false);
				return Frames(1, "pressed " + key);
			case "touch":
				Touch touch = new Touch();
				touch.phase = Enum.Parse<TouchPhase>(words[1], true);
				touch.position = new Vector2(Number(words[2]), Number(words[3]));
				touch.deltaPosition = words.Length > 5 ? new Vector2(Number(words[4]), Number(words[5])) : new Vector2(0, 0);
				Engine.SetTouches(touch);
				return Frames(1, "touched " + touch.phase);
			case "wait":
				// Seconds become frames at 30 a second, rounded. For example, 0.5 gives 15 frames,
				// and 0.01 gives 0, which runs no frame.
				return Frames((int)Math.Round(Number(words[1]) * 30), "waited " + words[1] + " s");
			case "show":
				StringBuilder text = new StringBuilder(Application.loadedLevelName + ", time scale " + Time.timeScale + "\n");
				if (words.Length > 1 && target == null)
				{
					return "no active object " + words[1];
				}
				// With a name, only that object's subtree is listed. Without one, every root is
				// listed, and Show drops the inactive ones.
				foreach (GameObject go in target != null ? new[] { target } : Engine.roots.ToArray())
				{
					Show(go, 0, text);
				}
				return text.ToString().TrimEnd();
			case "prefs":
				return string.Join("\n", Engine.Prefs().Select(p => p.Key + " = " + p.Value));
			default:
				return "unknown command " + words[0];
		}
	}

	static string Frames(int count, string answer)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame(Step);
		}
		return answer;
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static object Value(string word)
	{
		int i;
		float f;
		bool b;
		// Parsing is tried in order: int, then float, then bool. So "3" becomes an int, "1.5" a
		// float, "true" a bool, and anything else stays a string.
		if (int.TryParse(word, out i))
		{
			return i;
		}
		if (float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
		{
			return f;
		}
		return bool.TryParse(word, out b) ? b : (object)word;
	}

	static void Show(GameObject go, int depth, StringBuilder text)
	{
		// An inactive object hides its whole subtree.
		if (!go.activeInHierarchy)
		{
			return;
		}
		List<string> parts = new List<string> { new string(' ', depth * 2) + go.name };
		UILabel label = go.GetComponent<UILabel>();
		if (label != null)
		{
			parts.Add(label.enabled ? "\"" + label.text + "\"" : "label off");
		}
		UISprite sprite = go.GetComponent<UISprite>();
		if (sprite != null)
		{
			parts.Add((sprite.enabled ? "sprite on" : "sprite off") + (sprite.spriteName != null ? " " + sprite.spriteName : ""));
		}
		BoxCollider collider = go.GetComponent<BoxCollider>();
		if (collider != null && !collider.enabled)
		{
			parts.Add("collider off");
		}
		UISlider slider = go.GetComponent<UISlider>();
		if (slider != null)
		{
			parts.Add("slider " + slider.sliderValue);
		}
		foreach (InputItem item in go.GetComponents<InputItem>())
		{
			parts.Add("axis " + item.axis);
		}
		text.Append(string.Join(", ", parts)).Append('\n');
		foreach (Transform child in go.transform)
		{
			Show(child.gameObject, depth + 1, text);
		}
	}
}
