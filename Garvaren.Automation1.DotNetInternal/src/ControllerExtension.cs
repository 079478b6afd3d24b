#pragma warning disable CA1307

using System;
using System.Collections.Generic;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Callback;
using Garvaren.Automation1.Communication.Requests.Client;
using Garvaren.Automation1.Communication.Requests.ControllerCapabilities;
using Garvaren.Automation1.Communication.Requests.File;
using Garvaren.Automation1.Communication.Requests.Sequence;
using Garvaren.Automation1.Communication.Requests.Server;
using Garvaren.Automation1.Communication.Requests.Smc;
using Garvaren.Automation1.DotNet;
using System.Linq;
using BlinkDrivesRequest = Garvaren.Automation1.Communication.Requests.Smc.BlinkDrivesRequest;
using UserDirectoryCreateRequest = Garvaren.Automation1.Communication.Requests.File.UserDirectoryCreateRequest;
using UserDirectoryDeleteRequest = Garvaren.Automation1.Communication.Requests.File.UserDirectoryDeleteRequest;
using UserDirectoryExistsRequest = Garvaren.Automation1.Communication.Requests.File.UserDirectoryExistsRequest;
using UserDirectoryMoveRequest = Garvaren.Automation1.Communication.Requests.File.UserDirectoryMoveRequest;
using UserDirectoryRenameRequest = Garvaren.Automation1.Communication.Requests.File.UserDirectoryRenameRequest;

namespace Garvaren.Automation1.DotNetInternal
{
    /// <summary>
    /// Contains extensions for the Controller class.
    /// </summary>
    public static class ControllerExtension
    {
        /// <summary>Identifies the application as an Garvaren Automation1 Studio instance or subtask.</summary>
        public static void IdentifyAsStudio()
        {
            // Clearing the reserved task index leaves no task index reserved for this application;
            // UnidentifyAsStudio restores it to 0.
            Constants.ReservedTaskIndex = null;
        }

        /// <summary>Unidentifies the application as an Garvaren Automation1 Studio instance or subtask.</summary>
        public static void UnidentifyAsStudio()
        {
            // Restores the reserved task index to 0, undoing IdentifyAsStudio.
            Constants.ReservedTaskIndex = 0;
        }

        /// <summary>Checks the single studio.</summary>
        /// <param name="controller">The controller.</param>
        /// <returns><c>true</c> if passed: otherwise, <c>false</c>.</returns>
        /// <exception cref="ControllerException"></exception>
        public static bool CheckSingleStudio(this Controller controller)
        {
            // Registering an exclusive client type with the controller is the test itself; the
            // handler only returns an empty response and the registration is left in place on
            // success.
            try
            {
                // The value 65183 is passed as the exclusive client type argument of the
                // registration call.
                controller.Requester.Register.ClientExclusiveClientType((request, requestMetadata) => new ExclusiveClientTypeResponse(), 65183);
                return true;
            }
            catch (ControllerException x)
            {
                // Error 71000 is treated as a pass, the same as a successful registration.
                if (x.Error == 71000)
                {
                    return true;
                }

                // Error 70004 is the only error that makes the check fail; any other controller
                // error is rethrown to the caller.
                if (x.Error == 70004)
                {
                    return false;
                }

                throw;
            }
        }

        /// <summary>Gets the type of the controller.</summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <returns>The <see cref="ControllerType"/>.</returns>
        public static ControllerType GetControllerType(this ControllerInformation controllerInformation)
        {
            return controllerInformation.Type;
        }

        /// <summary>Does the controller performs software updating.</summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="controller">The controller.</param>
        /// <returns><c>true</c> if passed: otherwise, <c>false</c>.</returns>
        public static bool DoesPerformSoftwareUpdating(this ControllerInformation controllerInformation, Controller controller)
        {
            // The ControllerInformation instance is not used; the answer comes from a request sent
            // to the controller each time, so it is never cached here.
            return controller
                .Requester
                .Send
                .ControllerCapabilitiesPerformsSoftwareUpdating(new PerformsSoftwareUpdatingRequest())
                .PerformsSoftwareUpdating;
        }

