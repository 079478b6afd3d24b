/*
 * Defines five int codes, 1 through 5, for the category in the remarks; a value of 0 matches none
 * of them.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0107
    /// </remarks>
    public enum HyperWireCardConfigurationErrorLocation : int
    {
        SpecificConfigurationMissing = 1,
        SpecificConfigurationInvalid = 2,
        SpecificConfigurationNoMatch = 3,
        NoAvailableCard = 4,
        AutoDetectMultipleCards = 5
    }
}
