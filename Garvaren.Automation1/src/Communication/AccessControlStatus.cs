namespace Garvaren.Automation1.Communication
{
    /// <summary>
    /// The state of access control on the controller.
    /// </summary>
    public enum AccessControlStatus : int
    {
        /// <summary>
        /// Only Enabled means access control is active. Every other member gives a reason it is
        /// off.
        /// </summary>
        Disabled = 0,
        Enabled = 1,
        DisabledNoConfiguration = 2,
        DisabledCorruptConfiguration = 3,
        DisabledDuplicateUserOrGroup = 4,
        DisabledMissingUserOrGroupId = 5,
        DisabledNoAdministratorsDefined = 6,
        DisabledMismatchDomainId = 7,
        DisabledServerNoDomainId = 8,
    }
}
