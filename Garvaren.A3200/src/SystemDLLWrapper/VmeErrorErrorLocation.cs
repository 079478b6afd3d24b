namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// A list of VME errors.
    /// </summary>
    internal enum VmeErrorErrorLocation
    {
        /// <summary>
        /// Error mapping Tundra memory.
        /// </summary>
        VmeInitTundraMemMap = 1,

        /// <summary>
        /// Error reading Tundra memory.
        /// </summary>
        VmeInitTundraRead = 2,

        /// <summary>
        /// Error mapping VMIC memory.
        /// </summary>
        VmeInitVMICMemMap = 3,

        /// <summary>
        /// Hardware shut down from VME error.
        /// </summary>
        VmeExit1 = 4,

        /// <summary>
        /// Hardware shut down from VME error.
        /// </summary>
        VmeExit2 = 5,

        /// <summary>
        /// Hardware shut down from VME error.
        /// </summary>
        VmeExit3 = 6,

        /// <summary>
        /// Invalid VME device.
        /// </summary>
        VmeInvalidDevice = 7,
    }
}
