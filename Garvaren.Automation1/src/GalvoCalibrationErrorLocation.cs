namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x7D
    /// </remarks>
    public enum GalvoCalibrationErrorLocation : int
    {
        /// <summary>
        /// Unable to allocate galvo calibration table
        /// </summary>
        GalvoCalAllocate = 1,

        /// <summary>
        /// Unable to operate on galvo calibration table
        /// </summary>
        GalvoCalNotAllocated = 2,

        /// <summary>
        /// Exceeded number of galvo calibration tables
        /// </summary>
        GalvoCalFull = 3,

        /// <summary>
        /// Invalid galvo calibration table type
        /// </summary>
        GalvoCalIncorrectType = 4
    }
}
