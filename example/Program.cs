// The start: launches the game with its prefs in prefs.json in the working directory, then reads
// one command a line (tap NAME, wait SECONDS, back) and prints what the screen shows after each.
using System;
using System.IO;

public static class Program
{
	public static void Main()
	{
		Host host = new Host(Path.Combine(Directory.GetCurrentDirectory(), "prefs.json"), Environment.TickCount);
		Console.WriteLine(host.Screen());
		string command;
		while (!host.Quit && (command = Console.ReadLine()) != null)
		{
			if (command.Trim().Length > 0) Console.WriteLine(host.Run(command));
		}
	}
}
