namespace Garvaren.Automation1.Communication
{
    public enum ConfigurationFileType : int
    {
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
    }
}
