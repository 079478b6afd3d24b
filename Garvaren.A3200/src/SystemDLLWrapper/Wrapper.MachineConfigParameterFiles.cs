using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Garvaren;

namespace Garvaren.A3200
{
    namespace SystemDLLWrapper
    {
        /// <summary>
        /// The Wrapper class contains the wrapper calls to invoke native code
        /// </summary>
        static partial class Wrapper
        {
            #region Util/MachineConfimport

            /// <summary>
            /// Set the parameter file path
            /// </summary>
            /// <param name="hMachineConfig_">Machineconfig handle</param>
            /// <param name="pszParameterFilePath_">The parameter file path</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData UtilMachineConfParamFileSet(IntPtr hMachineConfig_, String pszParameterFilePath_)
            {
                // This default is never returned. Both supported branches overwrite it, and the
                // only other branch throws. It only gives the variable a definite value before the
                // size check. The same pattern repeats in every wrapper below.
                ErrorData errorData = new ErrorData();
                
                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfParamFileSetx86(hMachineConfig_, pszParameterFilePath_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfParamFileSetx64(hMachineConfig_, pszParameterFilePath_);
                }
                else
                {
                    // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one. Any other width
                    // has no matching native entry point, so the call fails here and never reaches
                    // either import. The message is built from UnknownPlatformErrorFormat with the
                    // size it found.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The ErrorData from the native call is passed back unchanged. The wrapper neither
                // inspects it nor throws on a failure code, so callers must check it themselves.
                return errorData;
            }

            /// <summary>
            /// Import parameters from another machineconfig handle
            /// </summary>
            /// <param name="hMachineConfig_">Machineconfig handle</param>
            /// <param name="hMachineConfigToImport_">The handle of the source machineconfig</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData UtilMachineConfParamFileImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_)
            {
                // The choice is made from the width of the running process, not the OS, so a
                // 32-bit process on a 64-bit OS takes the x86 branch.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfParamFileImportx86(hMachineConfig_, hMachineConfigToImport_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfParamFileImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    // Same rule as the other wrappers: only pointer sizes 4 and 8 have native
                    // imports.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Any import failure reported by the native side arrives only in this return
                // value.
                return errorData;
            }

            /// <summary>
            /// Gets the path currently set for a type of calibration.
            /// </summary>
            /// <param name="hMachineConfig_">Machineconfig handle</param>
            /// <param name="dwCalFileType_">The type of calibration file. This must be UTIL_MACHINECONF_CAL_FILE_TYPE_ANALOG or UTIL_MACHINECONF_CAL_FILE_TYPE_DIGITAL.</param>
            /// <param name="pszCalFilePath_">Output variable to contain the path.</param>
            /// <param name="dwFilePathCount_">The maximum size of pszCalFilePath.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfCalFileGet(IntPtr hMachineConfig_, int dwCalFileType_, StringBuilder pszCalFilePath_, int dwFilePathCount_)
            {
                // The caller owns pszCalFilePath_ and must give it a capacity of at least
                // dwFilePathCount_. The count is forwarded as given and never compared with the
                // builder's capacity here.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfCalFileGetx86(hMachineConfig_, dwCalFileType_, pszCalFilePath_, dwFilePathCount_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfCalFileGetx64(hMachineConfig_, dwCalFileType_, pszCalFilePath_, dwFilePathCount_);
                }
                else
                {
                    // Reached only for a pointer width other than 4 or 8.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // On a failure code, the contents of pszCalFilePath_ are whatever the native side
                // left in it. Check the result before reading the path.
                return errorData;
            }

            /// <summary>
            /// Sets the Analog Cal File and it's Header path.
            /// <para>Note: Calibration file must reside in the current working directory <seealso cref="Controller.UtilGetWorkingDirectory"/></para>
            /// </summary>
            /// <param name="hMachineConfig_">Machineconfig handle</param>
            /// <param name="dwCalFileType_">The type of calibration file. This must be UTIL_MACHINECONF_CAL_FILE_TYPE_ANALOG or UTIL_MACHINECONF_CAL_FILE_TYPE_DIGITAL.</param>
            /// <param name="pszCalFilePath_">The calibration path</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData UtilMachineConfCalFileSet(IntPtr hMachineConfig_, int dwCalFileType_, String pszCalFilePath_)
            {
                // dwCalFileType_ is forwarded without validation. The summary says it must be the
                // analog or the digital calibration type.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfCalFileSetx86(hMachineConfig_, dwCalFileType_, pszCalFilePath_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfCalFileSetx64(hMachineConfig_, dwCalFileType_, pszCalFilePath_);
                }
                else
                {
                    // Unsupported pointer width; no native call is made.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The returned ErrorData is the only report of whether the path was accepted.
                return errorData;
            }

            /// <summary>
            /// Import Cal Files from another machineconfig handle
            /// </summary>
            /// <param name="hMachineConfig_">Machineconfig handle</param>
            /// <param name="hMachineConfigToImport_">The handle of the source machineconfig</param>
            /// <param name="dwCalFileType_">The type of calibration file.</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData UtilMachineConfCalFileImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_, int dwCalFileType_)
            {
                // Both handles are forwarded as raw IntPtr values. The wrapper takes no ownership
                // of either and never releases them.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfCalFileImportx86(hMachineConfig_, hMachineConfigToImport_, dwCalFileType_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfCalFileImportx64(hMachineConfig_, hMachineConfigToImport_, dwCalFileType_);
                }
                else
                {
                    // Unsupported pointer width; neither handle is touched.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The result reflects the native import only.
                return errorData;
            }

            /// <summary>
            /// Gets the current count of paths in the G code calibration data list.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pdwCount_">Output parameter containing the number of gcal paths.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfGCalFileGetCount(IntPtr hMachineConfig_, ref int pdwCount_)
            {
                // pdwCount_ is passed by reference, so the native value lands directly in the
                // caller's variable. It keeps its prior value only if the native side leaves it
                // unwritten.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfGCalFileGetCountx86(hMachineConfig_, ref pdwCount_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfGCalFileGetCountx64(hMachineConfig_, ref pdwCount_);
                }
                else
                {
                    // Unsupported pointer width; pdwCount_ is left as the caller passed it.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Read the count only after checking this result. Use it as the bound for the
                // dwIndex_ passed to UtilMachineConfGCalFileGet.
                return errorData;
            }

            /// <summary>
            /// Gets the current G code calibration data item at the specified index in the current path list.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="dwIndex_"></param>
            /// <param name="pszGCalFilePath_">Output parameter containing paths to G code calibration files</param>
            /// <param name="dwFilePathCount_">The maximum amount to copy to pszGCalFilePath.</param>
            /// <param name="piAxis_">The axis associated with the specified G code calibration file.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfGCalFileGet(IntPtr hMachineConfig_, int dwIndex_, StringBuilder pszGCalFilePath_, int dwFilePathCount_, ref int piAxis_)
            {
                // dwIndex_ is forwarded unchecked. Its valid range comes from
                // UtilMachineConfGCalFileGetCount, that is 0 to count - 1 if indices are
                // zero-based. For example, a count of 3 gives indices 0, 1 and 2.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfGCalFileGetx86(hMachineConfig_, dwIndex_, pszGCalFilePath_, dwFilePathCount_, ref piAxis_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfGCalFileGetx64(hMachineConfig_, dwIndex_, pszGCalFilePath_, dwFilePathCount_, ref piAxis_);
                }
                else
                {
                    // Unsupported pointer width; neither the buffer nor piAxis_ is written.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Both outputs, the path builder and piAxis_, should be read only after this
                // result is checked.
                return errorData;
            }

            /// <summary>
            /// Sets the current G code calibration data item at the specified index.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="dwIndex_"></param>
            /// <param name="pszGCalFilePath_">Input parameter containing paths to G code calibration files</param>
            /// <param name="iAxis_">The axis associated with the specified G code calibration file.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfGCalFileSet(IntPtr hMachineConfig_, int dwIndex_, String pszGCalFilePath_, int iAxis_)
            {
                // Replaces the entry at dwIndex_, unlike the Add wrapper, which appends. The index
                // is forwarded unchecked.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfGCalFileSetx86(hMachineConfig_, dwIndex_, pszGCalFilePath_, iAxis_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfGCalFileSetx64(hMachineConfig_, dwIndex_, pszGCalFilePath_, iAxis_);
                }
                else
                {
                    // Unsupported pointer width; the list is not changed.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The result is the only sign of whether the index was in range.
                return errorData;
            }

            /// <summary>
            /// Removes a G code calibration data entry at the specified index.
            /// <para>Note: Calibration file must reside in the current working directory <seealso cref="Controller.UtilGetWorkingDirectory"/></para>
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="dwIndex_">The index of the G code calibration data entry to remove</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfGCalFileRemove(IntPtr hMachineConfig_, int dwIndex_)
            {
                // Removing an entry may shift later indices. Re-read the count before indexing
                // again after a removal.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfGCalFileRemovex86(hMachineConfig_, dwIndex_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfGCalFileRemovex64(hMachineConfig_, dwIndex_);
                }
                else
                {
                    // Unsupported pointer width; nothing is removed.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The returned ErrorData is the caller's only signal of success.
                return errorData;
            }

            /// <summary>
            /// Adds a G code calibration file path and associated axis to the list of added G code calibration data.
            /// <para>Note: Calibration file must reside in the current working directory <seealso cref="Controller.UtilGetWorkingDirectory"/></para>
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pszGCalFilePath_">The new G code calibration file path to add</param>
            /// <param name="iAxis_">The axis to associate with the new G code calibration data</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfGCalFileAdd(IntPtr hMachineConfig_, String pszGCalFilePath_, int iAxis_)
            {
                // Appends the path and axis as a pair. The wrapper does not check for duplicates,
                // so repeat calls forward repeat entries.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfGCalFileAddx86(hMachineConfig_, pszGCalFilePath_, iAxis_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfGCalFileAddx64(hMachineConfig_, pszGCalFilePath_, iAxis_);
                }
                else
                {
                    // Unsupported pointer width; nothing is added.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // On success the list count grows as the native side records it. Query it again
                // rather than tracking it locally.
                return errorData;
            }

            /// <summary>
            /// Imports the G code calibration files from another machine configuration.
            /// <para>Note: Calibration file must reside in the current working directory <seealso cref="Controller.UtilGetWorkingDirectory"/></para>
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="hMachineConfigToImport_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfGCalFileImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_)
            {
                // Source and destination handles are passed in that order. Swapping them reverses
                // the direction of the import.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfGCalFileImportx86(hMachineConfig_, hMachineConfigToImport_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfGCalFileImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    // Unsupported pointer width; no import is attempted.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The import outcome is reported only here.
                return errorData;
            }

            /// <summary>
            /// Gets the current FireWire configuration settings.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pFireWireSetup_">Outputs the current FireWire setup</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfFireWireSetupGet(IntPtr hMachineConfig_, ref tagPCICARD_SETUP pFireWireSetup_)
            {
                // The struct is passed by reference and filled in place. Its layout must match the
                // native tagPCICARD_SETUP exactly for both the x86 and x64 imports.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfFireWireSetupGetx86(hMachineConfig_, ref pFireWireSetup_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfFireWireSetupGetx64(hMachineConfig_, ref pFireWireSetup_);
                }
                else
                {
                    // Unsupported pointer width; pFireWireSetup_ keeps the caller's contents.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Check the result before trusting the fields of pFireWireSetup_.
                return errorData;
            }

            /// <summary>
            /// Sets the current FireWire configuration settings.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="fireWireSetup_">The desired FireWire setup.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfFireWireSetupSet(IntPtr hMachineConfig_, tagPCICARD_SETUP fireWireSetup_)
            {
                // The setup struct is passed by value, so the caller's copy is never changed by
                // this call.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfFireWireSetupSetx86(hMachineConfig_, fireWireSetup_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfFireWireSetupSetx64(hMachineConfig_, fireWireSetup_);
                }
                else
                {
                    // Unsupported pointer width; no settings are written.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The result is the only confirmation that the settings were stored.
                return errorData;
            }

            /// <summary>
            /// Transfers the settings from another machineconfig instance to this one.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="hMachineConfigToImport_">The machineconfig handle from which to import</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfFireWireSetupImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_)
            {
                // The argument order is destination first, then source, matching the other Import
                // wrappers.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfFireWireSetupImportx86(hMachineConfig_, hMachineConfigToImport_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfFireWireSetupImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The result reports the import only; neither handle is closed.
                return errorData;
            }

            /// <summary>
            /// Gets the current HyperWire configuration settings.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pHyperWireSetup_">OUT: The current HyperWire setup</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfHyperWireSetupGet(IntPtr hMachineConfig_, ref tagPCICARD_SETUP pHyperWireSetup_)
            {
                // This shares the tagPCICARD_SETUP struct with the FireWire wrappers, so a layout
                // change affects both groups of calls.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfHyperWireSetupGetx86(hMachineConfig_, ref pHyperWireSetup_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfHyperWireSetupGetx64(hMachineConfig_, ref pHyperWireSetup_);
                }
                else
                {
                    // Unsupported pointer width; pHyperWireSetup_ is untouched.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Read pHyperWireSetup_ only after checking this result.
                return errorData;
            }

            /// <summary>
            /// Sets the current HyperWire configuration settings.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="HyperWireSetup_">The desired HyperWire setup.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfHyperWireSetupSet(IntPtr hMachineConfig_, tagPCICARD_SETUP HyperWireSetup_)
            {
                // Passed by value; the caller's struct stays as it was.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfHyperWireSetupSetx86(hMachineConfig_, HyperWireSetup_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfHyperWireSetupSetx64(hMachineConfig_, HyperWireSetup_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The returned ErrorData carries the native outcome unchanged.
                return errorData;
            }

            /// <summary>
            /// Transfers the settings from another machineconfig instance to this one.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="hMachineConfigToImport_">The machineconfig handle from which to import</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfHyperWireSetupImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_)
            {
                // Destination handle first, source second.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfHyperWireSetupImportx86(hMachineConfig_, hMachineConfigToImport_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfHyperWireSetupImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Neither handle is released here, so both stay owned by the caller.
                return errorData;
            }

            /// <summary>
            /// Gets the current SMC configuration settings.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pSMCInfo_">OUT: The current SMC setup</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfSMCInfoGet(IntPtr hMachineConfig_, ref tagAERINT_SMC_INFO pSMCInfo_)
            {
                // The struct is filled in place by reference. Its layout must match
                // tagAERINT_SMC_INFO on both pointer widths.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfSMCInfoGetx86(hMachineConfig_, ref pSMCInfo_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfSMCInfoGetx64(hMachineConfig_, ref pSMCInfo_);
                }
                else
                {
                    // Unsupported pointer width; pSMCInfo_ is unchanged.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Check the result before using pSMCInfo_.
                return errorData;
            }

            /// <summary>
            /// Sets the current SMC configuration settings.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="SMCInfo_">Desired SMC configuration settings.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfSMCInfoSet(IntPtr hMachineConfig_, tagAERINT_SMC_INFO SMCInfo_)
            {
                // Passed by value, so the caller's copy is unaffected.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfSMCInfoSetx86(hMachineConfig_, SMCInfo_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfSMCInfoSetx64(hMachineConfig_, SMCInfo_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The result is the only indication that the settings were applied.
                return errorData;
            }

            /// <summary>
            /// Transfers the SMC settings from another machineconfig instance to this one.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="hMachineConfigToImport_">The machineconfig handle from which to import</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfSMCInfoImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_)
            {
                // Destination handle first, then source.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfSMCInfoImportx86(hMachineConfig_, hMachineConfigToImport_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfSMCInfoImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The native import result is returned unchanged.
                return errorData;
            }

            /// <summary>
            /// Gets the remote server setup configuration settings.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pRemoteServerSetup_">The current remote server configuration settings.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfRemoteServerGet(IntPtr hMachineConfig_, ref tagAERINT_REMOTE_SERVER_SETUP pRemoteServerSetup_)
            {
                // Filled in place through the reference. Its layout must match
                // tagAERINT_REMOTE_SERVER_SETUP.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfRemoteServerGetx86(hMachineConfig_, ref pRemoteServerSetup_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfRemoteServerGetx64(hMachineConfig_, ref pRemoteServerSetup_);
                }
                else
                {
                    // Unsupported pointer width; the output struct is untouched.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Validate this result before reading pRemoteServerSetup_.
                return errorData;
            }

            /// <summary>
            /// Sets the current remote server setup configuration settings.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="remoteServerSetup_">The desired remote server setup configuration settings.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfRemoteServerSet(IntPtr hMachineConfig_, tagAERINT_REMOTE_SERVER_SETUP remoteServerSetup_)
            {
                // By-value struct; the caller's struct is not modified.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfRemoteServerSetx86(hMachineConfig_, remoteServerSetup_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfRemoteServerSetx64(hMachineConfig_, remoteServerSetup_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The returned ErrorData is the only success signal.
                return errorData;
            }

            /// <summary>
            /// Transfers the remote server setup settings from another machineconfig instance to this one.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="hMachineConfigToImport_">The machineconfig handle from which to import.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfRemoteServerImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_)
            {
                // Destination handle first, then source.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfRemoteServerImportx86(hMachineConfig_, hMachineConfigToImport_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfRemoteServerImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Handles remain owned by the caller after the import.
                return errorData;
            }

            /// <summary>
            /// Gets the CNC setup configuration settings.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pCNCOISetup_">OUT: The current CNC setup configuration.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfCNCOISetupGet(IntPtr hMachineConfig_, ref tagAERINT_CNC_OI_SETUP pCNCOISetup_)
            {
                // Filled in place by reference. Layout must match tagAERINT_CNC_OI_SETUP.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfCNCOISetupGetx86(hMachineConfig_, ref pCNCOISetup_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfCNCOISetupGetx64(hMachineConfig_, ref pCNCOISetup_);
                }
                else
                {
                    // Unsupported pointer width; pCNCOISetup_ is untouched.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Check the result before reading the struct.
                return errorData;
            }

            /// <summary>
            /// Sets the current configuration.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="CNCOISetup_">The desired CNC setup configuration settings.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfCNCOISetupSet(IntPtr hMachineConfig_, tagAERINT_CNC_OI_SETUP CNCOISetup_)
            {
                // The struct is passed by value. Unlike the other groups, no CNC OI Import wrapper
                // appears in this region.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfCNCOISetupSetx86(hMachineConfig_, CNCOISetup_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfCNCOISetupSetx64(hMachineConfig_, CNCOISetup_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The native outcome is returned unchanged.
                return errorData;
            }

            /// <summary>
            /// Gets the path currently set.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pszAccessControlFilePath_">Output variable to contain the path.</param>
            /// <param name="dwFilePathCount_">The maximum size of pszAccessControlFilePath.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfAccessControlFileGet(IntPtr hMachineConfig_, StringBuilder pszAccessControlFilePath_, int dwFilePathCount_)
            {
                // The caller must size pszAccessControlFilePath_ to at least dwFilePathCount_
                // characters. The count is forwarded as given.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfAccessControlFileGetx86(hMachineConfig_, pszAccessControlFilePath_, dwFilePathCount_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfAccessControlFileGetx64(hMachineConfig_, pszAccessControlFilePath_, dwFilePathCount_);
                }
                else
                {
                    // Unsupported pointer width; the buffer is not written.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Read the buffer only after this result is checked.
                return errorData;
            }

            /// <summary>
            /// Sets the Access Control file path.
            /// <para>Note: Access Control file must reside in the current working directory <seealso cref="Controller.UtilGetWorkingDirectory"/></para>
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pszAccessControlFilePath_">The path of the Access Control file</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfAccessControlFileSet(IntPtr hMachineConfig_, String pszAccessControlFilePath_)
            {
                // The summary requires the file to be in the working directory. The wrapper itself
                // forwards the path unchanged.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfAccessControlFileSetx86(hMachineConfig_, pszAccessControlFilePath_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfAccessControlFileSetx64(hMachineConfig_, pszAccessControlFilePath_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The result is the only report of whether the path was accepted.
                return errorData;
            }

            /// <summary>
            /// Import the Access Control file setting from another machineconfig handle
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="hMachineConfigToImport_">The handle of the source machineconfig</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfAccessControlFileImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_)
            {
                // Destination handle first, then source.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfAccessControlFileImportx86(hMachineConfig_, hMachineConfigToImport_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfAccessControlFileImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Handles remain the caller's to release.
                return errorData;
            }

