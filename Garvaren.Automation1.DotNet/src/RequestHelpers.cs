/*
 * Reads controller settings through a Requester and turns the replies into API-side objects: task
 * and axis name sets, HyperWire drive and card descriptions, per-axis unit parameters, and the
 * files and libraries the compiler needs. Most reads build parameter-id/context pairs, where the
 * context is a task or axis index or the system context key. They send them in a batched request
 * and match each reply entry by context key or parameter id rather than by its position in the
 * reply. Bitmask helpers convert between masks and indices, and the mask lookup picks a drive's
 * axes out of the provider's axis list. TaskSet keeps task names in index order, so a name's
 * position in its list is its task index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvaren.Automation1.Communication;

namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// Holds no state; each method takes the Requester it sends through, so the methods can be
    /// called in any order.
    /// </summary>
    internal static class RequestHelper
    {
        /// <summary>
        /// Asks for the name of each task from 0 to supportedTaskCount - 1 in one request. For
        /// example, a count of 3 sends (TaskName, 0), (TaskName, 1) and (TaskName, 2). A count of 0
        /// sends an empty request and yields an empty TaskSet; a negative count makes
        /// Enumerable.Range throw before anything is sent.
        /// </summary>
        internal static TaskSet GetRuntimeTaskNames(Requester requester, int supportedTaskCount)
        {
            var parameters = Enumerable.Range(0, supportedTaskCount).Select(taskIndex => new ParameterIdContextPair((int)ParameterConstants.TaskName, taskIndex)).ToArray();
            var response = requester.Send.SmcParameterGetStrings(new Garvaren.Automation1.Communication.Requests.Smc.ParameterGetStringsRequest(parameters));
            // Matching counts do not prove that every index came back, because keys can repeat or
            // fall out of range. The null check below covers that case.
            if (response.Values.Length != parameters.Length)
            {
                throw ExceptionResolver.InternalErrorException_API_ResponseIncorrectArrayCount($"expected {parameters.Length} task names but got {response.Values.Length}");
            }

            // Every slot starts as null, and that is how a missing task index is detected
            // afterwards.
            var taskNames = new string[supportedTaskCount];
            foreach (var parameter in response.Values)
            {
                // Each name is placed by its context key, so reply order does not matter. A key
                // outside 0 to count - 1 is dropped, and a repeated key overwrites the earlier
                // name, leaving some other slot null.
                if(parameter.ContextKey >= 0 && parameter.ContextKey < supportedTaskCount)
                {
                    taskNames[parameter.ContextKey] = parameter.Value_String;
                }
            }

            // Any slot still null, whether it was never filled or was filled with a null string,
            // rejects the whole reply instead of returning a partial set.
            if (taskNames.Any(name => name == null))
            {
                throw ExceptionResolver.InternalErrorException_API_ResponseIncorrectArrayCount($"did not get all task names");
            }

            
            return new TaskSet(taskNames);
        }

        /// <summary>
        /// Works like GetRuntimeTaskNames but for axes: one request for the AxisName of each axis
        /// index, with the names stored by context key in index order.
        /// </summary>
        internal static AxisSet GetRuntimeAxisNames(Requester requester, int supportedAxisCount)
        {
            var parameters = Enumerable.Range(0, supportedAxisCount).Select(axisIndex => new ParameterIdContextPair((int)ParameterConstants.AxisName, axisIndex)).ToArray();
            var response =
                requester.Send.SmcParameterGetStrings(
                    new Garvaren.Automation1.Communication.Requests.Smc.ParameterGetStringsRequest(parameters));
            if (response.Values.Length != parameters.Length)
            {
                throw ExceptionResolver.InternalErrorException_API_ResponseIncorrectArrayCount($"expected {parameters.Length} axis names but got {response.Values.Length}");
            }

            var axisNames = new string[supportedAxisCount];
            foreach (var parameter in response.Values)
            {
                // Keys outside the axis range are ignored, and a repeated key overwrites the
                // earlier name, so the null check below fails.
                if (parameter.ContextKey >= 0 && parameter.ContextKey < supportedAxisCount)
                {
                    axisNames[parameter.ContextKey] = parameter.Value_String;
                }
            }

            if (axisNames.Any(name => name == null))
            {
                throw ExceptionResolver.InternalErrorException_API_ResponseIncorrectArrayCount($"did not get all axis names");
            }


            return new AxisSet(axisNames);
        }

        /// <summary>
        /// Builds one HyperWireDevice for each drive in a single drive-info reply. For each drive
        /// it also sends a separate request for the ReflexiveRecoveryStatus item of that drive's
        /// axes, so the number of round trips grows with the number of drives.
        /// </summary>
        internal static IReadOnlyList<HyperWireDevice> GetAllHyperWireDevices(Requester requester, IAxisCollectionProvider axisCollectionProvider)
        {
            if (axisCollectionProvider == null)
            {
                throw new ArgumentNullException(nameof(axisCollectionProvider));
            }

            var devices = new List<HyperWireDevice>();
            var hyperWireDevices = requester.Send.SmcInfoGetDriveInfo(new Garvaren.Automation1.Communication.Requests.Smc.InfoGetDriveInfoRequest()).DriveInformation;
            foreach (var driveInfo in hyperWireDevices)
            {
                var type = GetHyperWireDeviceType(driveInfo.HardwareType, out var hardwareRevision);
                var version = new Version(driveInfo.VersionMajor, driveInfo.VersionMinor, driveInfo.VersionPatch, driveInfo.VersionBuild);
                var port = GetHyperWireCardPort(driveInfo.PortNumber);
                // Bit n of AxisMask selects Axes[n]. For example, a mask of 0b101 yields Axes[0]
                // and Axes[2], so the provider's list must hold an entry at every set bit
                // position.
                var axes = GetListItemsForMask(axisCollectionProvider.Axes, driveInfo.AxisMask);
                // A value of -1 means the item is not supported. As long as one of the values are valid, the device supports hardware triggered faults.
                var isTriggeredFaultsSupported = requester.Send.SmcStatusGetDriveInfoItems(new Communication.Requests.Smc.StatusGetDriveInfoItemsRequest((uint)DriveInfoItem.ReflexiveRecoveryStatus, 0, axes.Select(a => (uint)a.AxisIndex).ToArray())).ItemValues.Any(val => val != -1d);
                // Devices are added in the order the drive-info reply lists them.
                devices.Add(new HyperWireDevice(type, version, driveInfo.NodeId, driveInfo.BackplaneSlot, port, axes, isTriggeredFaultsSupported));
            }

            // The list is wrapped read-only, so callers cannot add or remove devices.
            return devices.AsReadOnly();
        }

        internal static HyperWireCard GetActiveHyperWireCard(Requester requester)
        {
            // The PCI fields are cast to int for HyperWireCard, and the firmware version goes
            // through ToVersion.
            var response =
                requester.Send.SmcInfoGetCurrentHyperWireCardInfo(
                    new Garvaren.Automation1.Communication.Requests.Smc
                        .InfoGetCurrentHyperWireCardInfoRequest());
            // Without drive communication there is no PCI card, so null means that no card is
            // active. Every other communication type is read as PCI.
            if (response.CommunicationType == ProtocolDriveCommunicationType.None)
            {
                // No Active HyperWire Card
                return null;
            }

            // PCI
            return new HyperWireCard((int)response.PciConfig.BusNumber, (int)response.PciConfig.DeviceNumber, (int)response.PciConfig.FunctionNumber, (int)response.PciConfig.VendorId, (int)response.PciConfig.DeviceId, response.FirmwareVersion.ToVersion());
        }

        /// <summary>
        /// Fetches three doubles per axis (units scale, position resolution, feedrate resolution)
        /// plus the system communications timeout in one request. For 2 axes that is 3 × 2 + 1 = 7
        /// pairs. When shouldGetStringParameters is set, it also fetches each axis's units name and
        /// the system IP address, which is 2 + 1 = 3 pairs.
        /// </summary>
        internal static ControllerUnitsParameters GetControllerUnitsParameters(Requester requester, int supportedAxisCount, bool shouldGetStringParameters)
        {
            var doubleParameters = Enumerable.Range(0, supportedAxisCount).SelectMany(axisIndex => new[]
            {
                new ParameterIdContextPair((int)ParameterConstants.AxisUnitsScale, axisIndex),
                new ParameterIdContextPair((int)ParameterConstants.AxisPositionResolution, axisIndex),
                new ParameterIdContextPair((int)ParameterConstants.AxisFeedrateResolution, axisIndex)
            }).ToList();
            // The system entry is added after the axis entries, but the values are later found by
            // id and context, so their position in the list does not matter.
            doubleParameters.Add(new ParameterIdContextPair((int)ParameterConstants.SystemCommunicationsConfigurationTimeout, Constants.SystemContextKey));
            var doubleParameterValues = requester.Send.SmcParameterGetDoubles(new Communication.Requests.Smc.ParameterGetDoublesRequest(false, doubleParameters.ToArray()));

            Communication.Requests.Smc.ParameterGetStringsResponse stringParameterValues = null;
            // When strings are skipped, no second request is sent, and every unit name and the IP
            // address become string.Empty.
            if (shouldGetStringParameters)
            {
                var stringParameters = Enumerable.Range(0, supportedAxisCount).Select(axisIndex => new ParameterIdContextPair((int)ParameterConstants.AxisUnitsName, axisIndex)).ToList();
                stringParameters.Add(new ParameterIdContextPair((int)ParameterConstants.SystemCommunicationsConfigurationIPAddress, Constants.SystemContextKey));
                stringParameterValues = requester.Send.SmcParameterGetStrings(new Communication.Requests.Smc.ParameterGetStringsRequest(stringParameters.ToArray()));
            }

            // Enumerable.First throws InvalidOperationException if the reply lacks a requested
            // entry, so a partial reply fails here instead of producing defaults.
            var systemParameters = new SystemParametersForUnits(
                 doubleParameterValues.Values.First(parameter => parameter.ContextKey == Constants.SystemContextKey && parameter.ParameterId == (int)ParameterConstants.SystemCommunicationsConfigurationTimeout).Value
                 , stringParameterValues == null ? string.Empty : stringParameterValues.Values.First(parameter => parameter.ContextKey == Constants.SystemContextKey && parameter.ParameterId == (int)ParameterConstants.SystemCommunicationsConfigurationIPAddress).Value_String
                );

            var axes = new List<AxisParameterForUnits>();
            // Each axis does four linear searches over the whole reply. The resolution values
            // arrive as doubles and the int casts drop any fraction.
            for(int axisIndex = 0; axisIndex < supportedAxisCount; axisIndex++)
            {
                axes.Add(new AxisParameterForUnits(
                      axisIndex
                    , doubleParameterValues.Values.First(parameter => parameter.ContextKey == axisIndex && parameter.ParameterId == (int)ParameterConstants.AxisUnitsScale).Value
                    , (int)doubleParameterValues.Values.First(parameter => parameter.ContextKey == axisIndex && parameter.ParameterId == (int)ParameterConstants.AxisPositionResolution).Value
                    , (int)doubleParameterValues.Values.First(parameter => parameter.ContextKey == axisIndex && parameter.ParameterId == (int)ParameterConstants.AxisFeedrateResolution).Value
                    , stringParameterValues == null ? string.Empty : stringParameterValues.Values.First(parameter => parameter.ContextKey == axisIndex && parameter.ParameterId == (int)ParameterConstants.AxisUnitsName).Value_String
                ));
            }

            return new ControllerUnitsParameters(new AxisParametersForUnits(axes), systemParameters);
        }

        /// <summary>
        /// Gathers the sources to include and the libraries to auto-import for the compiler, in two
        /// stages. Each stage swallows every exception, so the method always returns a cache; a
        /// stage that fails partway keeps whatever it had already added.
        /// </summary>
        internal static CompilerIncludeAndImportCache GetCompilerIncludeAndImportCache(Requester requester)
        {
            var sourceFiles = new List<Tuple<string, byte[]>>();
            var libraries = new List<Tuple<string, byte[]>>();

            // Always try to add __AeroScriptMappings__ library
            // NOTE: This is done as a try/catch so that old controllers can still work
            // This shouldn't hide breaking changes, because anything missing should surface as compiler errors for now
            try
            {
                var response = requester.Send.CompilerUtilitiesGetAeroScriptMappingsLibrary(new Garvaren.Automation1.Communication.Requests.CompilerUtilities.GetAeroScriptMappingsLibraryRequest());
                // The mappings library is added only when the reply marks it as set; otherwise the
                // library list starts empty.
                if (response.IsSet)
                {
                    // The library name is fixed here, and its bytes are copied into a new array.
                    libraries.Add(Tuple.Create("__AeroScriptMappings__.a1lib", response.Binary.ToArray()));
                }
            }
            catch { }

            // Reads the ProgramAutomation configuration file and then fetches every file it names
            // in a second, single request.
            try
            {
                var config = requester.Send.FileGetFiles(new Garvaren.Automation1.Communication.Requests.File.GetFilesRequest(new StringValue[] { }, new ConfigurationFileTypeValue[] { new ConfigurationFileTypeValue(ConfigurationFileType.ProgramAutomation) }));
                // With no ProgramAutomation file configured, the cache holds at most the mappings
                // library.
                if (config.ConfigurationFiles[0].IsSet == false)
                {
                    return new CompilerIncludeAndImportCache(sourceFiles, libraries);
                }

                var configuredProgramAutomation = new ConfiguredProgramAutomation(config.ConfigurationFiles[0].Content.ToArray());
                var sourcePaths = configuredProgramAutomation.ProgramSourceFilesToInclude.Select(lib => new StringValue(lib.Path)).ToArray();
                // Every configured source file is included, but a compiled library is fetched only
                // when it is marked ShouldAutoImport.
                var libraryPaths = configuredProgramAutomation.CompiledLibrariesToLoad.Where(lib => lib.ShouldAutoImport).Select(lib => new StringValue(lib.Path)).ToArray();
                // The paths go out as sources first, then libraries, and the loops below read
                // UserFiles by that same layout. For example, with 2 sources and 1 library,
                // UserFiles[0] and UserFiles[1] are sources and UserFiles[2] is the library, since
                // its index is 2 + 0.
                var allPaths = sourcePaths.Concat(libraryPaths).ToArray();
                var response = requester.Send.FileGetFiles(new Garvaren.Automation1.Communication.Requests.File.GetFilesRequest(allPaths, new ConfigurationFileTypeValue[] { }));
                for (var i = 0; i < sourcePaths.Length; i++)
                {
                    sourceFiles.Add(Tuple.Create(sourcePaths[i].Value_String, response.UserFiles[i].Content.ToArray()));
                }

                for (var i = 0; i < libraryPaths.Length; i++)
                {
                    var index = sourcePaths.Length + i;
                    libraries.Add(Tuple.Create(libraryPaths[i].Value_String, response.UserFiles[index].Content.ToArray()));
                }
            }
            catch { }

            return new CompilerIncludeAndImportCache(sourceFiles, libraries);
        }

        /// <summary>
        /// Maps a drive hardware type code to a device type. Several codes can share one type, such
        /// as the 1- to 4-axis XA4 variants. Every listed code reports the revision "Rev -".
        /// </summary>
        internal static HyperWireDeviceType GetHyperWireDeviceType(int driveHardwareType, out string hardwareRevision)
        {
            switch ((Drive)driveHardwareType)
            {
                case Drive.HARDWARE_TYPE_HYPERWIRE_GL4_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.GL4;
                case Drive.HARDWARE_TYPE_HYPERWIRE_XL4S_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XL4s;
                case Drive.HARDWARE_TYPE_XR3_REV_DASH_AMP_NONE:
                case Drive.HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_NONE:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XR3_NoAmplifier;
                case Drive.HARDWARE_TYPE_XR3_REV_DASH_AMP_XSP3:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XR3_XSP3;
                case Drive.HARDWARE_TYPE_XR3_REV_DASH_AMP_XSL3:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XR3_XSL3;
                case Drive.HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_QSL3E:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XR3_QSL3e;
                case Drive.HARDWARE_TYPE_XC4_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XC4;
                case Drive.HARDWARE_TYPE_XC4E_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XC4e;
                case Drive.HARDWARE_TYPE_XL5E_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XL5e;
                case Drive.HARDWARE_TYPE_XC2_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XC2;
                case Drive.HARDWARE_TYPE_XC2E_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XC2e;
                case Drive.HARDWARE_TYPE_SI4_4_AXIS_REV_DASH:
                case Drive.HARDWARE_TYPE_SI4_2_AXIS_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.SI4;
                case Drive.HARDWARE_TYPE_XC6E_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XC6e;
                case Drive.HARDWARE_TYPE_IXC4_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXC4;
                case Drive.HARDWARE_TYPE_IXC4E_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXC4e;
                case Drive.HARDWARE_TYPE_XL2E_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XL2e;
                case Drive.HARDWARE_TYPE_XR3_PIEZO_REV_DASH_AMP_QSL3_2:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XR3_QSL3_2;
                case Drive.HARDWARE_TYPE_XI4_2_AXIS_REV_DASH:
                case Drive.HARDWARE_TYPE_XI4_4_AXIS_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XI4;
                case Drive.HARDWARE_TYPE_IXL5E_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXL5e;
                case Drive.HARDWARE_TYPE_IXC6E_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXC6e;
                
                // iXR3
                case Drive.HARDWARE_TYPE_IXR3_REV_DASH_AMP_NONE:
                case Drive.HARDWARE_TYPE_IXR3_PIEZO_REV_DASH_AMP_NONE:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXR3_NoAmplifier;
                case Drive.HARDWARE_TYPE_IXR3_REV_DASH_AMP_XSP3:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXR3_XSP3;
                case Drive.HARDWARE_TYPE_IXR3_REV_DASH_AMP_XSL3:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXR3_XSL3;
                case Drive.HARDWARE_TYPE_IXR3_PIEZO_REV_DASH_AMP_QSL3E:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXR3_QSL3e;
                case Drive.HARDWARE_TYPE_IXR3_PIEZO_REV_DASH_AMP_QSL3_2:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXR3_QSL3_2;

                case Drive.HARDWARE_TYPE_GI4_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.GI4;

                case Drive.HARDWARE_TYPE_IXC2_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXC2;
                case Drive.HARDWARE_TYPE_IXC2E_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXC2e;
                case Drive.HARDWARE_TYPE_IXL2E_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXL2e;
                case Drive.HARDWARE_TYPE_IXI4_2_AXIS_REV_DASH:
                case Drive.HARDWARE_TYPE_IXI4_4_AXIS_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXI4;
                case Drive.HARDWARE_TYPE_FLEX_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.FLEX;
                case Drive.HARDWARE_TYPE_IFLEX_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iFLEX;

                // XA4
                case Drive.HARDWARE_TYPE_XA4_1_AXIS_REV_DASH:
                case Drive.HARDWARE_TYPE_XA4_2_AXIS_REV_DASH:
                case Drive.HARDWARE_TYPE_XA4_3_AXIS_REV_DASH:
                case Drive.HARDWARE_TYPE_XA4_4_AXIS_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.XA4;

                // iXA4
                case Drive.HARDWARE_TYPE_IXA4_1_AXIS_REV_DASH:
                case Drive.HARDWARE_TYPE_IXA4_2_AXIS_REV_DASH:
                case Drive.HARDWARE_TYPE_IXA4_3_AXIS_REV_DASH:
                case Drive.HARDWARE_TYPE_IXA4_4_AXIS_REV_DASH:
                    hardwareRevision = "Rev -";
                    return HyperWireDeviceType.iXA4;

                // Casting an int to an enum does not check it, so any code not listed here ends up
                // in this branch, including values that Drive does not define. The revision is
                // then null rather than "Rev -".
                default:
                    hardwareRevision = null;
                    return HyperWireDeviceType.Unknown;
            }
        }

        /// <summary>
        /// Port 1 maps to PortA and port 2 to PortB; every other value, including 0 and negatives,
        /// maps to None.
        /// </summary>
        internal static HyperWireCardPort GetHyperWireCardPort(int portNumber)
        {
            if (portNumber == 1)
            {
                return HyperWireCardPort.PortA;
            }

            if (portNumber == 2)
            {
                return HyperWireCardPort.PortB;
            }

            return HyperWireCardPort.None;
        }

        /// <summary>
        /// ORs one bit per index. For example, (0, 2, 5) gives 1 + 4 + 32 = 37. Repeated indices
        /// change nothing, an empty argument list gives 0, and indices from 0 to 31 map to the
        /// uint's bits.
        /// </summary>
        internal static uint ConvertIndicesToMask(params int[] indices)
        {
            uint mask = 0;
            foreach (var index in indices)
            {
                mask |= (uint)(1 << index);
            }

            return mask;
        }

        /// <summary>
        /// The inverse of ConvertIndicesToMask: it tests all 32 bits from low to high, so the
        /// indices come out in ascending order. A mask of 37 gives [0, 2, 5], and 0 gives an empty
        /// list.
        /// </summary>
        internal static List<int> ConvertMaskToListOfIndices(uint mask)
        {
            var indices = new List<int>();
            const uint BitMask = 0b_1;
            // sizeof(uint) * 8 is 32, one pass for each bit of the mask.
            foreach (var index in Enumerable.Range(0, sizeof(uint) * 8))
            {
                var bit = BitMask << index;
                if ((mask & bit) == bit)
                {
                    indices.Add(index);
                }
            }

            return indices;
        }

        /// <summary>
        /// Uses the same 32-bit scan, but returns list[bit] for each set bit, in ascending bit
        /// order. The list must hold an element at the highest set bit position.
        /// </summary>
        internal static List<T> GetListItemsForMask<T>(IReadOnlyList<T> list, uint mask)
        {
            const uint BitMask = 0b_1;
            var findings = new List<T>();
            foreach (var index in Enumerable.Range(0, sizeof(uint) * 8))
            {
                var bit = BitMask << index;
                if ((mask & bit) == bit)
                {
                    findings.Add(list[index]);
                }
            }

            return findings;
        }

        /// <summary>
        /// System.Version's parameters are (major, minor, build, revision), so Patch lands in
        /// Version.Build and Build lands in Version.Revision.
        /// </summary>
        internal static Version ToVersion(this SoftwareVersion softwareVersion) => new Version(softwareVersion.Major, softwareVersion.Minor, softwareVersion.Patch, softwareVersion.Build);

        /// <summary>
        /// Keeps the element order, so position i of the result matches position i of the input.
        /// </summary>
        internal static string[] ToStringArray(this StringValue[] stringValueArray) => stringValueArray.Select(strVal => strVal.Value_String).ToArray();

        internal static StringValue[] ToStringValueArray(this IEnumerable<string> stringSequence) => stringSequence.Select(str => new StringValue(str)).ToArray();
    }

    /// <summary>
    /// Wraps the runtime task names, where each name's position is its task index, and converts
    /// between names and indices after checking them.
    /// </summary>
    internal sealed class TaskSet
    {
        internal TaskSet(IEnumerable<string> tasks)
        {
            // The names are copied into a new list, so later changes to the source sequence do not
            // show here. The list is wrapped read-only, so although Tasks is typed IList, adding
            // or removing names throws NotSupportedException.
            this.Tasks = tasks.ToList().AsReadOnly();
        }

        internal IList<string> Tasks { get; }

        /// <summary>
        /// Equal to the number of names passed in, which GetRuntimeTaskNames sets to
        /// supportedTaskCount.
        /// </summary>
        internal int GetMaxTaskCount()
        {
            return this.Tasks.Count();
        }

        /// <summary>
        /// Contains uses default string equality, which is ordinal and case-sensitive. A set built
        /// by GetRuntimeTaskNames holds no null names, so a null name fails this check.
        /// </summary>
        internal void ValidateTaskName(string taskName)
        {
            if (!this.Tasks.Contains(taskName))
            {
                throw ExceptionResolver.ArgumentException_ArgumentChecking_InvalidTask();
            }
        }

        /// <summary>
        /// Valid indices run from 0 to the task count minus 1.
        /// </summary>
        internal void ValidateTaskIndex(int taskIndex)
        {
            if (taskIndex < 0 || taskIndex >= this.GetMaxTaskCount())
            {
                throw ExceptionResolver.ArgumentException_ArgumentChecking_InvalidTask();
            }
        }

        /// <summary>
        /// Validating first means IndexOf never returns -1 here. If a name appears twice, the lower
        /// index wins.
        /// </summary>
        internal int GetTaskIndexFromTaskName(string taskName)
        {
            this.ValidateTaskName(taskName);
            return this.Tasks.IndexOf(taskName);
        }

        /// <summary>
        /// Validating first turns an out-of-range index into the API's invalid-task exception
        /// instead of a collection indexing exception.
        /// </summary>
        internal string GetTaskNameFromTaskIndex(int taskIndex)
        {
            this.ValidateTaskIndex(taskIndex);
            return this.Tasks[taskIndex];
        }

        /// <summary>
        /// A null array is rejected up front. ToArray converts the names in order and throws on the
        /// first invalid one, so no partial array is returned.
        /// </summary>
        internal int[] GetTaskIndicesFromTaskNames(string[] taskNames)
        {
            if (taskNames == null)
            {
                throw new ArgumentNullException(nameof(taskNames));
            }

            return taskNames.Select(taskName => this.GetTaskIndexFromTaskName(taskName)).ToArray();
        }

        /// <summary>
        /// Works like GetTaskIndicesFromTaskNames in reverse: each index is range-checked in order,
        /// and the first bad index aborts the whole conversion.
        /// </summary>
        internal string[] GetTaskNamesFromTaskIndices(int[] taskIndices)
        {
            if (taskIndices == null)
            {
                throw new ArgumentNullException(nameof(taskIndices));
            }

            return taskIndices.Select(taskIndex => this.GetTaskNameFromTaskIndex(taskIndex)).ToArray();
        }
    }
}
