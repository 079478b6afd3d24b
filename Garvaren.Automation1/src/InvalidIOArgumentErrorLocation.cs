/*
 * Defines six int codes from 1 to 7 for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x006D
    /// </remarks>
    public enum InvalidIOArgumentErrorLocation : int
    {
        InvalidIOInputNum = 1,
        InvalidIOOutputNum = 2,
        InvalidIOInputType = 3,
        OutputTypeNone = 4,
        /// <summary>
        /// Value 5 is skipped, so code 5 has no name in this type.
        /// </summary>
        InvalidPortIOAxis = 6,
        InvalidIOValue = 7
    }
}
