// The start: registers the game's scenes with the engine stand-in, loads the first one (or the one named on
// the command line) and plays from typed commands, one a line on standard input.
using System;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Scenes.Start(args.Length > 0 ? args[0] : null);
		string scene = null;
		string line;
		do
		{
			if (scene != Host.LoadedScene) Console.WriteLine("== scene: " + (scene = Host.LoadedScene));
			foreach (Drawn d in Host.Screen) Console.WriteLine("  " + d);
			Material sky = RenderSettings.skybox;
			if (sky != null)
			{
				Matrix4x4 turn = sky.GetMatrix("_Rotation");
				Console.WriteLine("  sky \"" + sky.name + "\" " + sky.mainTexture.name + ", turned " + (int)(Math.Atan2(turn[1, 0], turn[0, 0]) * 180 / Math.PI) + " degrees");
			}
			Console.Out.Flush();
			while ((line = Console.ReadLine()) != null && !Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)))
				Console.WriteLine("error: cannot read '" + line.Trim() + "'; commands: load SCENE, key NAME, button NAME, axis NAME VALUE, mouse X Y, wait N, wiimote N connect|disconnect|press B|release B|ir X Y|roll DEGREES, kinect connect|disconnect|skeleton X|none");
		} while (line != null);
		Host.Quit();
		return 0;
	}

	// Sets the input of one command and plays its frames; false when the command can't be read.
	public static bool Run(string[] w)
	{
		if (w.Length == 0) return false;
		int frames = 1;
		switch (w[0] + " " + (w.Length - 1))
		{
			case "load 1":
				if (!Host.HasScene(w[1])) return false;
				Application.LoadLevel(w[1]);
				break;
			case "key 1":
				if (!Enum.TryParse(w[1], out KeyCode key) || !Enum.IsDefined(key)) return false;
				Host.PressKey(key);
				break;
			case "button 1":
				Host.PressButton(w[1]);
				break;
			case "axis 2":
				if (!Devices.Number(w[2], out float value)) return false;
				Host.SetAxis(w[1], value);
				break;
			case "mouse 2":
				if (!Devices.Number(w[1], out float x) || !Devices.Number(w[2], out float y)) return false;
				Host.SetMouse(x, y);
				break;
			case "wait 1":
				if (!int.TryParse(w[1], out frames) || frames < 0) return false;
				break;
			default:
				if (w.Length < 2 || !(w[0] == "wiimote" ? Devices.Wiimote(w) : w[0] == "kinect" && Devices.Kinect(w))) return false;
				break;
		}
		// Frames are played at the engine's pace, so that the webcam's threads see the time pass.
		for (int i = 0; i < frames; i++)
		{
			Host.Step();
			if (w[0] == "wait") Thread.Sleep((int)(Host.TimeStep * 1000));
		}
		return true;
	}
}
