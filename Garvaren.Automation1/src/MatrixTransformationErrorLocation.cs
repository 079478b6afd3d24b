/*
 * Defines six int codes, 1 through 6 without gaps, for the category in the remarks; the default
 * value 0 has no name.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0100
    /// </remarks>
    public enum MatrixTransformationErrorLocation : int
    {
        InvalidMatrixHandle = 1,
        TransformationNotConfigured = 2,
        MatrixLimitExceeded = 3,
        CannotConfigureEnabledTransformation = 4,
        InvalidTransformationIndex = 5,
        InvalidNumberOfTransformationAxes = 6
    }
}
