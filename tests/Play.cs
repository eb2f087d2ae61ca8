using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as a new process would, and plays it as the host does.</summary>
static class Play
{
	public static List<string> Screen = new List<string>();

	public static void Boot (params (string key, int value)[] prefs)
	{
		foreach (FieldInfo field in typeof(Server).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)))
			if (!field.IsLiteral && !field.IsInitOnly)
				field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		Screen.Clear();
		Host.Print = Screen.Add;
		Scenes.Register();
		string file = Path.GetTempFileName();
		Host.Boot(file);
		foreach ((string key, int value) in prefs)
			PlayerPrefs.SetInt(key, value);
	}

	public static void Start (string scene, params (string key, int value)[] prefs)
	{
		Boot(prefs);
		Host.Load(scene);
		Host.Frame();
	}

	public static void Click (string method)
	{
		Assert.True(Host.Click(method), method);
	}

	public static bool Shown (string line)
	{
		return Screen.Contains(line);
	}

	/// <summary>Taps the jump for each tile in turn, as soon as the cube may jump; right or wrong.</summary>
	public static void Jumps (int from, int to, bool right = true)
	{
		Server server = Host.Find<Server>();
		for (int tile = from; tile <= to; tile++)
		{
			for (int i = 0; i < 300 && (Server.moved || !server.rightBut.interactable || server.cube.position.z < -8); i++)
				Host.Frame();
			Click((Scenes.Row[tile - 1] == 'S') == right ? "UPSMALL" : "UPBIG");
		}
	}

	/// <summary>From the menu: a run of that score ended by a wrong jump, then back to the menu.</summary>
	public static void Run (int score)
	{
		Click("TAPTOPLAY");
		Jumps(1, score);
		Jumps(score + 1, score + 1, false);
		Host.Run(3);
		Click("MENU");
		Host.Run(1);
	}
}
