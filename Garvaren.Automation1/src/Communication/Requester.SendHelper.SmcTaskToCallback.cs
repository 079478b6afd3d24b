namespace Garvaren.Automation1.Communication
{
    using System;
    using Garvaren.Automation1.Communication.Requests;
    using Garvaren.Automation1.Communication.Requests.CTransformation;

    /// <summary>
    /// Handles sending requests to the firmware.
    /// </summary>
    public sealed partial class Requester : IRequester
    {
        #region SendHelper Class

        /// <summary>
        /// A helper class containing functions for sending requests.
        /// </summary>
        public sealed partial class SendHelper
        {
            #region SMC Requests

            /// <summary>
            /// Deletes all breakpoints from the given task.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.TaskDeleteAllBreakpointsResponse SmcTaskDeleteAllBreakpoints(Garvaren.Automation1.Communication.Requests.Smc.TaskDeleteAllBreakpointsRequest request)
            {
                // Every SMC request in this region gets a fixed 5000 ms (5 s) timeout. The cast is
                // a direct cast, not "as": if the reply is of another type it throws
                // InvalidCastException, and a null reply passes through as null.
                return (Garvaren.Automation1.Communication.Requests.Smc.TaskDeleteAllBreakpointsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets the current callstack from the given task.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.TaskGetCallstackResponse SmcTaskGetCallstack(Garvaren.Automation1.Communication.Requests.Smc.TaskGetCallstackRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.TaskGetCallstackResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Executes a block command that does not interfere with the motion queue. This does not wait for the command to finish.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncExecuteBlockCommandResponse SmcAsyncExecuteBlockCommand(Garvaren.Automation1.Communication.Requests.Smc.AsyncExecuteBlockCommandRequest request)
            {
                // The reply comes back within the 5000 ms limit, but the command itself is not
                // waited on, so a successful reply does not mean the command has finished.
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncExecuteBlockCommandResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sets a digital node channel to high or low. This only applies to Digital Output channel types.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncSetNodeChannelsResponse SmcAsyncSetNodeChannels(Garvaren.Automation1.Communication.Requests.Smc.AsyncSetNodeChannelsRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncSetNodeChannelsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Blinks drives at 2 Hz with boot-up colors. Any uncommitted drive flash configuration changes will prevent the drives from blinking.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncBlinkDrivesResponse SmcAsyncBlinkDrives(Garvaren.Automation1.Communication.Requests.Smc.AsyncBlinkDrivesRequest request)
            {
                // Blinking fails to start if drive flash configuration changes have not been
                // committed. Commit them with SmcFlashParameterCommit first.
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncBlinkDrivesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Execute a command that takes arguments.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncCommandWithArgumentsResponse SmcAsyncCommandWithArguments(Garvaren.Automation1.Communication.Requests.Smc.AsyncCommandWithArgumentsRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncCommandWithArgumentsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Get the port number for the specified drive in the controller.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncGetDrivePortNumberResponse SmcAsyncGetDrivePortNumber(Garvaren.Automation1.Communication.Requests.Smc.AsyncGetDrivePortNumberRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncGetDrivePortNumberResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Returns the alive axes mask.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncGetAliveAxesMaskResponse SmcAsyncGetAliveAxesMask(Garvaren.Automation1.Communication.Requests.Smc.AsyncGetAliveAxesMaskRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncGetAliveAxesMaskResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets the number of alive nodes.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncGetNumberOfAliveNodesResponse SmcAsyncGetNumberOfAliveNodes(Garvaren.Automation1.Communication.Requests.Smc.AsyncGetNumberOfAliveNodesRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncGetNumberOfAliveNodesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sends the given command string to this specific drive.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncCardSendCommandResponse SmcAsyncCardSendCommand(Garvaren.Automation1.Communication.Requests.Smc.AsyncCardSendCommandRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncCardSendCommandResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Writes the given binary firmware file to this specific drive.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncCardWriteFirmwareResponse SmcAsyncCardWriteFirmware(Garvaren.Automation1.Communication.Requests.Smc.AsyncCardWriteFirmwareRequest request)
            {
                // A firmware write still has to complete within the fixed 5000 ms timeout, the
                // same as short status queries.
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncCardWriteFirmwareResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets the drive's system time.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.StatusGetDriveTimersResponse SmcStatusGetDriveTimers(Garvaren.Automation1.Communication.Requests.Smc.StatusGetDriveTimersRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.StatusGetDriveTimersResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Once completed, this will reset the sercos position feedback and command positions to the actuallinepos value.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.ResetSetVirtualDriveConfigurationResponse SmcResetSetVirtualDriveConfiguration(Garvaren.Automation1.Communication.Requests.Smc.ResetSetVirtualDriveConfigurationRequest request)
            {
                // Once this completes, the feedback and command positions are reset.
                return (Garvaren.Automation1.Communication.Requests.Smc.ResetSetVirtualDriveConfigurationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// To be used in conjunction with the drivememorywrite command to read from and write torecipe or sercos parameter descriptors.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.DriveMemoryReadResponse SmcDriveMemoryRead(Garvaren.Automation1.Communication.Requests.Smc.DriveMemoryReadRequest request)
            {
                // Meant to be paired with SmcDriveMemoryWrite. Both use the 5000 ms timeout.
                return (Garvaren.Automation1.Communication.Requests.Smc.DriveMemoryReadResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Writes a flash parameter descriptor value to the drives.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.DriveMemoryWriteResponse SmcDriveMemoryWrite(Garvaren.Automation1.Communication.Requests.Smc.DriveMemoryWriteRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.DriveMemoryWriteResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets a flash parameter descriptors value without sending a command to the drives.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.FlashParameterGetResponse SmcFlashParameterGet(Garvaren.Automation1.Communication.Requests.Smc.FlashParameterGetRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.FlashParameterGetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sets a flash parameter descriptor value without committing it to the drives.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.FlashParameterSetResponse SmcFlashParameterSet(Garvaren.Automation1.Communication.Requests.Smc.FlashParameterSetRequest request)
            {
                // The value is not committed. Call SmcFlashParameterCommit afterwards so that it
                // persists.
                return (Garvaren.Automation1.Communication.Requests.Smc.FlashParameterSetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Waits for parameter queue to be empty before saving any changes to non-volatile memory, or 'recipe'.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.FlashParameterCommitResponse SmcFlashParameterCommit(Garvaren.Automation1.Communication.Requests.Smc.FlashParameterCommitRequest request)
            {
                // The firmware waits for the parameter queue to empty before it saves, and all of
                // that has to finish within 5000 ms.
                return (Garvaren.Automation1.Communication.Requests.Smc.FlashParameterCommitResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Executes a DriveMemoryRead command. This does not wait for the command to finish.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncDriveMemoryReadResponse SmcAsyncDriveMemoryRead(Garvaren.Automation1.Communication.Requests.Smc.AsyncDriveMemoryReadRequest request)
            {
                // The asynchronous variants that follow return without waiting for the command to
                // finish. The 5000 ms limit covers only the reply.
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncDriveMemoryReadResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Executes a DriveMemoryWrite command. This does not wait for the command to finish.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncDriveMemoryWriteResponse SmcAsyncDriveMemoryWrite(Garvaren.Automation1.Communication.Requests.Smc.AsyncDriveMemoryWriteRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncDriveMemoryWriteResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Executes a FlashParameterGet command. This does not wait for the command to finish.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncFlashParameterGetResponse SmcAsyncFlashParameterGet(Garvaren.Automation1.Communication.Requests.Smc.AsyncFlashParameterGetRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncFlashParameterGetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Executes a FlashParameterSet command. This does not wait for the command to finish.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncFlashParameterSetResponse SmcAsyncFlashParameterSet(Garvaren.Automation1.Communication.Requests.Smc.AsyncFlashParameterSetRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncFlashParameterSetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Executes a FlashParameterCommit command. This does not wait for the command to finish.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncFlashParameterCommitResponse SmcAsyncFlashParameterCommit(Garvaren.Automation1.Communication.Requests.Smc.AsyncFlashParameterCommitRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncFlashParameterCommitResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Returns memory info about the SMC program memory.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.InfoGetMemoryInfoResponse SmcInfoGetMemoryInfo(Garvaren.Automation1.Communication.Requests.Smc.InfoGetMemoryInfoRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.InfoGetMemoryInfoResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sends and SFP command to the drives and returns a response.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.AsyncCardSfpCommandResponse SmcAsyncCardSfpCommand(Garvaren.Automation1.Communication.Requests.Smc.AsyncCardSfpCommandRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.AsyncCardSfpCommandResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sets the SMC global logging level.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.LoggingLevelSetResponse SmcLoggingLevelSet(Garvaren.Automation1.Communication.Requests.Smc.LoggingLevelSetRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.LoggingLevelSetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// A function that assertes when called and prints a message.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.LoggingAssertResponse SmcLoggingAssert(Garvaren.Automation1.Communication.Requests.Smc.LoggingAssertRequest request)
            {
                // This request deliberately causes an assert on the firmware side and prints a
                // message.
                return (Garvaren.Automation1.Communication.Requests.Smc.LoggingAssertResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Blinks the drives LEDs with an alternating pattern.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.BlinkDrivesResponse SmcBlinkDrives(Garvaren.Automation1.Communication.Requests.Smc.BlinkDrivesRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.BlinkDrivesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets the state of a specific digital signal in the machine.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.IoGetResponse SmcIoGet(Garvaren.Automation1.Communication.Requests.Smc.IoGetRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.IoGetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sets the state of a specific digital signal in the machine.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.IoSetResponse SmcIoSet(Garvaren.Automation1.Communication.Requests.Smc.IoSetRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.IoSetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Write user variables to the drive.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.DriveArrayWriteResponse SmcDriveArrayWrite(Garvaren.Automation1.Communication.Requests.Smc.DriveArrayWriteRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.DriveArrayWriteResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Returns the current buffer configuration.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.SignalLogGetConfigurationResponse SmcSignalLogGetConfiguration(Garvaren.Automation1.Communication.Requests.Smc.SignalLogGetConfigurationRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.SignalLogGetConfigurationResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Resets the SignalLog.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.SignalLogResetResponse SmcSignalLogReset(Garvaren.Automation1.Communication.Requests.Smc.SignalLogResetRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.SignalLogResetResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets all the samples from the signal log.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.SignalLogGetSamplesResponse SmcSignalLogGetSamples(Garvaren.Automation1.Communication.Requests.Smc.SignalLogGetSamplesRequest request)
            {
                // All samples are returned in a single reply, which still has to arrive within the
                // fixed 5000 ms.
                return (Garvaren.Automation1.Communication.Requests.Smc.SignalLogGetSamplesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets an integer variable.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetIntegerResponse SmcTaskCommandGetInteger(Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetIntegerRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetIntegerResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets an real variable.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetRealResponse SmcTaskCommandGetReal(Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetRealRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetRealResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets an axisdata variable.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetAxisResponse SmcTaskCommandGetAxis(Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetAxisRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetAxisResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets an string variable.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetStringResponse SmcTaskCommandGetString(Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetStringRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.TaskCommandGetStringResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets the info about a transformation.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.TransformationGetStatusResponse SmcTransformationGetStatus(Garvaren.Automation1.Communication.Requests.Smc.TransformationGetStatusRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.TransformationGetStatusResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Clears the firmware's log of stored messages and events.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.LogClearResponse SmcLogClear(Garvaren.Automation1.Communication.Requests.Smc.LogClearRequest request)
            {
                return (Garvaren.Automation1.Communication.Requests.Smc.LogClearResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Initializes the Ethercat network.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.EthercatInitializeResponse SmcEthercatInitialize(Garvaren.Automation1.Communication.Requests.Smc.EthercatInitializeRequest request)
            {
                // Fixed 5000 ms timeout. Network initialization has to reply within this limit.
                return (Garvaren.Automation1.Communication.Requests.Smc.EthercatInitializeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Cleans up the Ethercat network.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Smc.EthercatCleanupResponse SmcEthercatCleanup(Garvaren.Automation1.Communication.Requests.Smc.EthercatCleanupRequest request)
            {
                // Fixed 5000 ms timeout.
                return (Garvaren.Automation1.Communication.Requests.Smc.EthercatCleanupResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }
            #endregion
            #region File Requests

            /// <summary>
            /// Gets the full contents of the file system on the Automation1 machine.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.BackupFileSystemResponse FileBackupFileSystem(Garvaren.Automation1.Communication.Requests.File.BackupFileSystemRequest request)
            {
                // TimeSpan.FromMilliseconds(-1) equals Timeout.InfiniteTimeSpan, the .NET value
                // for "no timeout", so this call waits for as long as the whole file system backup
                // takes. If it is changed to a finite value, large backups could be cut off
                // partway.
                return (Garvaren.Automation1.Communication.Requests.File.BackupFileSystemResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Sets the full contents of the file system on the Automation1 machine.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.RestoreFileSystemResponse FileRestoreFileSystem(Garvaren.Automation1.Communication.Requests.File.RestoreFileSystemRequest request)
            {
                // The timeout is unlimited (-1 ms, the same as Timeout.InfiniteTimeSpan) because a
                // restore sends the full file system contents, and how long it takes grows with
                // their size.
                return (Garvaren.Automation1.Communication.Requests.File.RestoreFileSystemResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Gets a list of file names in the provided directory recognized by controller.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.ListFilesResponse FileListFiles(Garvaren.Automation1.Communication.Requests.File.ListFilesRequest request)
            {
                // Unlimited timeout (-1 ms). Every request in this File region waits without a
                // limit.
                return (Garvaren.Automation1.Communication.Requests.File.ListFilesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Gets a list of directory names in the provided directory dictionary recognized by controller.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.ListDirectoriesResponse FileListDirectories(Garvaren.Automation1.Communication.Requests.File.ListDirectoriesRequest request)
            {
                // Unlimited timeout (-1 ms), like the other requests in this region.
                return (Garvaren.Automation1.Communication.Requests.File.ListDirectoriesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Gets a file from the provided file path recognized by controller.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.GetFilesResponse FileGetFiles(Garvaren.Automation1.Communication.Requests.File.GetFilesRequest request)
            {
                // Unlimited timeout (-1 ms). How long this takes grows with the size of the files
                // fetched.
                return (Garvaren.Automation1.Communication.Requests.File.GetFilesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Sets the given files to the controller.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.SetFilesResponse FileSetFiles(Garvaren.Automation1.Communication.Requests.File.SetFilesRequest request)
            {
                // Unlimited timeout (-1 ms). How long this takes grows with the size of the files
                // sent.
                return (Garvaren.Automation1.Communication.Requests.File.SetFilesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }
            #endregion
            #region File System Requests

            /// <summary>
            /// Opens a stream to a user file.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileStreamOpenResponse FileUserFileStreamOpen(Garvaren.Automation1.Communication.Requests.File.UserFileStreamOpenRequest request)
            {
                // Fixed 5000 ms timeout. The stream handle this returns is what the later stream
                // requests use, so it should be closed with FileUserFileStreamClose.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileStreamOpenResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Closes a stream to a user file.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileStreamCloseResponse FileUserFileStreamClose(Garvaren.Automation1.Communication.Requests.File.UserFileStreamCloseRequest request)
            {
                // Fixed 5000 ms timeout. FileUserFileStreamsCloseAll closes every stream at once.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileStreamCloseResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sets the current position of a user file stream.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileStreamSetPositionResponse FileUserFileStreamSetPosition(Garvaren.Automation1.Communication.Requests.File.UserFileStreamSetPositionRequest request)
            {
                // Fixed 5000 ms timeout. Seeking moves no data, so a fixed limit is enough.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileStreamSetPositionResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets the current position of a user file stream.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileStreamGetPositionResponse FileUserFileStreamGetPosition(Garvaren.Automation1.Communication.Requests.File.UserFileStreamGetPositionRequest request)
            {
                // Fixed 5000 ms timeout.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileStreamGetPositionResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Reads bytes from a user file stream.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileStreamReadBytesResponse FileUserFileStreamReadBytes(Garvaren.Automation1.Communication.Requests.File.UserFileStreamReadBytesRequest request)
            {
                // Unlimited timeout (-1 ms), unlike open, close and seek, which use 5000 ms. The
                // time a read takes depends on how many bytes the request asks for.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileStreamReadBytesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Writes bytes to a user file stream.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileStreamWriteBytesResponse FileUserFileStreamWriteBytes(Garvaren.Automation1.Communication.Requests.File.UserFileStreamWriteBytesRequest request)
            {
                // Unlimited timeout (-1 ms). The time a write takes grows with the payload, so a
                // fixed 5 s limit could fail large writes.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileStreamWriteBytesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Deletes a user file.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileDeleteResponse FileUserFileDelete(Garvaren.Automation1.Communication.Requests.File.UserFileDeleteRequest request)
            {
                // Fixed 5000 ms timeout for a single file delete.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileDeleteResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Moves a user file.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileMoveResponse FileUserFileMove(Garvaren.Automation1.Communication.Requests.File.UserFileMoveRequest request)
            {
                // Fixed 5000 ms timeout. Moving a directory, by contrast, has no limit.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileMoveResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Copies a user file.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileCopyResponse FileUserFileCopy(Garvaren.Automation1.Communication.Requests.File.UserFileCopyRequest request)
            {
                // Fixed 5000 ms timeout. Copying a large file has to finish within this limit.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileCopyResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Check if a file or directory exists.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileExistsResponse FileUserFileExists(Garvaren.Automation1.Communication.Requests.File.UserFileExistsRequest request)
            {
                // Fixed 5000 ms timeout.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileExistsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Sends the specified event.
            /// </summary>
            /// <param name="eventToSend">The event to send.</param>
            public void FileOnFileSystemChanged(Garvaren.Automation1.Communication.Requests.File.OnFileSystemChangedEvent eventToSend)
            {
                // An event is sent without waiting for a reply, so this call takes no timeout and
                // returns nothing to check.
                this.requestLayer.SendEvent(eventToSend);
            }

            /// <summary>
            /// Checks if a config file exists.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.ConfigFileExistsResponse FileConfigFileExists(Garvaren.Automation1.Communication.Requests.File.ConfigFileExistsRequest request)
            {
                // Fixed 5000 ms timeout.
                return (Garvaren.Automation1.Communication.Requests.File.ConfigFileExistsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Gets the size of a user file.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileStreamSizeResponse FileUserFileStreamSize(Garvaren.Automation1.Communication.Requests.File.UserFileStreamSizeRequest request)
            {
                // Fixed 5000 ms timeout.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileStreamSizeResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Closes all user file streams.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserFileStreamsCloseAllResponse FileUserFileStreamsCloseAll(Garvaren.Automation1.Communication.Requests.File.UserFileStreamsCloseAllRequest request)
            {
                // Unlimited timeout (-1 ms), even though closing a single stream is limited to
                // 5000 ms. Closing all streams has to deal with every open stream, however many
                // there are.
                return (Garvaren.Automation1.Communication.Requests.File.UserFileStreamsCloseAllResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Gets a file from the local machine.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.GetUserFileResponse FileGetUserFile(Garvaren.Automation1.Communication.Requests.File.GetUserFileRequest request)
            {
                // Unlimited timeout (-1 ms). How long this takes depends on the size of the file.
                return (Garvaren.Automation1.Communication.Requests.File.GetUserFileResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Creates a user directory.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserDirectoryCreateResponse FileUserDirectoryCreate(Garvaren.Automation1.Communication.Requests.File.UserDirectoryCreateRequest request)
            {
                // Unlimited timeout (-1 ms). Every directory request in this region waits without
                // a limit, whereas the single file delete, move and copy requests use 5000 ms.
                return (Garvaren.Automation1.Communication.Requests.File.UserDirectoryCreateResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Deletes a user directory.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserDirectoryDeleteResponse FileUserDirectoryDelete(Garvaren.Automation1.Communication.Requests.File.UserDirectoryDeleteRequest request)
            {
                // Unlimited timeout (-1 ms), in line with the other directory requests.
                return (Garvaren.Automation1.Communication.Requests.File.UserDirectoryDeleteResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Moves a user directory.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserDirectoryMoveResponse FileUserDirectoryMove(Garvaren.Automation1.Communication.Requests.File.UserDirectoryMoveRequest request)
            {
                // Unlimited timeout (-1 ms), in line with the other directory requests.
                return (Garvaren.Automation1.Communication.Requests.File.UserDirectoryMoveResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Renames a user directory.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserDirectoryRenameResponse FileUserDirectoryRename(Garvaren.Automation1.Communication.Requests.File.UserDirectoryRenameRequest request)
            {
                // Unlimited timeout (-1 ms), in line with the other directory requests.
                return (Garvaren.Automation1.Communication.Requests.File.UserDirectoryRenameResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Check if a directory exists.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.UserDirectoryExistsResponse FileUserDirectoryExists(Garvaren.Automation1.Communication.Requests.File.UserDirectoryExistsRequest request)
            {
                // Unlimited timeout (-1 ms), even though the file exists check below uses 5000 ms.
                return (Garvaren.Automation1.Communication.Requests.File.UserDirectoryExistsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Gets metadata for user files from the specified path and all subdirectories of the specified path.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.ListUserFileMetadataResponse FileListUserFileMetadata(Garvaren.Automation1.Communication.Requests.File.ListUserFileMetadataRequest request)
            {
                // Unlimited timeout (-1 ms), because the listing covers the given path and all of
                // its subdirectories, so its size has no fixed bound.
                return (Garvaren.Automation1.Communication.Requests.File.ListUserFileMetadataResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Gets the contents of the specified server log file.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.GetServerLogsResponse FileGetServerLogs(Garvaren.Automation1.Communication.Requests.File.GetServerLogsRequest request)
            {
                // Unlimited timeout (-1 ms). How long this takes depends on the size of the log
                // file.
                return (Garvaren.Automation1.Communication.Requests.File.GetServerLogsResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Benchmarks user file transfer speed.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.File.BenchmarkResponse FileBenchmark(Garvaren.Automation1.Communication.Requests.File.BenchmarkRequest request)
            {
                // Unlimited timeout (-1 ms). A benchmark's running time depends on how much data
                // it moves.
                return (Garvaren.Automation1.Communication.Requests.File.BenchmarkResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }
            #endregion
            #region CTransformation Requests

            /// <summary>
            /// Starts a transformation process.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>Response values.</returns>
            public Garvaren.Automation1.Communication.Requests.CTransformation.StartProcessResponse CTransformationStartProcess(Garvaren.Automation1.Communication.Requests.CTransformation.StartProcessRequest request)
            {
                // Fixed 5000 ms timeout for starting a transformation process.
                return (Garvaren.Automation1.Communication.Requests.CTransformation.StartProcessResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Stops a transformation process.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>Response values.</returns>
            public Garvaren.Automation1.Communication.Requests.CTransformation.StopProcessResponse CTransformationStopProcess(Garvaren.Automation1.Communication.Requests.CTransformation.StopProcessRequest request)
            {
                // Fixed 5000 ms timeout for stopping a transformation process.
                return (Garvaren.Automation1.Communication.Requests.CTransformation.StopProcessResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }
            #endregion
            #region Callback Requests

            /// <summary>
            /// Sends a message to the client for a callback.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Callback.CustomResponse CallbackCustom(Garvaren.Automation1.Communication.Requests.Callback.CustomRequest request)
            {
                // Unlimited timeout (-1 ms), so this call waits for as long as the client takes to
                // handle the custom callback. The other callbacks in this region use 5000 ms,
                // except the binary read.
                return (Garvaren.Automation1.Communication.Requests.Callback.CustomResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }

            /// <summary>
            /// Open file callback.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Callback.FileOpenResponse CallbackFileOpen(Garvaren.Automation1.Communication.Requests.Callback.FileOpenRequest request)
            {
                // Fixed 5000 ms timeout.
                return (Garvaren.Automation1.Communication.Requests.Callback.FileOpenResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Close file callback.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Callback.FileCloseResponse CallbackFileClose(Garvaren.Automation1.Communication.Requests.Callback.FileCloseRequest request)
            {
                // Fixed 5000 ms timeout.
                return (Garvaren.Automation1.Communication.Requests.Callback.FileCloseResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Handles a file close callback request from the controller.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Callback.FileCloseTaskHandlesResponse CallbackFileCloseTaskHandles(Garvaren.Automation1.Communication.Requests.Callback.FileCloseTaskHandlesRequest request)
            {
                // Fixed 5000 ms timeout.
                return (Garvaren.Automation1.Communication.Requests.Callback.FileCloseTaskHandlesResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(5000));
            }

            /// <summary>
            /// Reads data from a binary file.
            /// </summary>
            /// <param name="request">The request.</param>
            /// <returns>The response.</returns>
            public Garvaren.Automation1.Communication.Requests.Callback.FileReadBinaryResponse CallbackFileReadBinary(Garvaren.Automation1.Communication.Requests.Callback.FileReadBinaryRequest request)
            {
                // Unlimited timeout (-1 ms), unlike the 5000 ms file open and close callbacks. The
                // time a read takes depends on how much data is asked for.
                return (Garvaren.Automation1.Communication.Requests.Callback.FileReadBinaryResponse)this.requestLayer.SendRequest(request, TimeSpan.FromMilliseconds(-1));
            }
            #endregion
        }
        #endregion
    }
}
