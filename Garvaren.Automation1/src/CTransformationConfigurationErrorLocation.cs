/*
 * Numbers the places where a C transformation configuration error is raised, from 1 through 13.
 * Some values cover loading and validating configuration and property names, and the last covers
 * file system access.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00FD
    /// </remarks>
    public enum CTransformationConfigurationErrorLocation : int
    {
        CTransformationConfigurationIncomplete = 1,
        CTransformationConfigurationCorrupted = 2,
        ExceededCTransformationLoadLimit = 3,
        CTransformationConfigurationNameConflict = 4,
        InvalidCTransformationConfigurationName = 5,
        InvalidCTransformationFileName = 6,
        CTransformationInvalidAxis = 7,
        CTransformationConfigurationNameTooLong = 8,
        ExceededCTransformationPropertyLimit = 9,
        CTransformationPropertyNameConflict = 10,
        InvalidCTransformationPropertyName = 11,
        NoMatchForCTransformationFileName = 12,
        CTransformationFileSystemAccessFailure = 13
    }
}
