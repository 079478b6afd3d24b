namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Drive information items that are read through StatusGetDriveInfoItems, one value per axis.
    /// A drive answers -1 for an item that it does not support.
    /// </summary>
    internal enum DriveInfoItem : uint
    {
        /// <summary>
        /// The state of the drive's reflexive recovery (hardware triggered faults).
        /// </summary>
        ReflexiveRecoveryStatus = 0,
    }
}