            /// <summary>
            /// Gets the path currently set.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pszDistanceLoggingFilePath_">Output variable to contain the path.</param>
            /// <param name="dwFilePathCount_">The maximum size of pszDistanceLoggingFilePath.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfDistanceLoggingFileGet(IntPtr hMachineConfig_, StringBuilder pszDistanceLoggingFilePath_, int dwFilePathCount_)
            {
                // The caller owns the StringBuilder and must size it to at least dwFilePathCount_.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfDistanceLoggingFileGetx86(hMachineConfig_, pszDistanceLoggingFilePath_, dwFilePathCount_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfDistanceLoggingFileGetx64(hMachineConfig_, pszDistanceLoggingFilePath_, dwFilePathCount_);
                }
                else
                {
                    // Unsupported pointer width; the buffer is untouched.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Check this result before using the returned path.
                return errorData;
            }

            /// <summary>
            /// Sets the Distance Logging file path.
            /// <para>Note: Distance Logging file must reside in the current working directory <seealso cref="Controller.UtilGetWorkingDirectory"/></para>
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pszDistanceLoggingFilePath_">The path of the Distance Logging file</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfDistanceLoggingFileSet(IntPtr hMachineConfig_, String pszDistanceLoggingFilePath_)
            {
                // The path is forwarded unchanged. The working-directory rule in the summary is
                // not checked here.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfDistanceLoggingFileSetx86(hMachineConfig_, pszDistanceLoggingFilePath_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfDistanceLoggingFileSetx64(hMachineConfig_, pszDistanceLoggingFilePath_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The native outcome is returned unchanged.
                return errorData;
            }