        /// <summary>Determines whether the controller uses hyper wire cards.</summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="controller">The controller.</param>
        /// <returns><c>true</c> if the controller uses hyper wire cards: otherwise, <c>false</c>.</returns>
        public static bool UsesHyperWireCard(this ControllerInformation controllerInformation, Controller controller)
        {
            return controller
                .Requester
                .Send
                .ControllerCapabilitiesUsesHyperWireCard(new UsesHyperWireCardRequest())
                .UsesHyperWireCard;
        }

        /// <summary>Determines whether the controller has a settable clock.</summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="controller">The controller.</param>
        /// <returns><c>true</c> if the controller has a settable clock: otherwise, <c>false</c>.</returns>
        public static bool HasSettableClock(this ControllerInformation controllerInformation, Controller controller)
        {
            return controller
                .Requester
                .Send
                .ControllerCapabilitiesHasSettableClock(new HasSettableClockRequest())
                .HasSettableClock;
        }

        /// <summary>
        /// Determines whether the controller has access control support.
        /// </summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="controller">The controller.</param>
        /// <returns><c>true</c> if the controller has access control support. otherwise, <c>false</c>.</returns>
        public static bool HasAccessControlSupport(this ControllerInformation controllerInformation, Controller controller)
        {
            return controller
                .Requester
                .Send
                .ControllerCapabilitiesHasAccessControlSupport(new HasAccessControlSupportRequest())
                .HasAccessControlSupport;
        }

        /// <summary>
        /// Determines whether the client has system administrator rights.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <returns><c>true</c> if access control is disabled or the client is a system administrator; otherwise, <c>false</c>.</returns>
        public static bool IsSystemAdministrator(this Controller controller)
        {
            // Makes one round trip to the server and reads both flags from the same response, so
            // they describe the same moment.
            GetMyClientPermissionsResponse response = controller.Requester.Send.ServerGetMyClientPermissions(new GetMyClientPermissionsRequest());
            // With access control disabled every client counts as an administrator, whatever
            // IsSystemAdmin says.
            return !response.ClientPermissions.IsAccessControlEnabled || response.ClientPermissions.IsSystemAdmin;
        }

        /// <summary>
        /// Gets the state of the access control.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <returns>The state of the access control.</returns>
        public static AccessControlStatus GetAccessControlStatus(this Controller controller)
        {
            return controller.Requester.Send.ServerGetAccessControlStatus(new GetAccessControlStatusRequest()).AccessControlStatus;
        }

        /// <summary>
        /// Gets the domain information.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <param name="domainName">Name of the domain.</param>
        /// <param name="domainId">The domain id.</param>
        public static void GetDomainInformation(this Controller controller, out string domainName, out string domainId)
        {
            GetDomainInformationResponse response = controller.Requester.Send.ServerGetDomainInformation(new GetDomainInformationRequest());
            domainName = response.DomainName_String;
            domainId = response.DomainId_String;
        }

        /// <summary>Gets all task statuses.</summary>
        /// <param name="controllerTaskCollection">The controller task collection.</param>
        /// <param name="controller">The controller.</param>
        public static IReadOnlyList<ControllerTaskStatus> GetAllTaskStatuses(this ControllerTaskCollection controllerTaskCollection, Controller controller)
        {
            // The list is materialized before wrapping, so the returned view does not change if
            // the request data changes later.
            return controller.Requester.Send.SmcStatusGetAllTaskStatus(new StatusGetAllTaskStatusRequest())
                .AllStatus.Select(taskData => ControllerTask.CreateControllerTaskStatusFromRequest(taskData)).ToList().AsReadOnly();
        }

