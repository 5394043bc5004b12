// The start: registers the game's scenes with the engine stand-in and plays them from typed commands.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		return 0;
	}
}