            /// <summary>
            /// Import the Distance Logging file setting from another machineconfig handle
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="hMachineConfigToImport_">The handle of the source machineconfig</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfDistanceLoggingFileImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_)
            {
                // Destination handle first, then source.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfDistanceLoggingFileImportx86(hMachineConfig_, hMachineConfigToImport_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfDistanceLoggingFileImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Neither handle is released by this call.
                return errorData;
            }

            /// <summary>
            /// Gets the location of the directory into which the compiler's output files will be placed. The output 
            /// directory that you set defaults to the working directory. In both cases, the setting is written to the 
            /// machine configuration file.
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pszCompilerOutputDirectory_">Output parameter to contain the compiler output directory.</param>
            /// <param name="dwFilePathCount_">The maximum size of pszCompilerOutputDirectory.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfCompilerOutputDirectoryGet(IntPtr hMachineConfig_, StringBuilder pszCompilerOutputDirectory_, int dwFilePathCount_)
            {
                // pszCompilerOutputDirectory_ must hold at least dwFilePathCount_ characters. The
                // count is forwarded as given.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfCompilerOutputDirectoryGetx86(hMachineConfig_, pszCompilerOutputDirectory_, dwFilePathCount_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfCompilerOutputDirectoryGetx64(hMachineConfig_, pszCompilerOutputDirectory_, dwFilePathCount_);
                }
                else
                {
                    // Unsupported pointer width; the buffer is not written.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Read the directory only after checking this result.
                return errorData;
            }

