/*
 * Defines eight contiguous int codes, 1 through 8, for the category in the remarks; an int outside
 * that range still casts to this type but has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x001C
    /// </remarks>
    public enum CommunicationsConfigurationErrorLocation : int
    {
        CardInitPortNone = 1,
        CardInitBadSlot = 2,
        FireWireBadSpeed = 3,
        FireWireBadSpace = 4,
        FireWireUnableSoftReset = 5,
        FireWireInvalidNodeValid = 6,
        FireWireInvalidNodeMaster = 7,
        FireWireDuplicateCommunicationsChannel = 8
    }
}
