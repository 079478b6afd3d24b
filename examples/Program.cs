using System;
using System.Collections.Generic;

namespace Garvaren.Examples
{
	/// <summary>
	/// Runs the example of the library named on the command line: mono Examples.exe &lt;name&gt;.
	/// </summary>
	internal static class Program
	{
		private static readonly Dictionary<string, Action> examples = new Dictionary<string, Action>
		{
			{ "a3200", A3200Example.Run },
			{ "a3200-labview", A3200LabVIEWExample.Run },
			{ "compiler", CompilerExample.Run },
			{ "ensemble", EnsembleExample.Run },
			{ "ensemble-labview", EnsembleLabVIEWExample.Run },
		};

		private static int Main(string[] args)
		{
			Action example;
			if (args.Length != 1 || !examples.TryGetValue(args[0], out example))
			{
				Console.WriteLine("Usage: Examples.exe <" + string.Join("|", examples.Keys) + ">");
				return 1;
			}
			example();
			return 0;
		}
	}
}
