/*
 * Two flash config write locations, 1 and 2; 0 has no member.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum FlashConfigWriteFailedErrorLocation : int
    {
        FlashConfigCommit = 1,
        FlashConfigWrite = 2,
    }
}
