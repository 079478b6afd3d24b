/*
 * Numbers the places where a C transformation error is raised, from 1 through 24 without gaps. The
 * values cover naming, loading, unloading and each transformation callback that can fail.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x00FF
    /// </remarks>
    public enum CTransformationErrorLocation : int
    {
        /// <summary>
        /// The values from 15 through 22 each name one transformation callback that failed or was
        /// not implemented.
        /// </summary>
        ExceededCTransformationAxisLimit = 1,
        InvalidCTransformationName = 2,
        NonexistantCTransformationName = 3,
        InvalidCTransformationPropertyNameArgument = 4,
        CTransformationInitializationFailure = 5,
        CTransformationCommunicationFailure = 6,
        CTransformationInternalError = 7,
        CTransformationInternalLoadError = 8,
        CTransformationCannotLoadDueToUnimplementedOnInverse = 9,
        CTransformationCannotLoadDueToUnimplementedOnSetProperty = 10,
        CTransformationLoadFailedOnSetProperty = 11,
        CTransformationLoadFailedOnSetup = 12,
        CTransformationLoadAlreadyInProgress = 13,
        CTransformationUnloadFailed = 14,
        CTransformationCFunctionUnimplemented = 15,
        CTransformationOnEnableFailed = 16,
        CTransformationOnDisableFailed = 17,
        CTransformationOnInverseFailed = 18,
        CTransformationOnForwardFailed = 19,
        CTransformationOnSetPropertyFailed = 20,
        CTransformationOnGetPropertyFailed = 21,
        CTransformationOnRequestFailed = 22,
        CTransformationFeatureConflict = 23,
        CannotConfigureEnabledCTransformation = 24
    }
}