        /// <summary>
        /// Returns a collection of <see cref="AeroScriptCallstackEntry" /> representing the current callstack of the task.
        /// </summary>
        /// <returns>A collection of <see cref="AeroScriptCallstackEntry" /> representing the current callstack of the task.</returns>
        public static IReadOnlyList<AeroScriptCallstackEntry> GetTaskCallstack(this ControllerTask controllerTask, Controller controller)
        {
            // The task index is cast to uint; a negative index would wrap to a large value instead
            // of failing here.
            TaskGetCallstackResponse response = controller.Requester.Send.SmcTaskGetCallstack(new TaskGetCallstackRequest((uint)controllerTask.TaskIndex));

            var entries = new List<AeroScriptCallstackEntry>();
            foreach (CallstackEntry entry in response.CallstackEntries)
            {
                // Each entry refers to its object file by index into ObjectFiles, so entries from
                // several files share one lookup table in the response.
                CallstackObjectFile objectFile = response.ObjectFiles[entry.ObjectFileIndex];
                // The source file hash is cast from its wire type to int, so large values can come
                // out negative.
                entries.Add(new AeroScriptCallstackEntry(objectFile.SourceFile_String, (int)objectFile.SourceFileHash, entry.LineNumber));
            }

            return entries.AsReadOnly();
        }
        /// <summary>
        /// Blinks the amplifier lights for a specific axis (or several axes, if using a mask).
        /// </summary>
        /// <param name="controllerRuntime">The controller runtime.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="axisMask">The axis mask.</param>
        public static void BlinkAxis(this ControllerRuntime controllerRuntime, Controller controller, uint axisMask)
        {
            // Each set bit in axisMask selects one axis, so several axes can blink from a single
            // request.
            controller.Requester.Send.SmcBlinkDrives(new BlinkDrivesRequest(axisMask));
        }

        /// <summary>
        /// Stops the amplifier lights from blinking.
        /// </summary>
        /// <param name="controllerRuntime">The controller runtime.</param>
        /// <param name="controller">The controller.</param>
        public static void StopBlinking(this ControllerRuntime controllerRuntime, Controller controller)
        {
            // An all-zero axis mask selects no axes, which is how blinking is turned off.
            controller.Requester.Send.SmcBlinkDrives(new BlinkDrivesRequest(0));
        }

        /// <summary>Gets the controller file metadata.</summary>
        /// <param name="controllerFiles">The controller files.</param>
        /// <param name="controller">The controller.</param>
        /// <returns>An array of <see cref="ControllerFileMetadata" />.</returns>
        public static ControllerFileMetadata[] GetFileMetadata(this ControllerFiles controllerFiles, Controller controller)
        {
            // Lists every user file with empty base paths and the recursive flag set. Timestamps
            // are built from the UTC fields and turned into local time by the
            // ControllerFileMetadata constructor.
            return controller.Requester.Send.FileListUserFileMetadata(new ListUserFileMetadataRequest(String.Empty, String.Empty, true))
                .Metadata.Select(m => new ControllerFileMetadata(m.RootedPath_String, m.FileSizeInBytes, ControllerFileMetadata.CreateDateTimeFrom(m.CreationDateUtc), ControllerFileMetadata.CreateDateTimeFrom(m.ModificationDateUtc))).ToArray();
        }

        /// <summary>Moves the file.</summary>
        /// <param name="controllerFiles">The controller files.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="controllerSourceFile">The source file on the controller to be moved.</param>
        /// <param name="controllerDestinationFile">The path to move the file on the controller to.</param>
        /// <exception cref="ArgumentNullException">
        /// controllerSourceFile
        /// or
        /// controllerDestinationFile
        /// </exception>
        public static void MoveFile(this ControllerFiles controllerFiles, Controller controller, string controllerSourceFile, string controllerDestinationFile)
        {
            // Whitespace-only paths are rejected the same way as null, and both throw
            // ArgumentNullException rather than ArgumentException.
            if (String.IsNullOrWhiteSpace(controllerSourceFile))
            {
                throw new ArgumentNullException(nameof(controllerSourceFile));
            }

            if (String.IsNullOrWhiteSpace(controllerDestinationFile))
            {
                throw new ArgumentNullException(nameof(controllerDestinationFile));
            }

            // Identical paths return without a request. The comparison is ordinal and
            // case-sensitive, so paths differing only in case are still sent.
            if (controllerSourceFile == controllerDestinationFile)
            {
                return;
            }

            // The empty strings fill the base-path slots of the request, so the source and
            // destination are passed as given.
            controller.Requester.Send.FileUserFileMove(new UserFileMoveRequest(String.Empty, controllerSourceFile, String.Empty, controllerDestinationFile));
        }

