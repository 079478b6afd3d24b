namespace Garvaren.Automation1.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Garvaren.Automation1.Communication.ClientServer;
    using Garvaren.Automation1.Communication.Requests.CompilerUtilities;
    using Garvaren.Automation1.Communication.Requests.ControllerCapabilities;
    using Garvaren.Automation1.Communication.Requests.Ethercat;
    using Garvaren.Automation1.Communication.Requests.Failure;
    using Garvaren.Automation1.Communication.Requests.Licensing;
    using Garvaren.Automation1.Communication.Requests.Log;
    using Garvaren.Automation1.Communication.Requests.Mock;
    using Garvaren.Automation1.Communication.Requests.SoftwareAndFirmwareUpdate;

    /// <summary>
    /// Provides helper functions for generating and sending requests.
    /// </summary>
    public sealed partial class Requester
    {
        /// <summary>
        /// Provides helper functions for generating and sending requests.
        /// </summary>
        public sealed partial class SendHelper
        {
            /// <summary>
            /// Fixed routing key for error replies. It is shared across the whole class, so every
            /// error reply uses the same key.
            /// </summary>
            internal static readonly RoutingKey errorRoutingKey = new RoutingKey(1, 1, 0);

            #region Licensing

            /// <summary>
            /// Gets the iSMC product key for a given option.
            /// </summary>
            /// <param name="request">Data object for the GetISMCProductKey request.</param>
            /// <returns>Response object for the GetISMCProductKey request.</returns>
            public GetISMCProductKeyResponse LicensingGetISMCProductKey(GetISMCProductKeyRequest request)
            {
                // Most requests in this class wait up to 5000 ms, which is 5 seconds, for a reply.
                // The untyped response is cast to the expected type. If a different response type
                // comes back, the cast throws InvalidCastException.
                return (GetISMCProductKeyResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion Licensing

            #region Licensing

            /// <summary>
            /// Gets whether the client connection is known to be activated, or null if unknown.
            /// </summary>
            /// <param name="request">Data object for the IsActivated request.</param>
            /// <returns>Response object for the IsActivated request.</returns>
            public IsActivatedResponse LicensingIsActivated(IsActivatedRequest request)
            {
                // Same 5-second limit. The summary says the result may be null when activation is
                // unknown, so callers need to handle that case.
                return (IsActivatedResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion Licensing

            #region Mock

            /// <summary>
            /// Sends an empty request to the controller.
            /// </summary>
            /// <param name="request">Data object for the Empty request.</param>
            /// <returns>Response object for the Empty request.</returns>
            public EmptyResponse MockEmpty(EmptyRequest request)
            {
                return (EmptyResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion Mock

            #region Mock

            /// <summary>
            /// Sends a large request to the controller.
            /// </summary>
            /// <param name="request">Data object for the Large request.</param>
            /// <returns>Response object for the Large request.</returns>
            public LargeResponse MockLarge(LargeRequest request)
            {
                return (LargeResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion Mock

            #region Mock

            /// <summary>
            /// Sends an event to the controller.
            /// </summary>
            /// <param name="eventToSend">Data object for the OnEvent event.</param>
            public void MockOnEvent(OnEventEvent eventToSend)
            {
                // Events are sent with no timeout and no response, so this call cannot tell
                // whether the controller acted on the event.
                this.requestLayer.SendEvent(eventToSend);
            }
            #endregion Mock

            #region ControllerCapabilities

            /// <summary>
            /// Gets the current supported axes and services from the connected controller.
            /// </summary>
            /// <param name="request">Data object for the GetSupportedAxesTasks request.</param>
            /// <returns>Response object for the GetSupportedAxesTasks request.</returns>
            public GetSupportedAxesTasksResponse ControllerCapabilitiesGetSupportedAxesTasks(GetSupportedAxesTasksRequest request)
            {
                return (GetSupportedAxesTasksResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion ControllerCapabilities

            #region ControllerCapabilities

            /// <summary>
            /// Gets the current controller type.
            /// </summary>
            /// <param name="request">Data object for the GetControllerType request.</param>
            /// <returns>Response object for the GetControllerType request.</returns>
            public GetControllerTypeResponse ControllerCapabilitiesGetControllerType(GetControllerTypeRequest request)
            {
                return (GetControllerTypeResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion ControllerCapabilities

            #region ControllerCapabilities

            /// <summary>
            /// Returns whether the connected controller supports toggling mixed IP configuration.
            /// </summary>
            /// <param name="request">Data object for the GetEthernetConfigurationSupport request.</param>
            /// <returns>Response object for the GetEthernetConfigurationSupport request.</returns>
            public GetEthernetConfigurationSupportResponse ControllerCapabilitiesGetEthernetConfigurationSupport(GetEthernetConfigurationSupportRequest request)
            {
                return (GetEthernetConfigurationSupportResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion ControllerCapabilities

            #region ControllerCapabilities

            /// <summary>
            /// Returns whether the connected controller supports performing software updates.
            /// </summary>
            /// <param name="request">Data object for the PerformsSoftwareUpdating request.</param>
            /// <returns>Response object for the PerformsSoftwareUpdating request.</returns>
            public PerformsSoftwareUpdatingResponse ControllerCapabilitiesPerformsSoftwareUpdating(PerformsSoftwareUpdatingRequest request)
            {
                return (PerformsSoftwareUpdatingResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion ControllerCapabilities

            #region ControllerCapabilities

            /// <summary>
            /// Returns whether the controller uses the single Hyperwire card.
            /// </summary>
            /// <param name="request">Data object for the UsesHyperWireCard request.</param>
            /// <returns>Response object for the UsesHyperWireCard request.</returns>
            public UsesHyperWireCardResponse ControllerCapabilitiesUsesHyperWireCard(UsesHyperWireCardRequest request)
            {
                return (UsesHyperWireCardResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion ControllerCapabilities

            #region ControllerCapabilities

            /// <summary>
            /// Gets whether the controller has a settable clock.
            /// </summary>
            /// <param name="request">Data object for the HasSettableClock request.</param>
            /// <returns>Response object for the HasSettableClock request.</returns>
            public HasSettableClockResponse ControllerCapabilitiesHasSettableClock(HasSettableClockRequest request)
            {
                return (HasSettableClockResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion ControllerCapabilities

            #region ControllerCapabilities

            /// <summary>
            /// Gets whether the controller has the ability to customize user access.
            /// </summary>
            /// <param name="request">Data object for the HasAccessControlSupport request.</param>
            /// <returns>Response object for the HasAccessControlSupport request.</returns>
            public HasAccessControlSupportResponse ControllerCapabilitiesHasAccessControlSupport(HasAccessControlSupportRequest request)
            {
                return (HasAccessControlSupportResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion ControllerCapabilities

            #region ControllerCapabilities

            /// <summary>
            /// Gets whether the controller has ethercat support.
            /// </summary>
            /// <param name="request">Data object for the HasEthercatSupport request.</param>
            /// <returns>Response object for the HasEthercatSupport request.</returns>
            public HasEthercatSupportResponse ControllerCapabilitiesHasEthercatSupport(HasEthercatSupportRequest request)
            {
                return (HasEthercatSupportResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion ControllerCapabilities

            #region SoftwareAndFirmwareUpdate

            /// <summary>
            /// Programs drives and cards. Server blocks until completion.
            /// </summary>
            /// <param name="request">Data object for the UpdateDrivesCardAndSoftware request.</param>
            /// <returns>Response object for the UpdateDrivesCardAndSoftware request.</returns>
            public UpdateDrivesCardAndSoftwareResponse SoftwareAndFirmwareUpdateUpdateDrivesCardAndSoftware(UpdateDrivesCardAndSoftwareRequest request)
            {
                // Waits with no time limit, because the server blocks until every drive and card
                // has been programmed. The calling thread stays blocked until a response arrives.
                return (UpdateDrivesCardAndSoftwareResponse)this.requestLayer.SendRequest(
                    request,
                    Timeout.InfiniteTimeSpan);
            }
            #endregion SoftwareAndFirmwareUpdate

            #region SoftwareAndFirmwareUpdate

            /// <summary>
            /// Update events store the results of each update process.
            /// </summary>
            /// <param name="eventToSend">Data object for the OnUpdateProgressChanged event.</param>
            public void SoftwareAndFirmwareUpdateOnUpdateProgressChanged(OnUpdateProgressChangedEvent eventToSend)
            {
                // Fire-and-forget like the other events; no response is awaited.
                this.requestLayer.SendEvent(eventToSend);
            }
            #endregion SoftwareAndFirmwareUpdate

            #region SoftwareAndFirmwareUpdate

            /// <summary>
            /// Sets the controller reboot expectations so things like the server knows that it's currently in a reboot procedure.
            /// </summary>
            /// <param name="eventToSend">Data object for the OnTriggerFullControllerReboot event.</param>
            public void SoftwareAndFirmwareUpdateOnTriggerFullControllerReboot(OnTriggerFullControllerRebootEvent eventToSend)
            {
                // Fire-and-forget; the method returns without confirming that the reboot
                // expectation was recorded.
                this.requestLayer.SendEvent(eventToSend);
            }
            #endregion SoftwareAndFirmwareUpdate

            #region SoftwareAndFirmwareUpdate

            /// <summary>
            /// Gets if the most recent software update was succesful.
            /// </summary>
            /// <param name="request">Data object for the WasLastSoftwareUpdateSuccessful request.</param>
            /// <returns>Response object for the WasLastSoftwareUpdateSuccessful request.</returns>
            public WasLastSoftwareUpdateSuccessfulResponse SoftwareAndFirmwareUpdateWasLastSoftwareUpdateSuccessful(WasLastSoftwareUpdateSuccessfulRequest request)
            {
                return (WasLastSoftwareUpdateSuccessfulResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion SoftwareAndFirmwareUpdate

            #region SoftwareAndFirmwareUpdate

            /// <summary>
            /// Perform the Initial controller provision.
            /// </summary>
            /// <param name="request">Data object for the PerformInitialControllerProvision request.</param>
            /// <returns>Response object for the PerformInitialControllerProvision request.</returns>
            public PerformInitialControllerProvisionResponse SoftwareAndFirmwareUpdatePerformInitialControllerProvision(PerformInitialControllerProvisionRequest request)
            {
                // Also waits with no time limit. A provision that takes a long time does not time
                // out on the client side.
                return (PerformInitialControllerProvisionResponse)this.requestLayer.SendRequest(
                    request,
                    Timeout.InfiniteTimeSpan);
            }
            #endregion SoftwareAndFirmwareUpdate

            #region SoftwareAndFirmwareUpdate

            /// <summary>
            /// Sends a device to configuration mode for initial provisioning.
            /// </summary>
            /// <param name="request">Data object for the EnterDeviceConfigurationMode request.</param>
            /// <returns>Response object for the EnterDeviceConfigurationMode request.</returns>
            public EnterDeviceConfigurationModeResponse SoftwareAndFirmwareUpdateEnterDeviceConfigurationMode(EnterDeviceConfigurationModeRequest request)
            {
                // Gets 20000 ms, which is 20 seconds, four times the usual 5-second limit, to give
                // the device time to enter configuration mode.
                return (EnterDeviceConfigurationModeResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(20000));
            }
            #endregion SoftwareAndFirmwareUpdate

            #region SoftwareAndFirmwareUpdate

            /// <summary>
            /// Exits the device from configuration mode for initial device provisioning.
            /// </summary>
            /// <param name="request">Data object for the ExitDeviceConfigurationMode request.</param>
            /// <returns>Response object for the ExitDeviceConfigurationMode request.</returns>
            public ExitDeviceConfigurationModeResponse SoftwareAndFirmwareUpdateExitDeviceConfigurationMode(ExitDeviceConfigurationModeRequest request)
            {
                // Gets 15000 ms, which is 15 seconds, three times the usual 5-second limit.
                return (ExitDeviceConfigurationModeResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(15000));
            }
            #endregion SoftwareAndFirmwareUpdate

            #region SoftwareAndFirmwareUpdate

            /// <summary>
            /// <para>Kicks off an asynchronous process of finding the drives and card on an Ethercat network.</para><para>On controllers with a single drive system (a7200, a3200), if the overall system is already beyond stage 0 (i.e. is provisioned), this function will immediately return and do nothing.</para>
            /// </summary>
            /// <param name="request">Data object for the AsyncIdentifyDrivesAndCard request.</param>
            /// <returns>Response object for the AsyncIdentifyDrivesAndCard request.</returns>
            public AsyncIdentifyDrivesAndCardResponse SoftwareAndFirmwareUpdateAsyncIdentifyDrivesAndCard(AsyncIdentifyDrivesAndCardRequest request)
            {
                // Gets 20000 ms, which is 20 seconds. Identification itself runs asynchronously,
                // so this limit only covers getting the reply that the process has been started.
                return (AsyncIdentifyDrivesAndCardResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(20000));
            }
            #endregion SoftwareAndFirmwareUpdate

            #region CompilerUtilities

            /// <summary>
            /// Gets the paths of the .ascript files and directories that will be automatically be imported into every newly initialized Lexical Environment (Variable Namespace).
            /// </summary>
            /// <param name="request">Data object for the ProgramAutomationGetAutoIncludeFilePaths request.</param>
            /// <returns>Response object for the ProgramAutomationGetAutoIncludeFilePaths request.</returns>
            public ProgramAutomationGetAutoIncludeFilePathsResponse CompilerUtilitiesProgramAutomationGetAutoIncludeFilePaths(ProgramAutomationGetAutoIncludeFilePathsRequest request)
            {
                return (ProgramAutomationGetAutoIncludeFilePathsResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion CompilerUtilities

            #region CompilerUtilities

            /// <summary>
            /// Gets the paths of the .ascript files and directories that will be automatically be imported into every Compiler run.
            /// </summary>
            /// <param name="request">Data object for the ProgramAutomationGetAutoImportFilePaths request.</param>
            /// <returns>Response object for the ProgramAutomationGetAutoImportFilePaths request.</returns>
            public ProgramAutomationGetAutoImportFilePathsResponse CompilerUtilitiesProgramAutomationGetAutoImportFilePaths(ProgramAutomationGetAutoImportFilePathsRequest request)
            {
                return (ProgramAutomationGetAutoImportFilePathsResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion CompilerUtilities

            #region Log

            /// <summary>
            /// Clears the callback logs.
            /// </summary>
            /// <param name="request">Data object for the CallbackClear request.</param>
            /// <returns>Response object for the CallbackClear request.</returns>
            public CallbackClearResponse LogCallbackClear(CallbackClearRequest request)
            {
                return (CallbackClearResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion Log

            #region Log

            /// <summary>
            /// Clears the sequencein logs.
            /// </summary>
            /// <param name="request">Data object for the SequencingClear request.</param>
            /// <returns>Response object for the SequencingClear request.</returns>
            public SequencingClearResponse LogSequencingClear(SequencingClearRequest request)
            {
                return (SequencingClearResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion Log

            #region Ethercat

            /// <summary>
            /// Starts the Ethercat process and enters Ethercat mode.
            /// </summary>
            /// <param name="request">Data object for the StartEthercatProcess request.</param>
            /// <returns>Response object for the StartEthercatProcess request.</returns>
            public StartEthercatProcessResponse EthercatStartEthercatProcess(StartEthercatProcessRequest request)
            {
                // Uses the standard 5-second limit. Entering EtherCAT mode is expected to be
                // confirmed within that time.
                return (StartEthercatProcessResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion Ethercat

            #region Ethercat

            /// <summary>
            /// Stops the Ethercat process and leaves Ethercat mode.
            /// </summary>
            /// <param name="request">Data object for the StopEthercatProcess request.</param>
            /// <returns>Response object for the StopEthercatProcess request.</returns>
            public StopEthercatProcessResponse EthercatStopEthercatProcess(StopEthercatProcessRequest request)
            {
                return (StopEthercatProcessResponse)this.requestLayer.SendRequest(
                    request,
                    TimeSpan.FromMilliseconds(5000));
            }
            #endregion Ethercat
        }

        /// <summary>
        /// Contains all registered requests and their response methods.
        /// </summary>
        public sealed partial class RegistrationList
        {
            /// <summary>
            /// Lock object for the two registration tables below. Dictionary is not safe for
            /// concurrent writes, so access to the tables is expected to go through this lock.
            /// </summary>
            private readonly object registrationLock = new object();
            /// <summary>
            /// Maps each routing key to the handler that builds a response for a request. A key
            /// holds at most one handler, because a Dictionary cannot hold the same key twice.
            /// </summary>
            private readonly Dictionary<RoutingKey, Func<IRequest, RequestMetadata, IResponse>> requestRegistrations = new Dictionary<RoutingKey, Func<IRequest, RequestMetadata, IResponse>>();
            /// <summary>
            /// Maps each routing key to an event handler. Events get no response, so these handlers
            /// return nothing.
            /// </summary>
            private readonly Dictionary<RoutingKey, Action<IEvent, RequestMetadata>> eventRegistrations = new Dictionary<RoutingKey, Action<IEvent, RequestMetadata>>();

            /// <summary>
            /// Internal constructor, so instances can only be created from inside this assembly.
            /// </summary>
            internal RegistrationList()
            {
            }
            #region Misc

            /// <summary>
            /// Turns one incoming message into the reply message to send back. Every exception
            /// thrown while handling the message is caught below, so this method always returns a
            /// message, either the handler's own reply or an error reply.
            /// </summary>
            internal Message ProcessIncomingMessage(Message incomingMessage, MessageId messageId)
            {
                try
                {
                    // A null message is turned into an exception inside the try block, so it is
                    // answered with an error reply like any other failure instead of escaping to
                    // the caller.
                    if (incomingMessage == null)
                    {
                        throw ExceptionResolver.InternalErrorException_RequestProcessing_NullRequest();
                    }

                    // The core handler is called only after the null check, so it can assume a
                    // non-null message.
                    return this.processIncomingMessageCore(incomingMessage, messageId);
                }
                catch (ControllerException ex)
                {
                    // A controller failure is turned into an error reply rather than rethrown, so
                    // the caller still gets a message back. The error code and both tokens are
                    // carried over unchanged, so the receiver sees the same error the controller
                    // raised. The argument 0 is passed to ToMessage for every error reply; the
                    // messageId of the incoming message is not used here.
                    return ((IResponse)new ErrorResponse(new RequestException(ex.Error, ex.IntegerToken0, ex.StringToken0))).ToMessage(0);
                }
                catch (Exception ex)
                {
                    // Any exception that is not a ControllerException is reported under the fixed
                    // code 70005, with integer token 0 and the full exception text, including the
                    // stack trace, as the string token. This catch comes after the
                    // ControllerException catch, so controller errors keep their own code; putting
                    // it first would hide them under 70005.
                    return ((IResponse)new ErrorResponse(new RequestException(70005, 0, ex.ToString()))).ToMessage(0);
                }
            }
            #endregion Misc
        }
    }
}