            /// <summary>
            /// Sets the directory into which the compiler's output files will be placed. If the directory already 
            /// exists, it must be writable. If the directory does not already exist, the function attempts to create 
            /// it. The output directory that you set defaults to the working directory. This output directory setting 
            /// is written to the machine configuration file. This change takes effect immediately and does not 
            /// require a compile.
            /// <para>Note: Compiler output directory must reside in the current working directory <seealso cref="Controller.UtilGetWorkingDirectory"/></para>
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="pszCompilerOutputDirectory_">The output directory into which to place files.</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfCompilerOutputDirectorySet(IntPtr hMachineConfig_, String pszCompilerOutputDirectory_)
            {
                // The directory string is forwarded unchanged. Any creation or writability check
                // is left to the native call, as the summary describes.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfCompilerOutputDirectorySetx86(hMachineConfig_, pszCompilerOutputDirectory_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfCompilerOutputDirectorySetx64(hMachineConfig_, pszCompilerOutputDirectory_);
                }
                else
                {
                    // Unsupported pointer width; no directory is created.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The result is the only report of whether the directory was accepted or created.
                return errorData;
            }

            /// <summary>
            /// Import Compiler Output from another machineconfig handle
            /// </summary>
            /// <param name="hMachineConfig_"><see cref="Controller.UtilOpenMachineConfFile(String)"/></param>
            /// <param name="hMachineConfigToImport_">The handle of the source machineconfig</param>
            /// <returns></returns>
            public static ErrorData UtilMachineConfCompilerOutputDirectoryImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_)
            {
                // Destination handle first, then source.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = UtilMachineConfCompilerOutputDirectoryImportx86(hMachineConfig_, hMachineConfigToImport_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = UtilMachineConfCompilerOutputDirectoryImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The native import result is returned unchanged.
                return errorData;
            }

