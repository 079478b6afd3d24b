/*
 * Numbers the places where a calibration file error is raised while a calibration file is read,
 * from 1 through 41 without gaps. Most values name one field or setting of the file that was
 * missing or held an invalid value.
 */
namespace Garvaren.Automation1
{
    /// <remarks>
    /// Category ID: 0x0075
    /// </remarks>
    public enum CalibrationFileErrorErrorLocation : int
    {
        CalFileNoOpenTables = 1,
        CalFileBadNumPoints = 2,
        CalFileNoNumPoints = 3,
        CalFileOutOfOrderPos = 4,
        CalFileBadCorrectionValue = 5,
        CalFileInvalidAxisNumber = 6,
        CalFileInvalidPosUnit = 7,
        CalFileInvalidCorrUnit = 8,
        CalFileInvalidSampleDist = 9,
        CalFileInvalidOffset = 10,
        CalFileInvalidExpandCoeff = 11,
        CalFileInvalidMaterialTemp = 12,
        CalFileInvalidHomeDir = 13,
        CalFileInvalidHomeOffset = 14,
        CalFileInvalidFullTravel = 15,
        CalFileInvalidParmNumber = 16,
        /// <summary>
        /// The values from 36 through 41 cover binary file data and the row and column forms of the
        /// feedback offset and rollover settings.
        /// </summary>
        CalFileErrorReading = 17,
        CalFileInvalidRowOffset = 18,
        CalFileInvalidColOffset = 19,
        CalFileLineTooLong = 20,
        CalFileInvalidRolloverOffset = 21,
        CalFileInvalidRolloverValue = 22,
        CalFileGalvoNotEnabled = 23,
        CalFileInvalidGalvoFormat = 24,
        CalFileInvalidAbsoluteFeedbackOffset = 25,
        CalFileInvalidAnalogOutput = 26,
        CalFileInvalidCorScale = 27,
        CalFileNoAnalogOutput = 28,
        CalFileNoNumColumns = 29,
        CalFileInvalidNumColumns = 30,
        CalFileMutliplePowerCorrectionTablesSameAxis = 31,
        CalFileInvalidCorrectionMultiplier = 32,
        CalFileInvalidArgumentSpecified = 33,
        CalFileTooManyTables = 34,
        CalFileInvalidSerialNumber = 35,
        CalFileCorruptBinaryData = 36,
        CalFileInvalidBinaryVersion = 37,
        CalFileInvalidAbsoluteFeedbackOffsetRow = 38,
        CalFileInvalidAbsoluteFeedbackOffsetCol = 39,
        CalFileInvalidRolloverRow = 40,
        CalFileInvalidRolloverCol = 41
    }
}
