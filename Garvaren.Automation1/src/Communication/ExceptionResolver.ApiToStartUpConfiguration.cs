namespace Garvaren.Automation1.Communication
{
    /// <summary>
    /// Facilitates constructing exceptions for the Automation1 .NET Library.
    /// </summary>
    public partial class ExceptionResolver
    {
        /// <summary>
        /// Constructs a Automation1 API data collection continuous overflow exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_API_DataCollectionContinuousOverflow()
        {
            // Every factory pairs a fixed error code with an int detail and a string detail.
            // Callers and any code-to-message mapping see these numbers, so a changed code becomes
            // a different error. Codes in the 96xxx range cover API misuse and data collection. A
            // 0 and string.Empty mean the error carries no extra detail.
            return new ControllerOperationException(96002, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API parameter does not exist exception.
        /// </summary>
        /// <param name="parameterName">The parameter that does not exist.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_ParameterDoesNotExist(string parameterName)
        {
            // The parameter name goes in the string slot and the int slot stays 0. Null is passed
            // through unchecked.
            return new ControllerArgumentException(96003, 0, parameterName);
        }

        /// <summary>
        /// Constructs a Automation1 API cannot use reserved task exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_CannotUseReservedTask()
        {
            // Has no detail: the offending task number is not carried, only the code.
            return new ControllerArgumentException(96004, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API AeroScript libraries cannot be loaded or run when in IgnorePersistentData mode exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_API_AeroScriptLibrariesCannotLoadOrRun()
        {
            // Covers loading or running AeroScript libraries while in IgnorePersistentData mode.
            // No mode or library name is attached.
            return new ControllerOperationException(96005, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API cannot load or run AeroScript that was not loaded as AeroScript exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_API_CannotLoadOrRunNotAeroScript()
        {
            // Separate code from 96005, so callers can tell a wrong program kind apart from the
            // persistent-data mode restriction.
            return new ControllerOperationException(96006, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API a null argument was provided exception.
        /// </summary>
        /// <param name="argumentName">The argument that is null.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_NullArgument(string argumentName)
        {
            // The name of the null argument is carried as text. Passing nameof(x) keeps it in step
            // with renames.
            return new ControllerArgumentException(96007, 0, argumentName);
        }

        /// <summary>
        /// Constructs a Automation1 API the argument must be greater than zero exception.
        /// </summary>
        /// <param name="argumentName">The argument that must be greater than zero.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_ArgumentMustBeGreaterThanZero(string argumentName)
        {
            // Only the name is carried, not the offending value, because the int slot stays 0
            // here.
            return new ControllerArgumentException(96008, 0, argumentName);
        }

        /// <summary>
        /// Constructs a Automation1 API internal API error has occurred exception.
        /// </summary>
        /// <param name="exceptionMessage">The original exception message.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerInternalErrorException InternalErrorException_API_UnexpectedError(string exceptionMessage)
        {
            // The message of the caught exception is carried as the string detail. The original
            // exception object and its stack trace are not attached.
            return new ControllerInternalErrorException(96009, 0, exceptionMessage);
        }

        /// <summary>
        /// Constructs a Automation1 API internal API failed to Allocate Memory error has occurred exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerInternalErrorException InternalErrorException_API_FailedToAllocateMemory()
        {
            // Has no size or detail: the code alone marks the allocation failure.
            return new ControllerInternalErrorException(96010, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API connection must be open or was terminated exception.
        /// </summary>
        /// <param name="argumentName">The argument that must be connected or was disconnected.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_NeedsConnectedOrWasDisconnected(string argumentName)
        {
            // Both "never connected" and "was disconnected" map to this single code, so callers
            // cannot tell the two apart.
            return new ControllerArgumentException(96011, 0, argumentName);
        }

        /// <summary>
        /// Constructs a Automation1 API the object is destroyed or was never built exception.
        /// </summary>
        /// <param name="argumentName">The argument that needs to be created/built.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_NeedsCreatedOrIsDestroyed(string argumentName)
        {
            // Likewise, "never built" and "already destroyed" share one code.
            return new ControllerArgumentException(96012, 0, argumentName);
        }

        /// <summary>
        /// Constructs a Automation1 API invalid data collection mode exception.
        /// </summary>
        /// <param name="modeValue">The invalid mode value.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_InvalidDataCollectionMode(int modeValue)
        {
            // Unlike the name-based factories, the rejected numeric value goes in the int slot and
            // the string is empty. For example, mode 7 gives (96013, 7, "").
            return new ControllerArgumentException(96013, modeValue, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API invalid data collection frequency exception.
        /// </summary>
        /// <param name="frequencyValue">The invalid frequency value.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_InvalidDataCollectionFrequency(int frequencyValue)
        {
            // The frequency is carried as an int, so a non-integer frequency has to be converted
            // by the caller before reporting.
            return new ControllerArgumentException(96014, frequencyValue, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API data signal is already configured exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_DataSignalIsAlreadyConfigured()
        {
            // Codes 96015 and 96016 are the already-configured and not-configured pair for data
            // signals. 96018 and 96019 mirror them for status items.
            return new ControllerArgumentException(96015, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API data signal is not configured exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_DataSignalNotConfigured()
        {
            return new ControllerArgumentException(96016, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API data array must be divisible by the number of signals exception.
        /// </summary>
        /// <param name="argumentName">The argument that must be divisible by the number of signals.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_DataArrayDivisibleByNumberOfSignals(string argumentName)
        {
            // Names the array argument whose length is not a multiple of the signal count. For
            // example, 10 values with 3 signals would qualify. The lengths themselves are not
            // carried.
            return new ControllerArgumentException(96017, 0, argumentName);
        }

        /// <summary>
        /// Constructs a Automation1 API status item is already configured exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_StatusItemIsAlreadyConfigured()
        {
            return new ControllerArgumentException(96018, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API status item is not configured exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_StatusItemNotConfigured()
        {
            return new ControllerArgumentException(96019, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API status result array must be at least as long as the number of configured status items exception.
        /// </summary>
        /// <param name="argumentName">The array argument that has insufficient length.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_StatusResultArrayInsufficientLength(string argumentName)
        {
            // Covers a result array shorter than the number of configured status items. Only the
            // argument name is carried.
            return new ControllerArgumentException(96020, 0, argumentName);
        }

        /// <summary>
        /// Constructs a Automation1 API invalid data signal exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_InvalidDataSignal()
        {
            // Has no detail about which signal was rejected.
            return new ControllerArgumentException(96021, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 data collection configuration contains an invalid axis exception.
        /// </summary>
        /// <param name="axisIndex">The axis that is invalid.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_DataCollectionConfigInvalidAxis(int axisIndex)
        {
            // The axis index goes in the int slot. 96022 and 96023 are the data collection
            // variants, and 96025 and 96026 are the matching status variants.
            return new ControllerArgumentException(96022, axisIndex, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 data collection configuration contains an invalid task exception.
        /// </summary>
        /// <param name="taskIndex">The task that is invalid.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_DataCollectionConfigInvalidTask(int taskIndex)
        {
            // The task index goes in the int slot, as with the axis factory above.
            return new ControllerArgumentException(96023, taskIndex, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API invalid status item exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_InvalidStatusItem()
        {
            return new ControllerArgumentException(96024, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 status configuration contains an invalid axis exception.
        /// </summary>
        /// <param name="axisIndex">The axis that is invalid.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_StatusConfigInvalidAxis(int axisIndex)
        {
            // Same shape as 96022, but for status configuration.
            return new ControllerArgumentException(96025, axisIndex, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 status configuration contains an invalid task exception.
        /// </summary>
        /// <param name="taskIndex">The task that is invalid.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_StatusConfigInvalidTask(int taskIndex)
        {
            return new ControllerArgumentException(96026, taskIndex, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API invalid controller distance unit exception.
        /// </summary>
        /// <param name="unitValue">The invalid unit value.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_InvalidControllerDistanceUnit(int unitValue)
        {
            // The raw enum value that failed to map is carried as an int. 96027 is for distance
            // units and 96028 for time units.
            return new ControllerArgumentException(96027, unitValue, string.Empty);
        }

        /// <summary>
        /// Constructs a Automation1 API invalid controller time unit exception.
        /// </summary>
        /// <param name="unitValue">The invalid unit value.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerArgumentException ArgumentException_API_InvalidControllerTimeUnit(int unitValue)
        {
            return new ControllerArgumentException(96028, unitValue, string.Empty);
        }

        /// <summary>
        /// Constructs a Communication ResolveError unknown ID exception.
        /// </summary>
        /// <param name="errorId">The unknown ID.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerCommunicationException CommunicationException_ResolveError_UnknownErrorId(int errorId)
        {
            // The 97xxx range is for communication. This code reports an error ID that could not
            // be resolved, and the unresolved ID is carried in the int slot so it is not lost.
            return new ControllerCommunicationException(97000, errorId, string.Empty);
        }

        /// <summary>
        /// Constructs a SoftwareUpdate PlatformError exception.
        /// </summary>
        /// <param name="errorNumber">The error number of the platform error.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerInternalErrorException InternalErrorException_SoftwareUpdate_PlatformError(int errorNumber)
        {
            // The 98xxx range is for software update. The platform's own error number goes in the
            // int slot.
            return new ControllerInternalErrorException(98000, errorNumber, string.Empty);
        }

        /// <summary>
        /// Constructs a SoftwareUpdate UnknownError exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerInternalErrorException InternalErrorException_SoftwareUpdate_UnknownError()
        {
            // Used when no platform error number is available. This is the counterpart of 98000.
            return new ControllerInternalErrorException(98001, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a SoftwareUpdate UpdateRolledBack exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_SoftwareUpdate_UpdateRolledBack()
        {
            // This is an operation exception rather than an internal error, so a rollback is
            // reported as an outcome and not as a library fault.
            return new ControllerOperationException(98002, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a SoftwareUpdate FileOperationError exception.
        /// </summary>
        /// <param name="stringToken">The offending file.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_SoftwareUpdate_FileOperationError(string stringToken)
        {
            // The offending file name is carried as the string detail.
            return new ControllerOperationException(98003, 0, stringToken);
        }

        /// <summary>
        /// Constructs a DeviceUpdate DeviceIdNotSupported exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_DeviceUpdate_DeviceIdNotSupported()
        {
            // The 99xxx range is for device update. No device ID is carried.
            return new ControllerOperationException(99000, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a DeviceUpdate NotSupportedOnThisController exception.
        /// </summary>
        /// <param name="stringToken">The update filename</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_DeviceUpdate_NotSupportedOnThisController(string stringToken)
        {
            // The update file name goes in the string slot.
            return new ControllerOperationException(99001, 0, stringToken);
        }

        /// <summary>
        /// Constructs a DeviceUpdate UpdateFileSignature exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_DeviceUpdate_UpdateFileSignature()
        {
            return new ControllerOperationException(99002, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a DeviceUpdate ProvisionUnauthorized exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_DeviceUpdate_ProvisionUnauthorized()
        {
            return new ControllerOperationException(99003, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a VersionedUpdate UpdateFileSchemaMismatch exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_VersionedUpdate_UpdateFileSchemaMismatch()
        {
            // The 100xxx range is for versioned update. 100000 to 100003 concern update files, and
            // 100004 to 100007 mirror them for software update bundles in the same order: schema,
            // old, future, corrupt.
            return new ControllerOperationException(100000, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a VersionedUpdate UpdateFileOldVersionDetected exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_VersionedUpdate_UpdateFileOldVersionDetected()
        {
            return new ControllerOperationException(100001, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a VersionedUpdate UpdateFileFutureVersionDetected exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_VersionedUpdate_UpdateFileFutureVersionDetected()
        {
            return new ControllerOperationException(100002, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a VersionedUpdate UpdateFileCorrupt exception.
        /// </summary>
        /// <param name="stringToken">The update filename</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_VersionedUpdate_UpdateFileCorrupt(string stringToken)
        {
            // Only the corrupt variants carry the file name.
            return new ControllerOperationException(100003, 0, stringToken);
        }

        /// <summary>
        /// Constructs a VersionedUpdate SoftwareUpdateBundleSchemaMismatch exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_VersionedUpdate_SoftwareUpdateBundleSchemaMismatch()
        {
            // Start of the bundle half of the 100xxx range, mirroring 100000.
            return new ControllerOperationException(100004, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a VersionedUpdate SoftwareUpdateBundleOldVersionDetected exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_VersionedUpdate_SoftwareUpdateBundleOldVersionDetected()
        {
            return new ControllerOperationException(100005, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a VersionedUpdate SoftwareUpdateBundleFutureVersionDetected exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_VersionedUpdate_SoftwareUpdateBundleFutureVersionDetected()
        {
            return new ControllerOperationException(100006, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a VersionedUpdate SoftwareUpdateBundleCorrupt exception.
        /// </summary>
        /// <param name="stringToken">The update filename</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_VersionedUpdate_SoftwareUpdateBundleCorrupt(string stringToken)
        {
            // Mirrors 100003, with the bundle file name as the string detail.
            return new ControllerOperationException(100007, 0, stringToken);
        }

        /// <summary>
        /// Constructs a Ethernet ConfigurationNotSupported exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_Ethernet_ConfigurationNotSupported()
        {
            // The 101xxx range is for Ethernet settings. 101000 and 101001 are operation errors,
            // while the set and get failures at 101002 and 101003 are internal errors.
            return new ControllerOperationException(101000, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Ethernet InvalidId exception.
        /// </summary>
        /// <param name="interfaceId">The offending ID.</param>
        /// <returns>The constructed exception.</returns>
        public static ControllerOperationException OperationException_Ethernet_InvalidId(int interfaceId)
        {
            // The rejected interface ID goes in the int slot.
            return new ControllerOperationException(101001, interfaceId, string.Empty);
        }

        /// <summary>
        /// Constructs a Ethernet SetConfigurationError exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerInternalErrorException InternalErrorException_Ethernet_SetConfigurationError()
        {
            // No interface ID or detail is attached to set or get failures.
            return new ControllerInternalErrorException(101002, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a Ethernet GetConfigurationError exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerInternalErrorException InternalErrorException_Ethernet_GetConfigurationError()
        {
            return new ControllerInternalErrorException(101003, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a StartUpConfiguration AutoStartControllerNotFound exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerInternalErrorException InternalErrorException_StartUpConfiguration_AutoStartControllerNotFound()
        {
            // The 102xxx range is for startup configuration. Both codes are internal errors with
            // no detail.
            return new ControllerInternalErrorException(102000, 0, string.Empty);
        }

        /// <summary>
        /// Constructs a StartUpConfiguration AutoStartControllerInvalid exception.
        /// </summary>
        /// <returns>The constructed exception.</returns>
        public static ControllerInternalErrorException InternalErrorException_StartUpConfiguration_AutoStartControllerInvalid()
        {
            // Separate from 102000, so "not found" and "invalid" stay distinguishable by code
            // alone.
            return new ControllerInternalErrorException(102001, 0, string.Empty);
        }
    }
}
