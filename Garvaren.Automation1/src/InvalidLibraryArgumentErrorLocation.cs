/*
 * Defines five int codes, 1 through 5, for the category in the remarks; 0 has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x005C
    /// </remarks>
    public enum InvalidLibraryArgumentErrorLocation : int
    {
        InvalidLibArgument = 1,
        InvalidLibPhysAxis = 2,
        InvalidLibPassedPointer = 3,
        StatusInvalidDataItem = 4,
        StatusInvalidIndex = 5
    }
}