        /// <summary>Gets the directories.</summary>
        /// <param name="controllerFiles">The controller files.</param>
        /// <param name="controller">The controller.</param>
        /// <returns>Stores all controller directory names as strings in an array.</returns>
        public static string[] GetDirectories(this ControllerFiles controllerFiles, Controller controller)
        {
            // Lists every user directory with empty base paths and the recursive flag set.
            return controller.Requester.Send.FileListDirectories(new ListDirectoriesRequest(String.Empty, String.Empty, true))
                .UserDirectories.Select(str => str.Value_String).ToArray();
        }

        /// <summary>Creates the directory.</summary>
        /// <param name="controllerFiles">The controller files.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="controllerDirectory">The controller directory.</param>
        /// <exception cref="ArgumentNullException">controllerDirectory.</exception>
        public static void CreateDirectory(this ControllerFiles controllerFiles, Controller controller, string controllerDirectory)
        {
            if (String.IsNullOrWhiteSpace(controllerDirectory))
            {
                throw new ArgumentNullException(nameof(controllerDirectory));
            }

            controller.Requester.Send.FileUserDirectoryCreate(new UserDirectoryCreateRequest(String.Empty, controllerDirectory));
        }

        /// <summary>Deletes the directory.</summary>
        /// <param name="controllerFiles">The controller files.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="controllerDirectory">The controller directory.</param>
        /// <param name="isRecursive">if set to <c>true</c> if file can be deleted recursively.</param>
        /// <exception cref="ArgumentNullException">controllerDirectory.</exception>
        public static void DeleteDirectory(this ControllerFiles controllerFiles, Controller controller, string controllerDirectory, bool isRecursive)
        {
            if (String.IsNullOrWhiteSpace(controllerDirectory))
            {
                throw new ArgumentNullException(nameof(controllerDirectory));
            }


            // isRecursive is forwarded unchanged; what a non-recursive delete does to a non-empty
            // directory is decided by the controller.
            controller.Requester.Send.FileUserDirectoryDelete(new UserDirectoryDeleteRequest(String.Empty, controllerDirectory, isRecursive));
        }

        /// <summary>Determines whether the specified controller directory exists.</summary>
        /// <param name="controllerFiles">The controller files.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="controllerDirectory">The controller directory.</param>
        /// <exception cref="ArgumentNullException">controllerDirectory.</exception>
        public static bool DirectoryExists(this ControllerFiles controllerFiles, Controller controller, string controllerDirectory)
        {
            if (String.IsNullOrWhiteSpace(controllerDirectory))
            {
                throw new ArgumentNullException(nameof(controllerDirectory));
            }


            return controller.Requester.Send.FileUserDirectoryExists(new UserDirectoryExistsRequest(String.Empty, controllerDirectory)).DoesExist;
        }

