using System.Collections.Generic;
using System.Linq;

namespace Garvaren.Automation1.DotNet
{
	/// <summary>
	/// A compiled AeroScript that can be uploaded to a controller.
	/// </summary>
	public sealed class CompiledAeroScript
	{
		/// <summary>
		/// This array is private and is copied both on the way in and on the way out, so no caller
		/// can change the bytes this object holds.
		/// </summary>
		private readonly byte[] compiledBytes;

		/// <summary>
		/// Only code inside the assembly can create an instance. A null compiledBytes or
		/// compilerWarnings makes the LINQ calls below throw.
		/// </summary>
		internal CompiledAeroScript(string aeroscriptSourceFileName, bool isAeroScriptLibrary, byte[] compiledBytes, IEnumerable<CompilerResult> compilerWarnings, int numberOfSourceLines)
		{
			AeroScriptSourceFileName = aeroscriptSourceFileName;
			IsAeroScriptLibrary = isAeroScriptLibrary;
			// Copying the array means later changes to the caller's array do not affect what gets
			// uploaded.
			this.compiledBytes = compiledBytes.ToArray();
			// The warnings are taken into a list once, so a lazy sequence is enumerated a single
			// time and the result cannot change afterwards.
			CompilerWarnings = compilerWarnings.ToList().AsReadOnly();
			NumberOfSourceLines = numberOfSourceLines;
		}

		/// <summary>
		/// Name of the original AeroScript source.
		/// </summary>
		public string AeroScriptSourceFileName { get; }

		/// <summary>
		/// Whether the AeroScript source is an ASL file.
		/// </summary>
		public bool IsAeroScriptLibrary { get; }

		/// <summary>
		/// Warnings generated during the compilation process.
		/// </summary>
		public IReadOnlyList<CompilerResult> CompilerWarnings { get; }

		/// <summary>
		/// The compiled file bytes.
		/// </summary>
		public byte[] CompiledBytes => compiledBytes.ToArray();

		/// <summary>
		/// This value is stored as given, with no check against the source or the bytes.
		/// </summary>
		internal int NumberOfSourceLines { get; }
	}
}
