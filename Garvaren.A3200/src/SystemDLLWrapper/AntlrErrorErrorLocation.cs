/*
 * Parser setup failure locations are numbered 1 to 4, so zero has no member.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum AntlrErrorErrorLocation
    {
        StringStreamFailure = 1,
        LexerInitFail = 2,
        TokenStreamFailure = 3,
        ParserInitFail = 4
    }
}
