using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share the engine's scene and their static fields, so the tests run one at a time.
[CollectionDefinition("engine", DisableParallelization = true)]
public class EngineCollection { }

static class Engine {
	/// <summary>A fresh scene for level; loading a level ends the last one.</summary>
	public static void Fresh(int level = 0) { Application.LoadLevel(level); }

	public static AudioClip Clip(string name, float length) { return new AudioClip { name = name, length = length }; }

	public static void Frames(int count) {
		for (var i = 0; i < count; i++) Player.Frame(1);
	}

	/// <summary>What the scripts and the stand-in's speaker print while the step runs.</summary>
	public static string Printed(Action step) {
		var was = Console.Out;
		var printed = new StringWriter();
		Console.SetOut(printed);
		try { step(); } finally { Console.SetOut(was); }
		return printed.ToString().Trim();
	}
}