        /// <summary>Moves the specified source directory.</summary>
        /// <param name="controllerFiles">The controller files.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="controllerSourceDirectory">The controller source directory to be moved.</param>
        /// <param name="controllerDestinationDirectory">The directory to move <paramref name="controllerSourceDirectory"/> to.</param>
        /// <exception cref="ArgumentNullException">
        /// controllerSourceDirectory
        /// or
        /// controllerDestinationDirectory
        /// </exception>
        public static void MoveDirectory(this ControllerFiles controllerFiles, Controller controller, string controllerSourceDirectory, string controllerDestinationDirectory)
        {
            if (String.IsNullOrWhiteSpace(controllerSourceDirectory))
            {
                throw new ArgumentNullException(nameof(controllerSourceDirectory));
            }

            if (String.IsNullOrWhiteSpace(controllerDestinationDirectory))
            {
                throw new ArgumentNullException(nameof(controllerDestinationDirectory));
            }

            // Identical paths return without a request. The comparison is ordinal and
            // case-sensitive.
            if (controllerSourceDirectory == controllerDestinationDirectory)
            {
                return;
            }


            controller.Requester.Send.FileUserDirectoryMove(new UserDirectoryMoveRequest(String.Empty, controllerSourceDirectory, String.Empty, controllerDestinationDirectory));
        }

        /// <summary>Renames the directory.</summary>
        /// <param name="controllerFiles">The controller files.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="controllerDirectory">The directory on the controller to rename.</param>
        /// <param name="newControllerDirectoryName">The new name of the directory.</param>
        /// <exception cref="ArgumentNullException">
        /// controllerDirectory
        /// or
        /// newControllerDirectoryName
        /// </exception>
        public static void RenameDirectory(this ControllerFiles controllerFiles, Controller controller, string controllerDirectory, string newControllerDirectoryName)
        {
            if (String.IsNullOrWhiteSpace(controllerDirectory))
            {
                throw new ArgumentNullException(nameof(controllerDirectory));
            }

            if (String.IsNullOrWhiteSpace(newControllerDirectoryName))
            {
                throw new ArgumentNullException(nameof(newControllerDirectoryName));
            }


            // The second argument is passed as a name and no same-name shortcut is taken, so
            // renaming to the current name still sends a request.
            controller.Requester.Send.FileUserDirectoryRename(new UserDirectoryRenameRequest(String.Empty, controllerDirectory, newControllerDirectoryName));
        }

        /// <summary>
        /// Determines whether the controller is in the device configuration mode.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <returns><c>true</c> if the controller is in the device configuration mode; otherwise, <c>false</c>.</returns>
        public static bool IsInDeviceConfigurationMode(this Controller controller)
        {
            return controller.Requester.Send.SequenceIsInDeviceConfigurationMode(new IsInDeviceConfigurationModeRequest()).IsInDeviceConfigurationMode;
        }

        /// <summary>
        /// Gets the flash parameter value.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="flashParameterId">The flash parameter ID.</param>
        /// <returns>The flash parameter value.</returns>
        public static double GetFlashParameter(this Axis axis, Controller controller, int flashParameterId)
        {
            // Negative IDs are rejected before the cast to uint, which would otherwise wrap them
            // to large values.
            if (flashParameterId < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(flashParameterId));
            }

            // The axis index is cast to uint without a range check.
            return controller.Requester.Send.SmcFlashParameterGet(new FlashParameterGetRequest((uint)axis.AxisIndex, (uint)flashParameterId)).FlashParameterValue;
        }

        /// <summary>
        /// Gets the controller state.
        /// </summary>
        /// <param name="controller">The controller.</param>
        /// <returns>The controller state.</returns>
        public static ControllerState GetControllerState(this Controller controller)
        {
            return controller.Requester.Send.SequenceGetControllerState(new GetControllerStateRequest()).CurrentState;
        }

        /// <summary>
        /// Adds the entering device configuration mode event handler.
        /// </summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="eventHandler">The event handler.</param>
        public static void AddEnteringDeviceConfigurationModeEventHandler(this ControllerInformation controllerInformation, EventHandler<ControllerEventArgs> eventHandler)
        {
            controllerInformation.EnteringDeviceConfigurationMode += eventHandler;
        }

