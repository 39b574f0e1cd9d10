using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

// The engine stand-in and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the host program's scenes and reads what they printed.</summary>
static class Scene
{
	public static readonly string[] GearStep = { "touch 2 Began 1200 280", "touch 2 Ended 1200 280" };
	public static readonly string[] Accelerate = { "touch 1 Began 1200 100" };
	public static readonly string[] Release = { "touch 1 Ended 1200 100" };
	/// <summary>Shifts to Reverse and backs the trailer scene's truck until its jointpoint is
	/// within reach of the trailer's TargetPoint.</summary>
	public static readonly string[] BackToTrailer = Join(GearStep, GearStep, Accelerate, "frames 48", Release, "frames 60");

	/// <summary>Clears PlayerPrefs to the given key=value lines and the static flags the scenes keep.</summary>
	public static void Fresh(params string[] prefs)
	{
		File.WriteAllLines("PlayerPrefs.txt", prefs);
		mainmenu.isQuit = false;
		Menu.points = 10000;
		foreach (string name in new[] { "t2purchased", "t3purchased" })
			typeof(Menu).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		truckselection.red = truckselection.green = truckselection.blue = false;
		childmakerb.semicol = false;
	}

	public static string Prefs { get { return File.ReadAllText("PlayerPrefs.txt"); } }

	public static string[] Play(string scene, params string[] commands) { return PlayAt(scene, "level 1", commands); }

	public static string[] PlayAt(string scene, string levelName, params string[] commands)
	{
		return Host.Run(scene, levelName, commands).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	/// <summary>The printed events, without what `screen` and `show` printed and the cars' touch logs.</summary>
	public static string[] Events(string[] lines)
	{
		return lines.Where(l => !Regex.IsMatch(l, @"^(Button|Box|Label|Texture|ui) | at [-0-9.]+,[-0-9.]+,[-0-9.]+ rotation |^log Clicked On|^sound transmission")).ToArray();
	}

	/// <summary>The last position and y rotation that `show NAME` printed.</summary>
	public static float[] At(string[] lines, string name)
	{
		Match m = lines.Select(l => Regex.Match(l, "^" + name + @" at (\S+),(\S+),(\S+) rotation (\S+)")).Last(x => x.Success);
		return m.Groups.Values.Skip(1).Select(g => float.Parse(g.Value, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
	}

	public static string[] Join(params object[] parts)
	{
		return parts.SelectMany(p => p as string[] ?? new[] { (string)p }).ToArray();
	}
}
