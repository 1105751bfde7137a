// Test helpers: a new game in a save folder of its own, run through the console host's own
// scene and frame code.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

static class Play
{
	public static StringWriter screen = new StringWriter();

	/// <summary>A first start of the game, with no saves, at the stage screen.</summary>
	public static Host Start()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "RaceScripts-tests", Guid.NewGuid().ToString());
		return Again();
	}

	/// <summary>The game started again on the same saves.</summary>
	public static Host Again()
	{
		JSelectMenu.PistaSelect = 1;
		JSelectMenu.PioJeepExo = 0;
		JSelectMenu.LiteOrFull = 0;
		JSelectMenu.AllLevelUnLockAndMoneyButton = 0;
		return new Host(screen);
	}

	/// <summary>A first start with the rate prompt answered Later: the stage screen's info.</summary>
	public static Host StageScreen()
	{
		Host host = Start();
		Do(host, "frames 1");
		Tap(host, "ButtonLaterTexture");
		return host;
	}

	/// <summary>A new game straight into the race on stage 1.</summary>
	public static Host Race()
	{
		Host host = Start();
		host.LoadScene(10);
		return host;
	}

	/// <summary>Runs the lines and returns what the host printed.</summary>
	public static string Do(Host host, params string[] lines)
	{
		screen.GetStringBuilder().Clear();
		foreach (string line in lines) host.Command(line);
		return screen.ToString();
	}

	/// <summary>Taps the button drawn last with this text or texture, and runs that frame.</summary>
	public static string Tap(Host host, string button)
	{
		Rect rect = GUI.drawn.Last(drawing => drawing.kind == "Button" && drawing.text == button).rect;
		return Do(host, "tap " + ((int)rect.x + 1) + " " + ((int)rect.y + 1), "frames 1");
	}

	public static bool Drawn(string text)
	{
		return GUI.drawn.Any(drawing => drawing.text == text);
	}

	/// <summary>Slot of the saved data file.</summary>
	public static string Saved(int slot)
	{
		return File.ReadAllLines(Path.Combine(Application.persistentDataPath, "data.txt"))[slot];
	}

	public static AudioSource Sound(Host host, AudioClip clip)
	{
		return host.car.gameObject.components.OfType<AudioSource>().First(source => source.clip == clip);
	}
}
