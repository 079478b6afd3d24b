namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Subcodes for controller start and reset, calibration downloads, task loading and running, data
  /// collection and controller state, numbered from 1.
  /// </summary>
  public enum SequenceSubcode
  {
    StartAndInitialize = 1,
    ResetAndInitialize,
    AxisCalibration1DSendToSmc,
    AxisCalibration2DSendToSmc,
    GalvoCalibrationSendToSmc,
    TaskLoadBinary,
    TaskLoadBinaryFile,
    TaskRunBinary,
    TaskRunBinaryFile,
    TaskPauseAndWait,
    TaskStopAndWait,
    TaskCommandExecuteAndWait,
    DataCollectionConfigure,
    DataCollectionStart,
    DataCollectionGetSamples,
    /// <summary>
    /// The explicit 24 skips the values 16 through 23, so none of those names a subcode here.
    /// </summary>
    IsInDeviceConfigurationMode = 24,
    ObjectFileAllocateAndLoad,
    OnControllerStateChanged,
    GetControllerState,
    SmcIsStarted,
    SmcIsLaunched,
    AddControllerInitializationWarning,
    SmcStopAndWait,
    GetSmcActiveFeatures,
    AsyncTestCardMemory,
    AsyncTestCardSfp,

    /// <summary>
    /// Implicit numbering would also give 35 here, since AsyncTestCardSfp is 34; the explicit value
    /// keeps it at 35 even if members above change.
    /// </summary>
    GetLatchedSmcDebugData = 35,

    DriveArraySendToSmc,
    InternalCommand,

    /// <summary>
    /// The typed result variants of TaskCommandExecuteAndWait take the values 38 to 41.
    /// </summary>
    TaskCommandExecuteAndWaitForInteger,
    TaskCommandExecuteAndWaitForReal,
    TaskCommandExecuteAndWaitForAxis,
    TaskCommandExecuteAndWaitForString,

    SetDefaultConfigFile,
    ParameterConfigGetValues,
    ParameterConfigSetValues,
    EthernetGetConfiguration,
    EthernetSetConfiguration,
    AsyncBoardReset,
    GetControllerVersion,
    GetSmcArguments,
    SetSmcArguments,
  }
}
