using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes through the engine stand-in's host, and reads what the native libraries print.
public abstract class GameTest : IDisposable
{
	[DllImport("libc.so.6")] static extern int dup(int fd);
	[DllImport("libc.so.6")] static extern int dup2(int fd, int fd2);
	[DllImport("libc.so.6")] static extern int close(int fd);
	[DllImport("libc.so.6")] static extern int fflush(IntPtr stream);

	readonly string outputPath = Path.GetTempFileName();
	readonly FileStream output;
	readonly int savedOutput;
	readonly TextWriter savedLog = Console.Error;

	// The scripts' Debug output since the test began.
	protected readonly StringWriter Log = new StringWriter();

	protected GameTest()
	{
		// A new run: the options of a game just started.
		Options.GetInstance().TwoPlayers = true;
		Console.SetError(Log);
		output = new FileStream(outputPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
		fflush(IntPtr.Zero);
		savedOutput = dup(1);
		dup2((int)output.SafeFileHandle.DangerousGetHandle(), 1);
	}

	public void Dispose()
	{
		Host.Quit();
		Console.SetError(savedLog);
		fflush(IntPtr.Zero);
		dup2(savedOutput, 1);
		close(savedOutput);
		output.Dispose();
		File.Delete(outputPath);
		// No script threw.
		Assert.DoesNotContain("Exception", Log.ToString());
	}

	// All that the native libraries printed since the test began.
	protected string NativeOutput
	{
		get
		{
			fflush(IntPtr.Zero);
			using (var reader = new StreamReader(new FileStream(outputPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				return reader.ReadToEnd();
		}
	}

	protected static void Wait(int frames) { Host.Step(frames); }
	protected static void Key(KeyCode key) { Host.PressKey(key); Host.Step(); }
	protected static void Button(string name) { Host.PressButton(name); Host.Step(); }
	protected static void Axis(string name, float value) { Host.SetAxis(name, value); Host.Step(); }
	protected static void Shoot(float x, float y, int weapon = 0)
	{
		Host.SetMouse(x, y);
		Axis("Fire" + weapon, 1);
		Axis("Fire" + weapon, 0);
	}

	protected static string[] Shown() { return Host.Screen.Select(d => d.Text ?? d.Texture).ToArray(); }
	protected static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }
	protected static MoveController Player { get { return Find<MoveController>("Main Camera"); } }

	// Enemies' screen positions seen from the combat stop.
	protected const float Enemy1X = 773, Enemy2X = 1147, Enemy3X = 960, EnemyY = 540;

	// The level's tutorial done: left cover, right cover (with the ammo dropped there), reload, recover.
	// By default the level is started with the mouse, which reloads with its axis.
	protected static void PlayTutorial(System.Action<bool> reload = null)
	{
		if (reload == null)
		{
			Scenes.Start(Scenes.Level);
			reload = down => Axis("Reload0", down ? 1 : 0);
		}
		Wait(100);
		foreach (string side in new[] { "Left", "Right" })
		{
			Button(side);
			Wait(60);
			Button("NextWaypoint");
			Wait(60);
		}
		reload(true);
		Wait(55);
		reload(false);
		Button("Left");
		Wait(80);
		Button("NextWaypoint");
		Wait(110);
	}
}
