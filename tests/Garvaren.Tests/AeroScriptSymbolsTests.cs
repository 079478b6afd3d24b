/*
 * Checks that AeroScript program information is returned for a file path alone, with null passed
 * where no contents are given.
 */
using Garvaren.Automation1.DotNetInternal;
using Xunit;

namespace Garvaren.Tests
{
	// Runs against the compiler stand-in (stubs/Garvaren.Automation1.DotNet/native).
	public class AeroScriptSymbolsTests
	{
		[Fact]
		public void FilePathWithoutContentsIsParsed()
		{
			Assert.NotNull(AeroScriptSymbols.GetAeroScriptProgramInformation(new[] { "X" }, new string[0], "program.ascript", null, false, null));
		}
	}
}
