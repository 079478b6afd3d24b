/*
 * Checks that loading symbol XML finishes when a structure member's tag names no defined
 * structure.
 */
using System.Threading.Tasks;
using Garvaren.AeroBasic.Coff;
using Xunit;

namespace Garvaren.Tests
{
    public class EnsembleSymbolsTests
    {
        [Fact]
        public void StructureWithAnUnresolvedMemberTagDoesNotHangLoading()
        {
            const string xml = "<symbols><refs>" +
                "<definition storage=\"10\" def=\"_S\" type=\"8\"/>" +
                "<definition storage=\"8\" def=\"_m\" type=\"9\" tag=\"_U\"/>" +
                "<definition def=\".eos\"/></refs></symbols>";
            // Wait returns false after 10000 ms, so a parse that never returns fails this test
            // instead of hanging it.
            Assert.True(Task.Run(() => Parser.LoadSymbols(xml)).Wait(10000));
        }
    }
}
