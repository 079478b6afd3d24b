/*
 * Defines six int codes, 1 through 6 without gaps, for the category in the remarks; the default
 * value 0 has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0110
    /// </remarks>
    public enum CorruptConfigurationErrorLocation : int
    {
        CorruptParameterConfiguration = 1,
        CorruptCTransformationConfiguration = 2,
        CorruptHyperWireCardConfiguration = 3,
        CorruptHyperWireCommunicationConfiguration = 4,
        CorruptProgramAutomationConfiguration = 5,
        CorruptNameConfiguration = 6
    }
}