            #endregion

            #region Parameter

            /// <summary>
            /// Gets the current working parameter file document by making a copy of it.
            /// </summary>
            /// <param name="hXmlDoc_">OUT: A handle to the parameter file document</param>
            /// <returns></returns>
            public static ErrorData AerParameterFileGetDefaults(ref IntPtr hXmlDoc_)
            {
                // hXmlDoc_ receives a new handle through the reference. Per the summary it refers
                // to a copy, so the caller should close it with AerParameterFileClose when done.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileGetDefaultsx86(ref hXmlDoc_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileGetDefaultsx64(ref hXmlDoc_);
                }
                else
                {
                    // Unsupported pointer width; hXmlDoc_ keeps the value the caller passed in.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Use hXmlDoc_ only after this result is checked, since a failed call may leave it
                // unset.
                return errorData;
            }

            /// <summary>
            /// Opens a parameter file, allocates the memory, and returns a handle to the document.
            /// </summary>
            /// <param name="fileName_">The full path and filename of the parameter file to open.</param>
            /// <param name="hXmlDoc_">OUT: A returned opaque handle to the parameter file document.</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParameterFileOpen(string fileName_, ref IntPtr hXmlDoc_)
            {
                // The handle written to hXmlDoc_ is owned by the caller from here on. Each
                // successful open must be paired with one AerParameterFileClose.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileOpenx86(fileName_ , ref hXmlDoc_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileOpenx64(fileName_, ref hXmlDoc_);
                }
                else
                {
                    // Unsupported pointer width; no document is opened and hXmlDoc_ is unchanged.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));                    
                }

