// The start: plays the steps given on the command line (see README) and prints what happens.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		return Player.Run(args, Console.Out);
	}
}
