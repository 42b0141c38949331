// The example: Unity's part on the stand-ins. The arguments set up the device (see Scene.Load); then
// each line of standard input is one tap, "OBJECT METHOD [INT]", followed by one frame and a line of
// what the screen shows. At the end it prints the saved values.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scene scene = Scene.Load(args);
		scene.Start();
		Console.WriteLine(scene.Status());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length == 0) continue;
			scene.Tap(line);
			scene.Frame();
			Console.WriteLine(scene.Status());
		}
		Console.WriteLine("saved " + string.Join(" ", PlayerPrefs.saved.Select(p => p.Key + "=" + p.Value)));
	}
}
