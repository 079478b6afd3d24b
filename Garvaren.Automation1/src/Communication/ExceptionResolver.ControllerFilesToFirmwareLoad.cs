namespace Garvaren.Automation1.Communication
{
    /// <summary>
    /// Static class returns the correct exception type for a given ID.
    /// </summary>
    public partial class ExceptionResolver
    {
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionControllerFiles_InvalidDirectoryName exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ControllerFiles_InvalidDirectoryName() { return new ControllerArgumentException(16021, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionControllerFiles_InvalidFileMode exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ControllerFiles_InvalidFileMode() { return new ControllerArgumentException(16022, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionControllerFiles_InvalidStartPosition exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ControllerFiles_InvalidStartPosition() { return new ControllerArgumentException(16023, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerFiles_NoFileSpecified exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerFiles_NoFileSpecified() { return new ControllerInternalErrorException(16024, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerFiles_NullPathUnexpected exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerFiles_NullPathUnexpected() { return new ControllerInternalErrorException(16025, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionControllerFiles_PathContainsIllegalCharacters exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ControllerFiles_PathContainsIllegalCharacters() { return new ControllerArgumentException(16026, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionControllerFiles_PathGoesOutsideFileSystem exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ControllerFiles_PathGoesOutsideFileSystem() { return new ControllerArgumentException(16027, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionControllerFiles_PathTooLong exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ControllerFiles_PathTooLong() { return new ControllerArgumentException(16028, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerFiles_ResolvedEmptyPath exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerFiles_ResolvedEmptyPath() { return new ControllerInternalErrorException(16029, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionControllerFiles_SpaceOrPeriodDirectoryName exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_ControllerFiles_SpaceOrPeriodDirectoryName() { return new ControllerArgumentException(16030, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionControllerFiles_CannotDoFileIsOpen exception.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerFiles_CannotDoFileIsOpen() { return new ControllerOperationException(16031, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_CannotOpenShutdownHandler exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_CannotOpenShutdownHandler() { return new ControllerInternalErrorException(17000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_CTransformationProcessInitializationError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_CTransformationProcessInitializationError() { return new ControllerInternalErrorException(17001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_CTransformationProcessInitializationTimeout exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_CTransformationProcessInitializationTimeout() { return new ControllerInternalErrorException(17002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_CTransformationProcessStartError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_CTransformationProcessStartError() { return new ControllerInternalErrorException(17003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_CTransformationProcessStopError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_CTransformationProcessStopError() { return new ControllerInternalErrorException(17004, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_CTransformationProcessUnexpectedExit exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_CTransformationProcessUnexpectedExit() { return new ControllerInternalErrorException(17005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionControllerInitialization_InvalidSmcCommandLineOptions exception.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerInitialization_InvalidSmcCommandLineOptions() { return new ControllerOperationException(17006, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionControllerInitialization_RequiredAxesNotPresent exception.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerInitialization_RequiredAxesNotPresent() { return new ControllerOperationException(17007, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_ResetLogicException exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_ResetLogicException() { return new ControllerInternalErrorException(17008, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_ResetTimeout exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_ResetTimeout() { return new ControllerInternalErrorException(17009, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_SmcAliveEventFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_SmcAliveEventFailure() { return new ControllerInternalErrorException(17010, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_SmcFailedToLaunch exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_SmcFailedToLaunch() { return new ControllerInternalErrorException(17011, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_SmcStartedEventFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_SmcStartedEventFailure() { return new ControllerInternalErrorException(17012, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_SmcTerminatedWhileLaunching exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_SmcTerminatedWhileLaunching(int smcExitCode) { return new ControllerInternalErrorException(17013, smcExitCode, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_SmcTimeoutWhileLaunching exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_SmcTimeoutWhileLaunching() { return new ControllerInternalErrorException(17014, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_SmcUnableToConnect exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_SmcUnableToConnect() { return new ControllerInternalErrorException(17015, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_TaskEngineInitializationFailure1 exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_TaskEngineInitializationFailure1() { return new ControllerInternalErrorException(17016, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_TaskEngineInitializationFailure2 exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_TaskEngineInitializationFailure2() { return new ControllerInternalErrorException(17017, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_TaskEngineInitializationFailure3 exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_TaskEngineInitializationFailure3() { return new ControllerInternalErrorException(17018, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_UnhandledException exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_UnhandledException() { return new ControllerInternalErrorException(17019, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_EthercatNotSupported exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_EthercatNotSupported() { return new ControllerInternalErrorException(17020, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_EthercatProcessInitializationError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_EthercatProcessInitializationError() { return new ControllerInternalErrorException(17021, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_EthercatProcessInitializationTimeout exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_EthercatProcessInitializationTimeout() { return new ControllerInternalErrorException(17022, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_EthercatProcessStartError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_EthercatProcessStartError() { return new ControllerInternalErrorException(17023, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_EthercatProcessStopError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_EthercatProcessStopError() { return new ControllerInternalErrorException(17024, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_EthercatProcessUnexpectedExit exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_EthercatProcessUnexpectedExit() { return new ControllerInternalErrorException(17025, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerInitialization_EthercatSmcCommunication exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerInitialization_EthercatSmcCommunication() { return new ControllerInternalErrorException(17026, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionControllerMemory_AllocationFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerMemory_AllocationFailed() { return new ControllerOperationException(18000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionControllerMemory_DataCollectionBufferAllocationFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerMemory_DataCollectionBufferAllocationFailed() { return new ControllerOperationException(18001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionControllerMemory_LookaheadBufferAllocationFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerMemory_LookaheadBufferAllocationFailed() { return new ControllerOperationException(18002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionControllerMemory_OutOfMemory exception.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerMemory_OutOfMemory() { return new ControllerOperationException(18003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionControllerState_ControllerShuttingDown exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ControllerState_ControllerShuttingDown() { return new ControllerInternalErrorException(19000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::StateExceptionControllerState_DeviceConfigurationModeLocked exception.
        /// </summary>
        public static ControllerStateException StateException_ControllerState_DeviceConfigurationModeLocked() { return new ControllerStateException(19001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionControllerState_ParameterSetRequiresNotRunning exception.
        /// </summary>
        public static ControllerOperationException OperationException_ControllerState_ParameterSetRequiresNotRunning() { return new ControllerOperationException(19002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::StateExceptionControllerState_RequiresDead exception.
        /// </summary>
        public static ControllerStateException StateException_ControllerState_RequiresDead() { return new ControllerStateException(19003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::StateExceptionControllerState_RequiresDeviceConfigurationMode exception.
        /// </summary>
        public static ControllerStateException StateException_ControllerState_RequiresDeviceConfigurationMode() { return new ControllerStateException(19004, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::StateExceptionControllerState_RequiresRunning exception.
        /// </summary>
        public static ControllerStateException StateException_ControllerState_RequiresRunning() { return new ControllerStateException(19005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::StateExceptionControllerState_ResetLocked exception.
        /// </summary>
        public static ControllerStateException StateException_ControllerState_ResetLocked() { return new ControllerStateException(19006, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCoordinatedMotion_AxisNotDependent exception.
        /// </summary>
        public static ControllerOperationException OperationException_CoordinatedMotion_AxisNotDependent() { return new ControllerOperationException(20000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCoordinatedMotion_AxisNotDominant exception.
        /// </summary>
        public static ControllerOperationException OperationException_CoordinatedMotion_AxisNotDominant() { return new ControllerOperationException(20001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCoordinatedMotion_InvalidRampMode exception.
        /// </summary>
        public static ControllerOperationException OperationException_CoordinatedMotion_InvalidRampMode() { return new ControllerOperationException(20002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionCoordinatedMotion_NoAxesInMove exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CoordinatedMotion_NoAxesInMove() { return new ControllerArgumentException(20003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCoordinatedMotion_TooManySubmilliseondMoves exception.
        /// </summary>
        public static ControllerOperationException OperationException_CoordinatedMotion_TooManySubmilliseondMoves(int lineNumber) { return new ControllerOperationException(20004, lineNumber, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionCoordinatedMotion_ZeroDependentSpeed exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CoordinatedMotion_ZeroDependentSpeed() { return new ControllerArgumentException(20005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionCoordinatedMotion_ZeroDominantSpeed exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CoordinatedMotion_ZeroDominantSpeed() { return new ControllerArgumentException(20006, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_AlreadyEnabled exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_AlreadyEnabled() { return new ControllerOperationException(21000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_CFunctionUnimplemented exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_CFunctionUnimplemented() { return new ControllerOperationException(21001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCTransformation_CommunicationFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CTransformation_CommunicationFailure() { return new ControllerInternalErrorException(21002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_ExceededAxisLimit exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_ExceededAxisLimit() { return new ControllerOperationException(21003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_FeatureConflict exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_FeatureConflict() { return new ControllerOperationException(21004, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCTransformation_InitializationFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CTransformation_InitializationFailure() { return new ControllerInternalErrorException(21005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCTransformation_InternalError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CTransformation_InternalError() { return new ControllerInternalErrorException(21006, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCTransformation_InternalLoadError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CTransformation_InternalLoadError() { return new ControllerInternalErrorException(21007, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionCTransformation_InvalidName exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CTransformation_InvalidName() { return new ControllerArgumentException(21008, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionCTransformation_InvalidPropertyName exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CTransformation_InvalidPropertyName() { return new ControllerArgumentException(21009, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_LoadAlreadyInProgress exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_LoadAlreadyInProgress() { return new ControllerOperationException(21010, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionCTransformation_NonexistantName exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CTransformation_NonexistantName() { return new ControllerArgumentException(21011, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnDisableFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnDisableFailed() { return new ControllerOperationException(21012, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnEnableFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnEnableFailed() { return new ControllerOperationException(21013, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnForwardFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnForwardFailed() { return new ControllerOperationException(21014, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnGetPropertyFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnGetPropertyFailed() { return new ControllerOperationException(21015, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnInverseFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnInverseFailed() { return new ControllerOperationException(21016, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnInverseUnimplemented exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnInverseUnimplemented() { return new ControllerOperationException(21017, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnRequestFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnRequestFailed() { return new ControllerOperationException(21018, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnSetPropertyFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnSetPropertyFailed() { return new ControllerOperationException(21019, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnSetPropertyFailedDuringLoad exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnSetPropertyFailedDuringLoad() { return new ControllerOperationException(21020, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnSetPropertyUnimplemented exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnSetPropertyUnimplemented() { return new ControllerOperationException(21021, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformation_OnSetupFailedDuringLoad exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformation_OnSetupFailedDuringLoad() { return new ControllerOperationException(21022, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCTransformation_UnloadFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CTransformation_UnloadFailure() { return new ControllerInternalErrorException(21023, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCTransformationConfiguration_Corrupt exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CTransformationConfiguration_Corrupt() { return new ControllerInternalErrorException(22000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCTransformationConfiguration_Incomplete exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CTransformationConfiguration_Incomplete() { return new ControllerInternalErrorException(22001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformationConfiguration_InvalidAxis exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformationConfiguration_InvalidAxis(string axisString) { return new ControllerOperationException(22002, 0, axisString); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformationConfiguration_InvalidFileName exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformationConfiguration_InvalidFileName() { return new ControllerOperationException(22003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformationConfiguration_InvalidName exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformationConfiguration_InvalidName() { return new ControllerOperationException(22004, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformationConfiguration_InvalidPropertyName exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformationConfiguration_InvalidPropertyName() { return new ControllerOperationException(22005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformationConfiguration_LoadLimitExceeded exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformationConfiguration_LoadLimitExceeded(int maxConfigurations) { return new ControllerOperationException(22006, maxConfigurations, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformationConfiguration_NameConflict exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformationConfiguration_NameConflict(string configurationName) { return new ControllerOperationException(22007, 0, configurationName); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformationConfiguration_NameTooLong exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformationConfiguration_NameTooLong() { return new ControllerOperationException(22008, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformationConfiguration_NoMatchForFileName exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformationConfiguration_NoMatchForFileName() { return new ControllerOperationException(22009, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformationConfiguration_PropertyNameConflict exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformationConfiguration_PropertyNameConflict(string propertyName) { return new ControllerOperationException(22010, 0, propertyName); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCTransformationConfiguration_SystemAccessFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CTransformationConfiguration_SystemAccessFailure() { return new ControllerInternalErrorException(22011, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCTransformationConfiguration_TooManyProperties exception.
        /// </summary>
        public static ControllerOperationException OperationException_CTransformationConfiguration_TooManyProperties(int maxProperties) { return new ControllerOperationException(22012, maxProperties, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCTransformationConfiguration_SignatureLibraryFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CTransformationConfiguration_SignatureLibraryFailure() { return new ControllerInternalErrorException(22013, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCutterCompensation_ArcIntersectionError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CutterCompensation_ArcIntersectionError() { return new ControllerInternalErrorException(23000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCutterCompensation_ArcReadjustmentFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CutterCompensation_ArcReadjustmentFailure() { return new ControllerInternalErrorException(23001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCutterCompensation_CutterRadiusDoubleCheckFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CutterCompensation_CutterRadiusDoubleCheckFailure() { return new ControllerInternalErrorException(23002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionCutterCompensation_InvalidAxis exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_CutterCompensation_InvalidAxis() { return new ControllerArgumentException(23003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCutterCompensation_InvalidOperation exception.
        /// </summary>
        public static ControllerOperationException OperationException_CutterCompensation_InvalidOperation() { return new ControllerOperationException(23004, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCutterCompensation_OffsetsAlreadyActive exception.
        /// </summary>
        public static ControllerOperationException OperationException_CutterCompensation_OffsetsAlreadyActive() { return new ControllerOperationException(23005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionCutterCompensation_OvercutNoArcIntersection exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_CutterCompensation_OvercutNoArcIntersection() { return new ControllerInternalErrorException(23006, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCutterCompensation_RadiusTooLargeForCurve exception.
        /// </summary>
        public static ControllerOperationException OperationException_CutterCompensation_RadiusTooLargeForCurve(int lineNumber) { return new ControllerOperationException(23007, lineNumber, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionCutterCompensation_RadiusTooLargeForShape exception.
        /// </summary>
        public static ControllerOperationException OperationException_CutterCompensation_RadiusTooLargeForShape(int lineNumber) { return new ControllerOperationException(23008, lineNumber, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_AlreadyInProgress exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_AlreadyInProgress() { return new ControllerOperationException(24000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_ArrayReadFastInProgress exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_ArrayReadFastInProgress() { return new ControllerOperationException(24001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_CannotRetrieveContinuousData exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_CannotRetrieveContinuousData() { return new ControllerOperationException(24002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_CannotRetrieveNonContinuousData exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_CannotRetrieveNonContinuousData() { return new ControllerOperationException(24003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_ContinuousRateTooHigh exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_ContinuousRateTooHigh() { return new ControllerOperationException(24004, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_ContinuousTooManyItems exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_ContinuousTooManyItems() { return new ControllerOperationException(24005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_ControllerOutOfMemory exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_ControllerOutOfMemory() { return new ControllerOperationException(24006, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_DataCollectAlreadyInProgress exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_DataCollectAlreadyInProgress() { return new ControllerOperationException(24007, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_DriveMaxRecords exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_DriveMaxRecords() { return new ControllerOperationException(24008, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_DriveOutOfMemory exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_DriveOutOfMemory() { return new ControllerOperationException(24009, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionDataCollection_InternalTimeout exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_DataCollection_InternalTimeout() { return new ControllerInternalErrorException(24010, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionDataCollection_InvalidDataSignal exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_DataCollection_InvalidDataSignal() { return new ControllerArgumentException(24011, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionDataCollection_InvalidDriveResponse exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_DataCollection_InvalidDriveResponse() { return new ControllerInternalErrorException(24012, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionDataCollection_InvalidNumberOfRecords exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_DataCollection_InvalidNumberOfRecords() { return new ControllerInternalErrorException(24013, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionDataCollection_InvalidNumberOfSamples exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_DataCollection_InvalidNumberOfSamples() { return new ControllerInternalErrorException(24014, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionDataCollection_InvalidSampleRequested exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_DataCollection_InvalidSampleRequested() { return new ControllerArgumentException(24015, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionDataCollection_InvalidSampleTime exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_DataCollection_InvalidSampleTime() { return new ControllerArgumentException(24016, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionDataCollection_InvalidSampleTrigger exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_DataCollection_InvalidSampleTrigger() { return new ControllerArgumentException(24017, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionDataCollection_InvalidTriggerMode exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_DataCollection_InvalidTriggerMode() { return new ControllerArgumentException(24018, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDataCollection_NotConfigured exception.
        /// </summary>
        public static ControllerOperationException OperationException_DataCollection_NotConfigured() { return new ControllerOperationException(24019, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDistanceLogging_InvalidFormat exception.
        /// </summary>
        public static ControllerOperationException OperationException_DistanceLogging_InvalidFormat() { return new ControllerOperationException(25000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDistanceLogging_UnableToOpenFile exception.
        /// </summary>
        public static ControllerOperationException OperationException_DistanceLogging_UnableToOpenFile() { return new ControllerOperationException(25001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_AsyncCardFirmwareVersionMismatch exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_AsyncCardFirmwareVersionMismatch() { return new ControllerOperationException(26000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_AsyncDriveFirmwareVersionMismatch exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_AsyncDriveFirmwareVersionMismatch() { return new ControllerOperationException(26001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionDriveCommunication_AsyncInvalidStartingChannel exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_DriveCommunication_AsyncInvalidStartingChannel() { return new ControllerInternalErrorException(26002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_AsyncThirdPartyNodeSeen exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_AsyncThirdPartyNodeSeen() { return new ControllerOperationException(26003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_AsyncUnidentifiedHyperWireDrive exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_AsyncUnidentifiedHyperWireDrive() { return new ControllerOperationException(26004, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_AsyncUnsupportedControllerFamily exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_AsyncUnsupportedControllerFamily() { return new ControllerOperationException(26005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_AsyncUnsupportedLegacyHardware exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_AsyncUnsupportedLegacyHardware() { return new ControllerOperationException(26006, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionDriveCommunication_DriveCommandResponseDataTimeout exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_DriveCommunication_DriveCommandResponseDataTimeout() { return new ControllerInternalErrorException(26007, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_DriveCommandResponseLost exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_DriveCommandResponseLost() { return new ControllerOperationException(26008, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_DuplicateNodeChannels exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_DuplicateNodeChannels() { return new ControllerOperationException(26009, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_FlashAccessUnauthorized exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_FlashAccessUnauthorized() { return new ControllerOperationException(26010, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionDriveCommunication_IsochNumberOfAliveChannelsMismatch exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_DriveCommunication_IsochNumberOfAliveChannelsMismatch() { return new ControllerInternalErrorException(26011, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionDriveCommunication_IsochTxEventTimeout exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_DriveCommunication_IsochTxEventTimeout() { return new ControllerInternalErrorException(26012, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::StoppedExceptionDriveCommunication_LostFatal exception.
        /// </summary>
        public static ControllerStoppedException StoppedException_DriveCommunication_LostFatal() { return new ControllerStoppedException(26013, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_NoCommunicationsCard exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_NoCommunicationsCard() { return new ControllerOperationException(26014, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_NoNodesSeen exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_NoNodesSeen() { return new ControllerOperationException(26015, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionDriveCommunication_TxEventSetFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_DriveCommunication_TxEventSetFailure() { return new ControllerInternalErrorException(26016, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionDriveCommunication_FlashProgrammingTimeout exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_DriveCommunication_FlashProgrammingTimeout() { return new ControllerInternalErrorException(26017, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionDriveCommunication_DeviceNotSupportedOnDriveBasedController exception.
        /// </summary>
        public static ControllerOperationException OperationException_DriveCommunication_DeviceNotSupportedOnDriveBasedController() { return new ControllerOperationException(26018, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionExecutionQueue_CannotChangeInterpolationMode exception.
        /// </summary>
        public static ControllerOperationException OperationException_ExecutionQueue_CannotChangeInterpolationMode() { return new ControllerOperationException(27000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionExecutionQueue_ExecutionQueueEmpty exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_ExecutionQueue_ExecutionQueueEmpty() { return new ControllerInternalErrorException(27001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionExportControl_AxisCal1DUnauthorized exception.
        /// </summary>
        public static ControllerOperationException OperationException_ExportControl_AxisCal1DUnauthorized() { return new ControllerOperationException(28000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionExportControl_AxisCal2DUnauthorized exception.
        /// </summary>
        public static ControllerOperationException OperationException_ExportControl_AxisCal2DUnauthorized() { return new ControllerOperationException(28001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionExportControl_DriveConfigurationNotAuthorized exception.
        /// </summary>
        public static ControllerOperationException OperationException_ExportControl_DriveConfigurationNotAuthorized() { return new ControllerOperationException(28002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_DriverError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_DriverError(int intToken) { return new ControllerInternalErrorException(29000, intToken, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFieldbus_InvalidFieldbusHandle exception.
        /// </summary>
        public static ControllerOperationException OperationException_Fieldbus_InvalidFieldbusHandle() { return new ControllerOperationException(29001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_InvalidPciAddress exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_InvalidPciAddress() { return new ControllerInternalErrorException(29002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFieldbus_InvalidTypeCast exception.
        /// </summary>
        public static ControllerOperationException OperationException_Fieldbus_InvalidTypeCast() { return new ControllerOperationException(29003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFieldbus_LogFileNotFound exception.
        /// </summary>
        public static ControllerOperationException OperationException_Fieldbus_LogFileNotFound() { return new ControllerOperationException(29004, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_NetworkTimeout exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_NetworkTimeout() { return new ControllerInternalErrorException(29005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFieldbus_OutOfBounds exception.
        /// </summary>
        public static ControllerOperationException OperationException_Fieldbus_OutOfBounds() { return new ControllerOperationException(29006, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_PciLookupFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_PciLookupFailure() { return new ControllerInternalErrorException(29007, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_PollingThreadFailure exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_PollingThreadFailure() { return new ControllerInternalErrorException(29008, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_ProcessCommandError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_ProcessCommandError(int intToken) { return new ControllerInternalErrorException(29009, intToken, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_ProcessConnectError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_ProcessConnectError(int intToken) { return new ControllerInternalErrorException(29010, intToken, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_SmcError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_SmcError() { return new ControllerInternalErrorException(29011, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_SocketError exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_SocketError(int intToken) { return new ControllerInternalErrorException(29012, intToken, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_StartupFailed exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_StartupFailed() { return new ControllerInternalErrorException(29013, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFieldbus_TooManyCards exception.
        /// </summary>
        public static ControllerOperationException OperationException_Fieldbus_TooManyCards() { return new ControllerOperationException(29014, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_VariableAddressOutOfBounds exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_VariableAddressOutOfBounds() { return new ControllerInternalErrorException(29015, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_VariableInputWrite exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_VariableInputWrite() { return new ControllerInternalErrorException(29016, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_VariableInvalidCardId exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_VariableInvalidCardId() { return new ControllerInternalErrorException(29017, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFieldbus_VariableMemoryNotAllocated exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_Fieldbus_VariableMemoryNotAllocated() { return new ControllerInternalErrorException(29018, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionFile_BadHandle exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_File_BadHandle() { return new ControllerArgumentException(30000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFile_FilesystemAccessDenied exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_File_FilesystemAccessDenied() { return new ControllerInternalErrorException(30001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::ArgumentExceptionFile_IndexOutOfRange exception.
        /// </summary>
        public static ControllerArgumentException ArgumentException_File_IndexOutOfRange() { return new ControllerArgumentException(30002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFile_MalformedData exception.
        /// </summary>
        public static ControllerOperationException OperationException_File_MalformedData() { return new ControllerOperationException(30003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFile_NotValidInBinaryMode exception.
        /// </summary>
        public static ControllerOperationException OperationException_File_NotValidInBinaryMode() { return new ControllerOperationException(30004, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFile_NotValidInTextMode exception.
        /// </summary>
        public static ControllerOperationException OperationException_File_NotValidInTextMode() { return new ControllerOperationException(30005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFirmwareLoad_AllocationFailed exception.
        /// </summary>
        public static ControllerOperationException OperationException_FirmwareLoad_AllocationFailed() { return new ControllerOperationException(31000, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_CheckFamily exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_CheckFamily() { return new ControllerInternalErrorException(31001, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_CheckFileCrc exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_CheckFileCrc() { return new ControllerInternalErrorException(31002, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_CheckImageCrc exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_CheckImageCrc() { return new ControllerInternalErrorException(31003, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_CheckSize exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_CheckSize() { return new ControllerInternalErrorException(31004, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_Crc exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_Crc() { return new ControllerInternalErrorException(31005, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_FileRead exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_FileRead() { return new ControllerInternalErrorException(31006, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_FlashErase exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_FlashErase() { return new ControllerInternalErrorException(31007, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_FlashProgram exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_FlashProgram() { return new ControllerInternalErrorException(31008, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_GetFileHeader exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_GetFileHeader() { return new ControllerInternalErrorException(31009, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_GetImageHeader exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_GetImageHeader() { return new ControllerInternalErrorException(31010, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::InternalErrorExceptionFirmwareLoad_MissingImage exception.
        /// </summary>
        public static ControllerInternalErrorException InternalErrorException_FirmwareLoad_MissingImage() { return new ControllerInternalErrorException(31011, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFirmwareLoad_NoCard exception.
        /// </summary>
        public static ControllerOperationException OperationException_FirmwareLoad_NoCard() { return new ControllerOperationException(31012, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFirmwareLoad_NotAuthorized exception.
        /// </summary>
        public static ControllerOperationException OperationException_FirmwareLoad_NotAuthorized() { return new ControllerOperationException(31013, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFirmwareLoad_UnknownType exception.
        /// </summary>
        public static ControllerOperationException OperationException_FirmwareLoad_UnknownType() { return new ControllerOperationException(31014, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFirmwareLoad_UnsupportedDriveFamily exception.
        /// </summary>
        public static ControllerOperationException OperationException_FirmwareLoad_UnsupportedDriveFamily() { return new ControllerOperationException(31015, 0, string.Empty); }
        
        /// <summary>
        /// Returns CCommon_Catalog::OperationExceptionFirmwareLoad_UnsupportedFirmware exception.
        /// </summary>
        public static ControllerOperationException OperationException_FirmwareLoad_UnsupportedFirmware() { return new ControllerOperationException(31016, 0, string.Empty); }
    }
}
