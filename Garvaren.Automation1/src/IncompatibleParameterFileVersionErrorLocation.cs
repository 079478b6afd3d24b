/*
 * Defines two int codes, 1 and 2, for the category given in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0xD5
    /// </remarks>
    public enum IncompatibleParameterFileVersionErrorLocation : int
    {
        ParameterFileVersion_OldVersionDetected = 1,
        ParameterFileVersion_FutureVersionDetected = 2
    }
}