                // On failure, do not pass hXmlDoc_ on to Close or any other call.
                return errorData;
            }

            /// <summary>
            /// Closes an open parameter file and releases the memory used by the document.
            /// </summary>
            /// <param name="hXmlDoc_">An  document handle returned from <see cref="Wrapper.AerParameterFileOpen"/>.</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParameterFileClose(IntPtr hXmlDoc_)
            {
                // After this call the handle must not be used again. The wrapper does not clear
                // the caller's IntPtr, so the caller should drop or zero it.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileClosex86(hXmlDoc_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileClosex64(hXmlDoc_);
                }
                else
                {
                    // Unsupported pointer width; the document stays open.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size)); 
                }

                // The result reports whether the release succeeded.
                return errorData;
            }

            /// <summary>
            /// Saves an open parameter document to a new parameter file.
            /// <para>Warning: Setting the new file path will make a new copy of the current file and subsequently operate on that new path.</para>
            /// </summary>
            /// <param name="hXmlDoc_">An  document handle returned from <see cref="Wrapper.AerParameterFileOpen"/>.</param>
            /// <param name="fileName_">The full path and filename to save the new file.</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParameterFileSave(IntPtr hXmlDoc_, string fileName_)
            {
                // Per the summary, after a save to a new path the document goes on operating on
                // that new path, so later saves target it.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileSavex86(hXmlDoc_, fileName_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileSavex64(hXmlDoc_, fileName_);
                }
                else
                {
                    // Unsupported pointer width; nothing is written to disk.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The native save outcome is returned unchanged.
                return errorData;
            }

            /// <summary>
            /// Gets the value of a parameter as a null-terminated string.
            /// </summary>
            /// <param name="hXmlDoc_">An open parameter file document or <c>NULL</c> to access the current working document.</param>
            /// <param name="parameterID_">Parameter ID.</param>
            /// <param name="index_">Index into the value array.</param>
            /// <param name="value_">A <see cref="StringBuilder"/> to contain the value.</param>
            /// <param name="valueSize_">Size of the string buffer.</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParameterFileGetValueString(IntPtr hXmlDoc_, int parameterID_, int index_, StringBuilder value_, int valueSize_)
            {
                // hXmlDoc_ may be IntPtr.Zero to address the current working document, per the
                // parameter notes. valueSize_ is forwarded as given.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileGetValueStringx86(hXmlDoc_, parameterID_, index_, value_, valueSize_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileGetValueStringx64(hXmlDoc_, parameterID_, index_, value_, valueSize_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The result must be checked before the value is used.
                return errorData;
            }

            /// <summary>
            /// Gets the value of a parameter as a floating point value.
            /// </summary>
            /// <param name="hXmlDoc_">An open parameter file document or <c>NULL</c> to access the current working document.</param>
            /// <param name="parameterID_">Parameter ID.</param>
            /// <param name="index_">Index into the value array.</param>
            /// <param name="value_">The resulting value.</param>
            /// <returns></returns>
            public static ErrorData AerParameterFileGetValue(IntPtr hXmlDoc_, int parameterID_, int index_, ref double value_)
            {
                // value_ is written through the reference. The NULL-handle rule from the other
                // parameter calls applies to hXmlDoc_.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileGetValuex86(hXmlDoc_, parameterID_, index_, ref value_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileGetValuex64(hXmlDoc_, parameterID_, index_, ref value_);
                }
                else
                {
                    // Unsupported pointer width; value_ keeps the caller's value.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Read value_ only after checking this result.
                return errorData;
            }

             /// <summary>
            /// Sets the value of a parameter from a null-terminated string.
            /// </summary>
            /// <param name="hXmlDoc_">An open parameter file document or <c>NULL</c> to access the current working document.</param>
            /// <param name="parameterID_">Parameter ID.</param>
            /// <param name="index_">Index into the value array.</param>
            /// <param name="value_">A <see cref="StringBuilder"/> to contain the value.</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParameterFileSetValueString(IntPtr hXmlDoc_, int parameterID_, int index_, StringBuilder value_)
            {
                // The StringBuilder carries the input value. Its contents are forwarded as they
                // stand when the call is made.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileSetValueStringx86(hXmlDoc_, parameterID_, index_, value_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileSetValueStringx64(hXmlDoc_, parameterID_, index_, value_);
                }
                else
                {
                    // Unsupported pointer width; the parameter is not changed.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The result is the only confirmation that the value was stored.
                return errorData;
            }

            /// <summary>
            /// Sets the value of a parameter from a floating point value.
            /// <para>Note: <paramref name="value_"/> will be cast to an <c>int</c> based on the parameter type in the file. Refer to <see cref="Wrapper.AerParmGetInfo"/> to get the parameter type.</para>
            /// </summary>
            /// <param name="hXmldDoc_">An open parameter file document or <c>NULL</c> to access the current working document.</param>
            /// <param name="parameterID_">Parameter ID.</param>
            /// <param name="index_">Index into the value array.</param>
            /// <param name="value_">The value.</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParameterFileSetValue(IntPtr hXmldDoc_, int parameterID_, int index_, double value_)
            {
                // Per the summary, value_ may be converted to an int according to the parameter's
                // type. For example, 2.7 sent to an integer parameter is not stored as 2.7; use
                // AerParmGetInfo to learn the type first.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileSetValuex86(hXmldDoc_, parameterID_, index_, value_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileSetValuex64(hXmldDoc_, parameterID_, index_, value_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The native outcome is returned unchanged.
                return errorData;
            }

             /// <summary>
            /// Gets the XML data from a parameter file.
            /// </summary>
            /// <param name="hXmlDoc_">An open parameter file document or <c>NULL</c> to access the current working document.</param>
            /// <param name="section_">The section to get the data from.</param>
            /// <param name="data_">The buffer to hold the data.</param>
            /// <param name="dataSize_">The size of the data buffer.</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParameterFileGetData(IntPtr hXmlDoc_, String section_, StringBuilder data_, int dataSize_)
            {
                // data_ must have a capacity of at least dataSize_. section_ selects what is
                // copied, and the size is forwarded as given.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileGetDatax86(hXmlDoc_, section_, data_, dataSize_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileGetDatax64(hXmlDoc_, section_, data_, dataSize_);
                }
                else
                {
                    // Unsupported pointer width; data_ is not written.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Check the result before using the contents of data_.
                return errorData;
            }

            /// <summary>
            /// Sets the XML data of a parameter file.
            /// </summary>
            /// <param name="hXmlDoc_">An open parameter file document or <c>NULL</c> to access the current working document.</param>
            /// <param name="data_">The data to set.</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParameterFileSetData(IntPtr hXmlDoc_, String data_)
            {
                // The whole data string is handed to the native side in one call. A NULL handle
                // targets the current working document.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileSetDatax86(hXmlDoc_, data_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileSetDatax64(hXmlDoc_, data_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The result is the only report of whether the data was accepted.
                return errorData;
            }

            /// <summary>
            /// Gets the axis mask for the open parameter file.
            /// </summary>
            /// <param name="hXmlDoc_">An open parameter file document or <c>NULL</c> to access the current working document.</param>
            /// <param name="axisMask_">OUT: The axis mask value</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParameterFileGetAxisMask(IntPtr hXmlDoc_, ref int axisMask_)
            {
                // axisMask_ is written through the reference as an int bit mask.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileGetAxisMaskx86(hXmlDoc_, ref axisMask_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileGetAxisMaskx64(hXmlDoc_, ref axisMask_);
                }
                else
                {
                    // Unsupported pointer width; axisMask_ is untouched.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Read axisMask_ only after checking this result.
                return errorData;
            }
            
            /// <summary>
            /// Sets the axis mask from the open parameter file.
            /// </summary>
            /// <param name="hXmlDoc_">An open parameter file document or <c>NULL</c> to access the current working document.</param>
            /// <param name="axisMask_">The desired axis mask.</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParameterFileSetAxisMask(IntPtr hXmlDoc_, int axisMask_)
            {
                // The mask is forwarded as given, without masking or range checks in the wrapper.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParameterFileSetAxisMaskx86(hXmlDoc_, axisMask_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParameterFileSetAxisMaskx64(hXmlDoc_, axisMask_);
                }
                else
                {
                    // Unsupported pointer width.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The native outcome is returned unchanged.
                return errorData;
            }
            
            /// <summary>
            /// Checks the accessiblity to the parameter file and insures it is valid XML
            /// </summary>
            /// <param name="pszParameterFilePath_">The parameter file path</param>
            /// <returns><see cref="ErrorData"/></returns>
            public static ErrorData AerParmCheckParameterFileAccess(String pszParameterFilePath_)
            {
                // This takes a path rather than a document handle, so it can run before any file
                // has been opened.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParmCheckParameterFileAccessx86(pszParameterFilePath_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParmCheckParameterFileAccessx64(pszParameterFilePath_);
                }
                else
                {
                    // Unsupported pointer width; the file is not checked.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // The returned ErrorData is the only result of the access check.
                return errorData;
            }

             /// <summary>
            /// This function gets information about a parameter.
            /// </summary>
            /// <param name="dwParmType_">The type of parameter to query.</param>
            /// <param name="dwParm_">The parameter for which to get info.</param>
            /// <param name="pInfo_">Output parameter containing the info about the parameter.</param>
            /// <returns>
            /// <para><see cref="ErrorData"/>.</para>
            /// If the handle is <c>NULL</c>, the error code is <see cref="FAULT_LIBRARY_NOT_INITIALIZED"/>
            /// </returns>
            public static ErrorData AerParmGetInfo(int dwParmType_, int dwParm_, ref tagAER_PARM_INFO pInfo_)
            {
                // pInfo_ is filled in place and must match the native tagAER_PARM_INFO layout. Its
                // type information governs how AerParameterFileSetValue stores a double.
                ErrorData errorData = new ErrorData();

                // Determine if we are on a 32 or 64 bit OS
                if (IntPtr.Size == 4)
                {
                    // Call 32 bit version of dll function
                    errorData = AerParmGetInfox86(dwParmType_, dwParm_, ref pInfo_);
                }
                else if (IntPtr.Size == 8)
                {
                    // Call 64 bit version of dll function
                    errorData = AerParmGetInfox64(dwParmType_, dwParm_, ref pInfo_);
                }
                else
                {
                    // Unsupported pointer width; pInfo_ is untouched.
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }

                // Check this result before trusting any field of pInfo_.
                return errorData;
            }

            #endregion
        }
    }
}