        /// <summary>
        /// Removes the entering device configuration mode event handler.
        /// </summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="eventHandler">The event handler.</param>
        public static void RemoveEnteringDeviceConfigurationModeEventHandler(this ControllerInformation controllerInformation, EventHandler<ControllerEventArgs> eventHandler)
        {
            controllerInformation.EnteringDeviceConfigurationMode -= eventHandler;
        }

        /// <summary>
        /// Adds the entered device configuration mode event handler.
        /// </summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="eventHandler">The event handler.</param>
        public static void AddEnteredDeviceConfigurationModeEventHandler(this ControllerInformation controllerInformation, EventHandler<ControllerEventArgs> eventHandler)
        {
            controllerInformation.EnteredDeviceConfigurationMode += eventHandler;
        }

        /// <summary>
        /// Removes the entered device configuration mode event handler.
        /// </summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="eventHandler">The event handler.</param>
        public static void RemoveEnteredDeviceConfigurationModeEventHandler(this ControllerInformation controllerInformation, EventHandler<ControllerEventArgs> eventHandler)
        {
            controllerInformation.EnteredDeviceConfigurationMode -= eventHandler;
        }

        /// <summary>
        /// Adds the exited device configuration mode event handler.
        /// </summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="eventHandler">The event handler.</param>
        public static void AddExitedDeviceConfigurationModeEventHandler(this ControllerInformation controllerInformation, EventHandler<ControllerStoppedEventArgs> eventHandler)
        {
            controllerInformation.ExitedDeviceConfigurationMode += eventHandler;
        }

        /// <summary>
        /// Removes the exited device configuration mode event handler.
        /// </summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="eventHandler">The event handler.</param>
        public static void RemoveExitedDeviceConfigurationModeEventHandler(this ControllerInformation controllerInformation, EventHandler<ControllerStoppedEventArgs> eventHandler)
        {
            controllerInformation.ExitedDeviceConfigurationMode -= eventHandler;
        }

        /// <summary>
        /// Adds the controller state changed event handler.
        /// </summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="eventHandler">The event handler.</param>
        public static void AddControllerStateChangedEventHandler(this ControllerInformation controllerInformation, EventHandler<ControllerStateChangedEventArgs> eventHandler)
        {
            controllerInformation.ControllerStateChanged += eventHandler;
        }

        /// <summary>
        /// Removes the controller state changed event handler.
        /// </summary>
        /// <param name="controllerInformation">The controller information.</param>
        /// <param name="eventHandler">The event handler.</param>
        public static void RemoveControllerStateChangedEventHandler(this ControllerInformation controllerInformation, EventHandler<ControllerStateChangedEventArgs> eventHandler)
        {
            controllerInformation.ControllerStateChanged -= eventHandler;
        }

        /// <summary>Gets the backplane slot that the HyperWire device belongs in.</summary>
        /// <param name="hyperWireDevice">The hyper wire device.</param>
        /// <returns>The backplane slot the device belongs to. Or <c>-1</c> if the backplane slot number could not be determined.</returns>
        public static int GetBackplaneSlot(this HyperWireDevice hyperWireDevice)
        {
            return hyperWireDevice.BackplaneSlot;
        }

#pragma warning disable CA1801
        /// <summary>
        /// Send an internal command to the controller by providing raw argument values.
        /// </summary>
        /// <param name="arguments">The argument values.</param>
        public static void SendControllerInternalCommand(Controller controller, ulong[] arguments)
        {
            // The arguments are passed through raw, with no checking of their count or values.
            controller.Requester.Send.SequenceInternalCommand(new InternalCommandRequest(arguments));
        }
#pragma warning restore CA1801

        /// <summary>Registers the callback for frequency responses from runtime programs.</summary>
        /// <param name="taskIndex">Specify the index of the task to register the callback on.</param>
        /// <param name="action">A delegate to call when the callback is triggered. A <see cref="FrequencyResponseCallbackArguments" /> is passed as an argument.</param>
        public static void RegisterFrequencyResponseCallback(this Controller controller, int taskIndex, Action<FrequencyResponseCallbackArguments> action)
        {
            // One caller action is registered for all three disturbance types. The arguments tell
            // the action which type fired through TuningDisturbanceType.
            registerMultisineFrequencyResponseCallback(controller, taskIndex, action);
            registerSinusoidFrequencyResponseCallback(controller, taskIndex, action);
            registerWhitenoiseFrequencyResponseCallback(controller, taskIndex, action);
        }

