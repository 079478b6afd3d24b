/*
 * Defines thirteen int codes, 1 through 13 with no gaps, for the category in the remarks.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0111
    /// </remarks>
    public enum LogInErrorLocation : int
    {
        /// <summary>
        /// Numbering starts at 1, so an unset value of this type, 0, prints as the number rather
        /// than as a name.
        /// </summary>
        CouldNotInitializeSecureLib = 1,
        UnexpectedStep = 2,
        StepSerializationNotAllData = 3,
        StepDeserializationNotAllData = 4,
        NoCommonHandshakeVersion = 5,
        BadSecureData = 6,
        BadKeyExchange = 7,
        IncompatibleClientSoftwareVersion = 8,
        CanNotLogInRightNow = 9,
        MissingCredentials = 10,
        CredentialsButNoAccessControl = 11,
        CouldNotAuthenticate = 12,
        IncorrectCredentials = 13
    }
}
