// The start: loads MainMenu and reads one command a line from standard input until it ends.
using System;
using System.IO;

public static class Program
{
	public static void Main()
	{
		Host.Start(Path.Combine(AppContext.BaseDirectory, "playerprefs.txt"));
		string line;
		while ((line = Console.ReadLine()) != null) Host.Run(line);
	}
}