        private static void registerMultisineFrequencyResponseCallback(this Controller controller, int taskIndex, Action<FrequencyResponseCallbackArguments> action)
        {
            // The registration runs inside a deferred handler given to ControllerTaskCallback, not
            // at the moment this method is called.
            ControllerTaskCallback.RegisterCallbackHandler(() =>
            {
                controller.Requester.Register.CallbackAppFrequencyResponseTriggerMultisine((request, metadata) =>
                {
                    return ControllerTaskCallback.WrapCallbackHandler(request,
                        messageRequest =>
                        {
                            // For multisine the count slot carries NumPeriods and the amplitude
                            // slot carries MaxCurrentPercentage.
                            var args = new FrequencyResponseCallbackArguments(TuningDisturbanceType.MultisinePlus, (int)request.Axis, request.MdkFilePath_String,
                                request.StartFrequency, request.EndFrequency, (int)request.NumPeriods, request.MaxCurrentPercentage, (TuningMeasurementType)request.MeasurementType,
                                request.EnableMotion, request.TravelDistance, request.TravelSpeed);
                            // The action runs before the response is returned, so the controller
                            // is answered only after the action completes.
                            action(args);

                            return new AppFrequencyResponseTriggerMultisineResponse();
                        });
                }, taskIndex);
            });
        }

        private static void registerSinusoidFrequencyResponseCallback(this Controller controller, int taskIndex, Action<FrequencyResponseCallbackArguments> action)
        {
            ControllerTaskCallback.RegisterCallbackHandler(() =>
            {
                controller.Requester.Register.CallbackAppFrequencyResponseTriggerSinusoid((request, metadata) =>
                {
                    return ControllerTaskCallback.WrapCallbackHandler(request,
                        messageRequest =>
                        {
                            // For sinusoid the count slot carries NumDivisions and the amplitude
                            // slot carries Amplitude instead of a current percentage.
                            var args = new FrequencyResponseCallbackArguments(TuningDisturbanceType.Sinusoid, (int)request.Axis, request.MdkFilePath_String,
                                request.StartFrequency, request.EndFrequency, (int)request.NumDivisions, request.Amplitude, (TuningMeasurementType)request.MeasurementType,
                                request.EnableMotion, request.TravelDistance, request.TravelSpeed);
                            action(args);

                            return new AppFrequencyResponseTriggerSinusoidResponse();
                        });
                }, taskIndex);
            });
        }

        private static void registerWhitenoiseFrequencyResponseCallback(this Controller controller, int taskIndex, Action<FrequencyResponseCallbackArguments> action)
        {
            ControllerTaskCallback.RegisterCallbackHandler(() =>
            {
                controller.Requester.Register.CallbackAppFrequencyResponseTriggerWhiteNoise((request, metadata) =>
                {
                    return ControllerTaskCallback.WrapCallbackHandler(request,
                        messageRequest =>
                        {
                            // For white noise the count slot carries NumAverages and the amplitude
                            // slot carries MaxCurrentPercentage.
                            var args = new FrequencyResponseCallbackArguments(TuningDisturbanceType.WhiteNoise, (int)request.Axis, request.MdkFilePath_String,
                                request.StartFrequency, request.EndFrequency, (int)request.NumAverages, request.MaxCurrentPercentage, (TuningMeasurementType)request.MeasurementType,
                                request.EnableMotion, request.TravelDistance, request.TravelSpeed);
                            action(args);

                            return new AppFrequencyResponseTriggerWhiteNoiseResponse();
                        });
                }, taskIndex);
            });
        }
    }
}
