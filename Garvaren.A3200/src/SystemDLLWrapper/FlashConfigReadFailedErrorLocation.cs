/*
 * Two flash config read locations, 1 and 2; 0 has no member.
 */
namespace Garvaren.A3200.SystemDLLWrapper
{
    internal enum FlashConfigReadFailedErrorLocation : int
    {
        FlashConfigRetrieve = 1,
        FlashConfigRead = 2,
    }
}
