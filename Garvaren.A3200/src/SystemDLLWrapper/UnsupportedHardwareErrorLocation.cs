namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// A list of unsupported hardware errors.
    /// </summary>
    internal enum UnsupportedHardwareErrorLocation
    {
        /// <summary>
        /// HW_Unrecognized problem.
        /// </summary>
        Legacy = 1,

        /// <summary>
        /// HW_Unrecognized problem.
        /// </summary>
        NDriveHpHl = 2,

        /// <summary>
        /// HW_Unrecognized problem.
        /// </summary>
        NDriveCpRevDash = 3,

        /// <summary>
        /// HW_Unrecognized problem.
        /// </summary>
        NpaqRevDash = 4,

        /// <summary>
        /// HW_Unrecognized problem.
        /// </summary>
        SensorFusionDrive = 5,

        /// <summary>
        /// HW_Unrecognized problem.
        /// </summary>
        NDriveCl = 6,

        /// <summary>
        /// HW_Unrecognized problem.
        /// </summary>
        UnidentifiedHyperWire = 7,
    }
}
