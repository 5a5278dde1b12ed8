// The start: registers the scenes, loads the main menu and plays the game from commands typed one
// a line, at 30 frames a second of game time. See README.md for the commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	// Optional arguments: the screen's width and height in pixels (800 x 480 without them).
	public static void Main(string[] args)
	{
		if (args.Length == 2)
		{
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		Scenes.Register();
		Host.LoadLevel(0);
		Run(Console.In);
	}

	// Plays the commands read from input until quit, the game's quitting, or the end of input.
	public static void Run(TextReader input)
	{
		string line;
		while (!Host.quit && (line = input.ReadLine()) != null)
		{
			var words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) continue;
			try
			{
				if (!Run(words[0], words.Skip(1).ToArray(), line.Trim())) break;
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Console.WriteLine("? " + line.Trim());
			}
		}
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	// Runs one command; false ends the program.
	public static bool Run(string command, string[] args, string line)
	{
		switch (command)
		{
			case "touch":
				Play.Touch(Number(args[0]), Number(args[1]));
				return true;
			case "swipe":
				Play.Swipe(Number(args[0]), Number(args[1]), Number(args[2]), Number(args[3]));
				return true;
			case "click":
				Play.Click(Number(args[0]), Number(args[1]));
				return true;
			case "type":
				Play.Type(line.Substring(line.IndexOf(' ') + 1).Replace("\\b", "\b"));
				return true;
			case "key":
				Play.Key((KeyCode)Enum.Parse(typeof(KeyCode), args[0], true));
				return true;
			case "wait":
				Play.Wait(Number(args[0]));
				return true;
			case "show":
				Console.Write(Host.Screen());
				return true;
			case "quit":
				return false;
			default:
				Console.WriteLine("? " + line);
				return true;
		}
	}
}

// Input as a player gives it, a frame at a time; the tests play through the same calls.
public static class Play
{
	public static void Frame()
	{
		if (Host.quit) return;
		Host.Frame();
		Host.ClearInput();
	}

	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / Host.FrameTime); i++) Frame();
	}

	static Touch Finger(float x, float y, TouchPhase phase, float dx = 0, float dy = 0)
	{
		return new Touch { position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy), phase = phase };
	}

	// A finger down at (x, y), lifted the next frame.
	public static void Touch(float x, float y)
	{
		Host.touches = new[] { Finger(x, y, TouchPhase.Began) };
		Frame();
		Host.touches = new[] { Finger(x, y, TouchPhase.Ended) };
		Frame();
	}

	// A finger moved from one point to the other over five frames, then lifted.
	public static void Swipe(float x1, float y1, float x2, float y2)
	{
		const int steps = 5;
		float dx = (x2 - x1) / steps, dy = (y2 - y1) / steps;
		Host.touches = new[] { Finger(x1, y1, TouchPhase.Began) };
		Frame();
		for (int i = 1; i <= steps; i++)
		{
			Host.touches = new[] { Finger(x1 + dx * i, y1 + dy * i, TouchPhase.Moved, dx, dy) };
			Frame();
		}
		Host.touches = new[] { Finger(x2, y2, TouchPhase.Ended) };
		Frame();
	}

	// A mouse click at (x, y), in one frame.
	public static void Click(float x, float y)
	{
		Host.click = new Vector2(x, y);
		Frame();
	}

	// Characters typed in one frame; '\b' erases one.
	public static void Type(string text)
	{
		Host.typed = text;
		Frame();
	}

	// A key pressed in one frame and released in the next.
	public static void Key(KeyCode key)
	{
		Host.keysDown.Add(key);
		Frame();
		Host.keysUp.Add(key);
		Frame();
	}
}
