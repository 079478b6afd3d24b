using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// The exception that is thrown when one or more AeroScript source files did not compile.
	/// </summary>
	public sealed class CompileException : Exception
	{
		internal CompileException(string message, string aeroscriptSourceFileName, IEnumerable<CompilerResult> compilerErrors, IEnumerable<CompilerResult> compilerWarnings) : base(message)
		{
			// Null when the source was compiled from text rather than from a controller file.
			this.AeroScriptSourceFileName = aeroscriptSourceFileName;
			// Copies both sequences into read-only lists, so later changes to the source
			// collections do not reach the exception. Null sequences throw from ToList.
			this.CompilerErrors = compilerErrors.ToList().AsReadOnly();
			this.CompilerWarnings = compilerWarnings.ToList().AsReadOnly();
		}

		/// <summary>
		/// The AeroScript source filename, or null if the source did not originate from a file.
		/// </summary>
		public string AeroScriptSourceFileName { get; }

		/// <summary>
		/// All compiler error(s) that occurred.
		/// </summary>
		public IReadOnlyList<CompilerResult> CompilerErrors { get; }

		/// <summary>
		/// All compiler warning(s) that occurred.
		/// </summary>
		public IReadOnlyList<CompilerResult> CompilerWarnings { get; }
	}
}
