/*
 * Defines three int codes, 1 through 3, for the category given in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0039
    /// </remarks>
    public enum CircularRadiusErrorErrorLocation : int
    {
        CircRadiusErrorZeroRadius = 1,
        CircRadiusShortError = 2,
        CircRadiusIncorrectCenterPoint = 3
    }
}
