/*
 * Runs the example named by the first command-line argument, or prints the usage line and returns
 * 1 when that name is missing or unknown.
 */
using System;
using System.Collections.Generic;

namespace Garvaren.Examples
{
	/// <summary>
	/// Runs the example of the library named on the command line: mono Examples.exe &lt;name&gt; [port].
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Each entry gets the whole argument array, but only "automation1" reads it: args[1]
		/// becomes the port, and int.Parse throws if it is absent or not a number.
		/// </summary>
		private static readonly Dictionary<string, Action<string[]>> examples = new Dictionary<string, Action<string[]>>
		{
			{ "a3200", args => A3200Example.Run() },
			{ "a3200-labview", args => A3200LabVIEWExample.Run() },
			{ "automation1", args => Automation1Example.Run(int.Parse(args[1])) },
			{ "compiler", args => CompilerExample.Run() },
			{ "ensemble", args => EnsembleExample.Run() },
			{ "ensemble-labview", args => EnsembleLabVIEWExample.Run() },
		};

		private static int Main(string[] args)
		{
			Action<string[]> example;
			if (args.Length < 1 || !examples.TryGetValue(args[0], out example))
			{
				Console.WriteLine("Usage: Examples.exe <" + string.Join("|", examples.Keys) + "> [port]");
				return 1;
			}
			// An exception thrown by the example leaves Main, so 0 is returned only after the
			// example has run through.
			example(args);
			return 0;
		}
	}
}
