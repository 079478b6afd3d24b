/*
 * Names 28 configuration file kinds with contiguous int values 0 through 27, each value distinct.
 */
namespace Garvaren.Automation1.Communication
{
    public enum ConfigurationFileType : int
    {
        /// <summary>
        /// Zero, so an uninitialized ConfigurationFileType reads as Parameters.
        /// </summary>
        Parameters = 0,
        HyperWireCard = 1,
        Calibration1DFile = 2,
        Calibration2DFile = 3,
        Galvo2DCalibrationFile = 4,
        GalvoPowerCorrectionFile = 5,
        ProgramAutomation = 6,
        CTransformation = 7,
        Names = 8,
        HyperWireCommunication = 9,
        MachineSetupData = 10,
        AxesSettings = 11,
        AccessControl = 12,
        ChecklistItems = 13,
        StartUp = 14,
        AxisMapping = 15,
        SafetySetup = 16,
        AuxInput = 17,
        AuxOutput = 18,
        AeroScriptInteractiveCommand = 19,
        AeroScriptMappings = 20,
        Sm1kUpgradeSettings = 21,
        OsConfig = 22,
        AtiIfcConfig = 23,
        AxisCalibration = 24,
        AxisMap = 25,
        ApplicationState = 26,
        /// <summary>
        /// Highest value; appending new kinds after it keeps every existing number unchanged.
        /// </summary>
        FpgaCalibration = 27,
    }
}
