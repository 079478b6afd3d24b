/*
 * Defines seven int codes, 1 through 7, for the category in the remarks; zero has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0015
    /// </remarks>
    public enum PCICardErrorErrorLocation : int
    {
        PciNoCardFound = 1,
        PciInvalidCard = 2,
        PciMaxCards = 3,
        PciCardNotOpened = 4,
        PciNoResources = 5,
        PciInvalidResource = 6,
        PciMemmapError = 7
    }
}
