namespace Garvaren.Automation1.Communication
{
  /// <summary>
  /// Subcodes for SMC requests: status, global variables, parameters, motion, axis and galvo
  /// calibration, reset steps, tasks and object files, drive and card access, signal logs and
  /// EtherCAT. Values run from 1 to 145 but are not contiguous, because explicit assignments leave
  /// gaps. Each member without its own value is the previous one plus 1, so inserting a member
  /// shifts every implicit value after it until the next explicit one.
  /// </summary>
  public enum SmcSubcode
  {
    Stop = 1,

    /// <summary>
    /// Values 2 to 4 are skipped, and implicit numbering resumes from 5, so StatusGetDriveInfoItems
    /// is 6.
    /// </summary>
    StatusGetItems = 5,
    StatusGetDriveInfoItems,

    VariableGetGlobalReals,
    VariableSetGlobalReals,
    VariableGetGlobalIntegers,
    VariableSetGlobalIntegers,
    VariableGetGlobalStrings,
    VariableSetGlobalStrings,

    ParameterGetDoubles,
    ParameterSetDoubles,
    ParameterGetStrings,
    ParameterSetStrings,

    InfoGetNumberOfDrives,
    InfoGetDriveInfo,

    MotionAbort,
    MotionFeedhold,
    MotionRetrace,

    /// <summary>
    /// The ten 1D calibration members take the values 22 through 31, and the 2D block follows at 32
    /// through 40.
    /// </summary>
    AxisCalibration1DAllocate,
    AxisCalibration1DGetStatus,
    AxisCalibration1DSetMultiplePoints,
    AxisCalibration1DGetPoint,
    AxisCalibration1DSetMode,
    AxisCalibration1DGetParameter,
    AxisCalibration1DSetParameter,
    AxisCalibration1DSetTableAxes,
    AxisCalibration1DValidateCrc,
    AxisCalibration1DRemoveAll,

    AxisCalibration2DAllocate,
    AxisCalibration2DRemoveAll,
    AxisCalibration2DGetStatus,
    AxisCalibration2DSetMultiplePoints,
    AxisCalibration2DGetPoint,
    AxisCalibration2DSetMode,
    AxisCalibration2DGetTableConfiguration,
    AxisCalibration2DSetTableConfiguration,
    AxisCalibration2DValidateCrc,

    StatusGetAllTaskStatus,
    StatusGetAxisInfo,

    DataCollectionGetStatus,
    DataCollectionSetTriggerMode,
    DataCollectionStop,

    InfoGetCurrentHyperWireCardInfo,

    /// <summary>
    /// Reset is pinned at 48, which leaves 47 unused after InfoGetCurrentHyperWireCardInfo at 46.
    /// </summary>
    Reset = 48,

    /// <summary>
    /// This jumps from 48 to 55, so the values 49 to 54 are unused.
    /// </summary>
    DataCollectionConfigureSmcAndDrives = 55,
    DataCollectionGetRawSamples,

    ProgramStopInternal,

    MotionDisableAxes,

    ResetSetPciConfiguration,
    ResetSetAuthorizedFeatures,

    ResetCacheStaticDriveInfo,
    ResetSendAuthorizedFeaturesToDrive,
    /// <summary>
    /// The value 64 skips 63, and ResetFinalize below skips 67 and 68, so the reset steps are not
    /// contiguous.
    /// </summary>
    ResetStartParameterDownload = 64,
    ResetEndParameterDownload,
    ResetSetOneWireConfiguration,
    ResetFinalize = 69,

    CTransformationInitialize,
    CTransformationLoadModule,
    CTransformationCleanup,

    GalvoCalibrationAllocate,
    GalvoCalibrationFree,
    GalvoCalibrationSetData,
    GalvoCalibrationEnable,
    GalvoCalibrationIsDownloaded,
    GalvoCalibrationIsEnabled,

    ObjectFileAllocate,
    ObjectFileFree,
    ObjectFileLoadBinary,
    TaskAssociateProgram,
    TaskDisassociateProgram,
    TaskStart,
    TaskPause,
    TaskStop,
    TaskCommandExecute,

    ObjectFileList,
    /// <summary>
    /// ObjectFileList is 88, so 89 and 90 are skipped here.
    /// </summary>
    ObjectFileAddBreakpoint = 91,
    ObjectFileDeleteBreakpoint,
    TaskStep,
    ObjectFileListBreakpoints,

    /// <summary>
    /// TestBandwidth at 96 skips 95 after ObjectFileListBreakpoints at 94.
    /// </summary>
    TestBandwidth = 96,

    StatusGetSmcDebugData,

    InfoGetStopwatches,

    InfoReset,

    ObjectFileGetMemory,
    ObjectFileDeleteAllBreakpoints,
    TaskDeleteAllBreakpoints,

    TaskGetCallstack,

    /// <summary>
    /// The jump to 105 skips 104 after TaskGetCallstack at 103.
    /// </summary>
    AsyncExecuteBlockCommand = 105,
    AsyncSetNodeChannels,
    AsyncBlinkDrives,
    AsyncCommandWithArguments,
    AsyncGetDrivePortNumber,
    AsyncGetAliveAxesMask,
    AsyncGetNumberOfAliveNodes,
    AsyncCardSendCommand,
    AsyncCardWriteFirmware,

    StatusGetDriveTimers,

    ResetSetVirtualDriveConfiguration,

    /// <summary>
    /// The value 117 skips 116 after ResetSetVirtualDriveConfiguration at 115.
    /// </summary>
    DriveMemoryRead = 117,
    DriveMemoryWrite,

    FlashParameterGet,
    FlashParameterSet,
    FlashParameterCommit,

    AsyncDriveMemoryRead,
    AsyncDriveMemoryWrite,

    AsyncFlashParameterGet,
    AsyncFlashParameterSet,
    AsyncFlashParameterCommit,

    InfoGetMemoryInfo,

    AsyncCardSfpCommand,

    LoggingLevelSet,
    LoggingAssert,

    BlinkDrives,

    IoGet,
    IoSet,

    DriveArrayWrite,

    SignalLogGetConfiguration,
    SignalLogReset,
    SignalLogGetSamples,

    TaskCommandGetInteger,
    TaskCommandGetReal,
    TaskCommandGetAxis,
    TaskCommandGetString,

    TransformationGetStatus,

    LogClear,

    /// <summary>
    /// EthercatInitialize and EthercatCleanup end the list at 144 and 145.
    /// </summary>
    EthercatInitialize,
    EthercatCleanup,
  }
}
