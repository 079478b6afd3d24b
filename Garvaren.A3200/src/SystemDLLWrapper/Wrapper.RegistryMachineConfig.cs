/*
 * Routes each registry, machine-configuration, tool-table, program-list and curve-conversion call
 * to one of two bitness-specific counterparts in the same class, chosen by the pointer size of the
 * running process. Every public method follows one pattern: test IntPtr.Size against 4, then
 * against 8, call the matching x86 or x64 method with the same arguments in the same order, and
 * hand back its ErrorData unchanged, or return nothing for the three void methods. Any other
 * pointer size ends in a BadImageFormatException and no counterpart is called. The wrapper keeps
 * no state, so handles, buffers and ref values pass straight through, and it enforces no call
 * order, such as opening a machine configuration before using it or closing it afterwards.
 */
namespace Garvaren.A3200.SystemDLLWrapper {
    using System;
    using System.Text;
    using System.Runtime.InteropServices;
    
    
    internal static partial class Wrapper {
        
        /// <summary>
        /// Forwards the caller's StringBuilder and its size argument, so whatever the counterpart
        /// writes appears in pszFile_ after return. The size is passed on unchanged and is not
        /// compared with the builder's capacity.
        /// </summary>
        static public ErrorData aerRegGetInstallDirPath(StringBuilder pszFile_, Int32 dwStringSize_) {
            
            ErrorData localReturn = new ErrorData();
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, and it cannot change
            // while the process runs, so every call from one process takes the same branch. For
            // example, a 64-bit host sees 8, fails this test, passes the next one and calls the
            // x64 method.
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegGetInstallDirPathx86(pszFile_, dwStringSize_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegGetInstallDirPathx64(pszFile_, dwStringSize_);
                }
                else
                {
                    // Reached only when the pointer size is neither 4 nor 8. A size of 16, for
                    // example, is formatted into UnknownPlatformErrorFormat, and because no
                    // counterpart is called, pszFile_ is left as the caller passed it.
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            // Returns whatever the chosen counterpart returned without inspecting it. A failure
            // reported in the ErrorData raises no exception here, so callers must check the
            // ErrorData themselves.
            return localReturn;
        }
        
        /// <summary>
        /// Strings are immutable, so nothing flows back through the three text arguments. The
        /// returned ErrorData from regSetStringx86 or regSetStringx64 is the only result the caller
        /// sees.
        /// </summary>
        static public ErrorData regSetString(string pszRegKeyPath_, string pszKey_, string pszValue_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = regSetStringx86(pszRegKeyPath_, pszKey_, pszValue_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = regSetStringx64(pszRegKeyPath_, pszKey_, pszValue_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// The value comes back through pszValue_, which the counterpart fills in place.
        /// dwValueBytes_ is forwarded as given; this wrapper does not derive it from the builder.
        /// </summary>
        static public ErrorData regGetString(string pszRegKeyPath_, string pszKey_, StringBuilder pszValue_, Int32 dwValueBytes_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = regGetStringx86(pszRegKeyPath_, pszKey_, pszValue_, dwValueBytes_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = regGetStringx64(pszRegKeyPath_, pszKey_, pszValue_, dwValueBytes_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// A Win32 DWORD is unsigned, but dword_ is an Int32, so a value such as 0x80000000 has to
        /// arrive here already cast, as -2147483648. It is forwarded as that Int32 value.
        /// </summary>
        static public ErrorData regSetDWORD(string pszRegKeyPath_, string pszKey_, Int32 dword_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = regSetDWORDx86(pszRegKeyPath_, pszKey_, dword_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = regSetDWORDx64(pszRegKeyPath_, pszKey_, dword_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// pDword_ is a ref, so the counterpart reads and writes the caller's own variable. The
        /// wrapper does not reset it when the call fails, so check the ErrorData before using it.
        /// </summary>
        static public ErrorData regGetDWORD(string pszRegKeyPath_, string pszKey_, ref Int32 pDword_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = regGetDWORDx86(pszRegKeyPath_, pszKey_, ref pDword_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = regGetDWORDx64(pszRegKeyPath_, pszKey_, ref pDword_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Same buffer pattern as aerRegGetInstallDirPath: szControllerId_ is filled in place and
        /// dwControllerIdBytes_ is passed on unchanged, with no length check in this layer.
        /// </summary>
        static public ErrorData aerRegGetControllerInfo(StringBuilder szControllerId_, Int32 dwControllerIdBytes_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegGetControllerInfox86(szControllerId_, dwControllerIdBytes_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegGetControllerInfox64(szControllerId_, dwControllerIdBytes_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// The watchdog struct is passed by ref, so fields the counterpart writes land in the
        /// caller's variable. Fields it does not write keep the values the caller set before the
        /// call.
        /// </summary>
        static public ErrorData aerRegGetWatchdogInfo(ref tagAERINT_REG_WATCHDOG_INFO pInfo_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegGetWatchdogInfox86(ref pInfo_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegGetWatchdogInfox64(ref pInfo_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Returns the key text through szProductKey_, and len_ goes to the counterpart unchanged.
        /// The only exception this method raises itself is the one from the pointer-size check.
        /// </summary>
        static public ErrorData aerRegGetProductKey(StringBuilder szProductKey_, Int32 len_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegGetProductKeyx86(szProductKey_, len_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegGetProductKeyx64(szProductKey_, len_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Fills the caller's options struct through ref. Without ref, the struct would be copied
        /// and the caller's variable would stay untouched.
        /// </summary>
        static public ErrorData aerRegGetActiveOptions(ref tagAERINT_REG_ACTIVEOPTIONS pOptions_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegGetActiveOptionsx86(ref pOptions_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegGetActiveOptionsx64(ref pOptions_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// pszAccess_ receives the text in place. dwAccessBytes_ is forwarded unchanged, so a zero
        /// or negative value reaches the counterpart exactly as given.
        /// </summary>
        static public ErrorData aerRegGetDiagnosticAccess(StringBuilder pszAccess_, Int32 dwAccessBytes_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegGetDiagnosticAccessx86(pszAccess_, dwAccessBytes_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegGetDiagnosticAccessx64(pszAccess_, dwAccessBytes_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Read side of the device-info pair: the struct arrives by ref and comes back filled. A
        /// caller can therefore read it, edit it and pass the same variable to aerRegSetDeviceInfo.
        /// </summary>
        static public ErrorData aerRegGetDeviceInfo(ref tagAERINT_REG_DEVICE_INFO pInfo_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegGetDeviceInfox86(ref pInfo_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegGetDeviceInfox64(ref pInfo_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Write side of the pair: Device_ is a by-value struct, so the counterpart gets a copy and
        /// nothing it changes reaches the caller's variable. Only the ErrorData reports the
        /// outcome.
        /// </summary>
        static public ErrorData aerRegSetDeviceInfo(tagAERINT_REG_DEVICE_INFO Device_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegSetDeviceInfox86(Device_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegSetDeviceInfox64(Device_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Both timeout outputs are ref parameters filled by a single counterpart call, so the
        /// caller receives them as one pair rather than from two separate calls.
        /// </summary>
        static public ErrorData aerRegGetCommServiceTimeoutDefault(ref Int32 pdwCommServiceTimeoutMsec_, ref Int32 pdwCommServiceTimeoutNumTimes_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegGetCommServiceTimeoutDefaultx86(ref pdwCommServiceTimeoutMsec_, ref pdwCommServiceTimeoutNumTimes_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegGetCommServiceTimeoutDefaultx64(ref pdwCommServiceTimeoutMsec_, ref pdwCommServiceTimeoutNumTimes_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// paoDevices_ is an array, a reference type, so the counterpart sees the caller's array
        /// object and any elements it fills are visible after return. maxNum_ and bFiber_ go in by
        /// value and actualNum_ comes back through ref. The wrapper does not compare maxNum_ with
        /// paoDevices_.Length, so an array of 4 with maxNum_ 8 is forwarded as is.
        /// </summary>
        static public ErrorData aerRegEnumeratePCICardsConditional([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] _hardwareDevice[] paoDevices_, Int32 maxNum_, ref Int32 actualNum_, bool bFiber_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegEnumeratePCICardsConditionalx86(paoDevices_, maxNum_, ref actualNum_, bFiber_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegEnumeratePCICardsConditionalx64(paoDevices_, maxNum_, ref actualNum_, bFiber_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Same array pattern as aerRegEnumeratePCICardsConditional, without the boolean filter
        /// argument. The caller's array is shared with the counterpart and actualNum_ returns by
        /// ref.
        /// </summary>
        static public ErrorData aerRegEnumerateAllFirewireCards([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] _hardwareDevice[] paoDevices_, Int32 maxNum_, ref Int32 actualNum_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegEnumerateAllFirewireCardsx86(paoDevices_, maxNum_, ref actualNum_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegEnumerateAllFirewireCardsx64(paoDevices_, maxNum_, ref actualNum_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Third enumeration method with the same shape. It differs from
        /// aerRegEnumerateAllFirewireCards only in which counterpart pair it calls, so any change
        /// to the dispatch belongs in all three.
        /// </summary>
        static public ErrorData aerRegEnumerateAllHyperWireCards([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] _hardwareDevice[] paoDevices_, Int32 maxNum_, ref Int32 actualNum_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegEnumerateAllHyperWireCardsx86(paoDevices_, maxNum_, ref actualNum_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegEnumerateAllHyperWireCardsx64(paoDevices_, maxNum_, ref actualNum_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Two values travel in different ways: pszAutoloadKey_ is a builder used in place and
        /// pbAutoloadActive_ is a ref bool. Unlike most StringBuilder methods in this file, no
        /// length is passed with the builder.
        /// </summary>
        static public ErrorData aerRegIsINtimeAutoloadActive(StringBuilder pszAutoloadKey_, ref bool pbAutoloadActive_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegIsINtimeAutoloadActivex86(pszAutoloadKey_, ref pbAutoloadActive_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegIsINtimeAutoloadActivex64(pszAutoloadKey_, ref pbAutoloadActive_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Single ref bool result. This wrapper does not clear the caller's prior value, so after a
        /// failed call it should not be read without checking the ErrorData.
        /// </summary>
        static public ErrorData aerRegIsINtimeISTACKConfigured(ref bool pbStackConfigured_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = aerRegIsINtimeISTACKConfiguredx86(ref pbStackConfigured_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = aerRegIsINtimeISTACKConfiguredx64(ref pbStackConfigured_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// The input text is passed as a StringBuilder rather than a string, and the encoded result
        /// comes back as an Int32 through pdwEncodedOutput_. No buffer length accompanies the
        /// builder.
        /// </summary>
        static public ErrorData AerEncodePassword(StringBuilder iv_pInputString_, ref Int32 pdwEncodedOutput_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = AerEncodePasswordx86(iv_pInputString_, ref pdwEncodedOutput_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = AerEncodePasswordx64(iv_pInputString_, ref pdwEncodedOutput_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Largest signature here: three structs by ref, four IntPtr values, a double, an Int32, a
        /// ref Int32 count, a ref statistics struct and a bool are forwarded in the same order. The
        /// three function pointers and pvData_ are plain IntPtr values, so this wrapper neither
        /// creates nor holds anything they point to.
        /// </summary>
        static public ErrorData GenerateArcSplineFromBezier(ref CURVE pBezier_, ref BEZIER_SETUP pSetup_, ref ARC_SPLINE_BUFFER pWorkingBuffer_, IntPtr pfnOutputAnArc_, IntPtr pfnOutputALine_, IntPtr pfnOutputAJump_, IntPtr pvData_, double dToleranceToUse_, Int32 ulMaxRecurseLevels_, ref Int32 pulNumberOfSegments_, ref BEZIER_STATISTICS pStatistics_, bool bFinalArcSpline_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = GenerateArcSplineFromBezierx86(ref pBezier_, ref pSetup_, ref pWorkingBuffer_, pfnOutputAnArc_, pfnOutputALine_, pfnOutputAJump_, pvData_, dToleranceToUse_, ulMaxRecurseLevels_, ref pulNumberOfSegments_, ref pStatistics_, bFinalArcSpline_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = GenerateArcSplineFromBezierx64(ref pBezier_, ref pSetup_, ref pWorkingBuffer_, pfnOutputAnArc_, pfnOutputALine_, pfnOutputAJump_, pvData_, dToleranceToUse_, ulMaxRecurseLevels_, ref pulNumberOfSegments_, ref pStatistics_, bFinalArcSpline_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// One of the three void methods: no ErrorData comes back, so the four cubic control points
        /// written through the ref parameters are the only output. The three quadratic points go in
        /// by value.
        /// </summary>
        static public void ConvertQuadraticBezierToCubicBezier(POINT2D QP0_, POINT2D QP1_, POINT2D QP2_, ref POINT2D pCP0_, ref POINT2D pCP1_, ref POINT2D pCP2_, ref POINT2D pCP3_) {
            
            if ((IntPtr.Size == 4))
            {
                ConvertQuadraticBezierToCubicBezierx86(QP0_, QP1_, QP2_, ref pCP0_, ref pCP1_, ref pCP2_, ref pCP3_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    ConvertQuadraticBezierToCubicBezierx64(QP0_, QP1_, QP2_, ref pCP0_, ref pCP1_, ref pCP2_, ref pCP3_);
                }
                else
                {
                    // Because no counterpart runs on an unsupported pointer size, all four ref
                    // control points stay as the caller passed them when this exception is thrown.
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
        }
        
        /// <summary>
        /// Takes the configuration handle as a raw IntPtr and forwards it unchecked, so a zero
        /// handle or one already closed reaches the counterpart as is. The count comes back through
        /// pdwNumDevices_.
        /// </summary>
        static public ErrorData UtilMachineConfFieldbusGetNumDevices(IntPtr hMachineConfig_, ref Int32 pdwNumDevices_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfFieldbusGetNumDevicesx86(hMachineConfig_, ref pdwNumDevices_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfFieldbusGetNumDevicesx64(hMachineConfig_, ref pdwNumDevices_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// dwDeviceIndex_ has no range check here. With a count of 3 from
        /// UtilMachineConfFieldbusGetNumDevices, an index of 3 or -1 is still forwarded unchanged;
        /// the entry returns through ref.
        /// </summary>
        static public ErrorData UtilMachineConfFieldbusGetDevice(IntPtr hMachineConfig_, Int32 dwDeviceIndex_, ref _HILSCHER_DEVICE_ENTRY pDeviceEntry_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfFieldbusGetDevicex86(hMachineConfig_, dwDeviceIndex_, ref pDeviceEntry_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfFieldbusGetDevicex64(hMachineConfig_, dwDeviceIndex_, ref pDeviceEntry_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Unlike the tool-table and program setters, the device entry goes in by ref, so the
        /// counterpart can write into the caller's struct during a set. Callers should not assume
        /// the entry is unchanged afterwards.
        /// </summary>
        static public ErrorData UtilMachineConfFieldbusSetDevice(IntPtr hMachineConfig_, Int32 dwDeviceIndex_, ref _HILSCHER_DEVICE_ENTRY pDeviceEntry_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfFieldbusSetDevicex86(hMachineConfig_, dwDeviceIndex_, ref pDeviceEntry_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfFieldbusSetDevicex64(hMachineConfig_, dwDeviceIndex_, ref pDeviceEntry_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Index and handle pass straight through. The wrapper keeps no copy of the device list, so
        /// a count the caller cached from UtilMachineConfFieldbusGetNumDevices is not refreshed by
        /// this call.
        /// </summary>
        static public ErrorData UtilMachineConfFieldbusRemoveDevice(IntPtr hMachineConfig_, Int32 dwDeviceIndex_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfFieldbusRemoveDevicex86(hMachineConfig_, dwDeviceIndex_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfFieldbusRemoveDevicex64(hMachineConfig_, dwDeviceIndex_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Add takes the entry by ref, like the device setter, so changes the counterpart makes to
        /// it are visible to the caller. Unlike get, set and remove, no index is supplied.
        /// </summary>
        static public ErrorData UtilMachineConfFieldbusAddDevice(IntPtr hMachineConfig_, ref _HILSCHER_DEVICE_ENTRY pDeviceEntry_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfFieldbusAddDevicex86(hMachineConfig_, ref pDeviceEntry_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfFieldbusAddDevicex64(hMachineConfig_, ref pDeviceEntry_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Two handles: the target hMachineConfig_ comes first and hMachineConfigToImport_ second.
        /// Because both are IntPtr, swapping them still compiles, so argument order is the only
        /// guard.
        /// </summary>
        static public ErrorData UtilMachineConfFieldbusImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfFieldbusImportx86(hMachineConfig_, hMachineConfigToImport_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfFieldbusImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// The map file path is returned through szMapFilePath_, with bufferSize_ forwarded as
        /// given. It pairs with UtilMachineConfFieldbusSetMapFile, which takes a plain string
        /// because nothing flows back on set.
        /// </summary>
        static public ErrorData UtilMachineConfFieldbusGetMapFile(IntPtr hMachineConfig_, StringBuilder szMapFilePath_, Int32 bufferSize_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfFieldbusGetMapFilex86(hMachineConfig_, szMapFilePath_, bufferSize_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfFieldbusGetMapFilex64(hMachineConfig_, szMapFilePath_, bufferSize_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// The path is an immutable string, so the counterpart cannot return text through it; only
        /// the ErrorData comes back.
        /// </summary>
        static public ErrorData UtilMachineConfFieldbusSetMapFile(IntPtr hMachineConfig_, string szMapFilePath_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfFieldbusSetMapFilex86(hMachineConfig_, szMapFilePath_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfFieldbusSetMapFilex64(hMachineConfig_, szMapFilePath_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// The number of tool entries comes through the ref Int32. As with the device count, this
        /// wrapper does not cache it, so each call asks the counterpart afresh.
        /// </summary>
        static public ErrorData UtilMachineConfToolTableGetNumTools(IntPtr hMachineConfig_, ref Int32 pdwNumTools_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfToolTableGetNumToolsx86(hMachineConfig_, ref pdwNumTools_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfToolTableGetNumToolsx64(hMachineConfig_, ref pdwNumTools_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Reads one entry by index into the caller's struct through ref. The index is not
        /// validated here, so with a count of 5 an index of 5 is forwarded like any other.
        /// </summary>
        static public ErrorData UtilMachineConfToolTableGetTool(IntPtr hMachineConfig_, Int32 dwToolIndex_, ref tagAERINT_TOOL_TABLE_ENTRY pToolEntry_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfToolTableGetToolx86(hMachineConfig_, dwToolIndex_, ref pToolEntry_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfToolTableGetToolx64(hMachineConfig_, dwToolIndex_, ref pToolEntry_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// toolEntry_ is passed by value, so the counterpart receives a copy and cannot alter the
        /// caller's struct. This differs from UtilMachineConfFieldbusSetDevice, which takes its
        /// entry by ref.
        /// </summary>
        static public ErrorData UtilMachineConfToolTableSetTool(IntPtr hMachineConfig_, Int32 dwToolIndex_, tagAERINT_TOOL_TABLE_ENTRY toolEntry_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfToolTableSetToolx86(hMachineConfig_, dwToolIndex_, toolEntry_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfToolTableSetToolx64(hMachineConfig_, dwToolIndex_, toolEntry_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Handle and index go through unchanged. As with the device and program removers, a count
        /// the caller cached earlier is not updated here.
        /// </summary>
        static public ErrorData UtilMachineConfToolTableRemoveTool(IntPtr hMachineConfig_, Int32 dwToolIndex_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfToolTableRemoveToolx86(hMachineConfig_, dwToolIndex_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfToolTableRemoveToolx64(hMachineConfig_, dwToolIndex_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// The new entry is passed by value and carries no index, so its placement is up to the
        /// counterpart. Nothing but the ErrorData returns.
        /// </summary>
        static public ErrorData UtilMachineConfToolTableAddTool(IntPtr hMachineConfig_, tagAERINT_TOOL_TABLE_ENTRY toolEntry_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfToolTableAddToolx86(hMachineConfig_, toolEntry_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfToolTableAddToolx64(hMachineConfig_, toolEntry_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Same two-handle shape as UtilMachineConfFieldbusImport, applied to the tool table. The
        /// destination handle comes first and both are plain IntPtr, so a swap is not caught at
        /// compile time.
        /// </summary>
        static public ErrorData UtilMachineConfToolTableImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfToolTableImportx86(hMachineConfig_, hMachineConfigToImport_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfToolTableImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Void, with no ErrorData. If the counterpart cannot produce a path, this wrapper has no
        /// return value to signal it, and the caller can only inspect what ends up in pszPath_.
        /// </summary>
        static public void UtilMachineConfGetPath(StringBuilder pszPath_, Int32 dwPathBytes_) {
            
            if ((IntPtr.Size == 4))
            {
                UtilMachineConfGetPathx86(pszPath_, dwPathBytes_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    UtilMachineConfGetPathx64(pszPath_, dwPathBytes_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
        }
        
        /// <summary>
        /// The counterpart writes the new handle into phMachineConfig_ through ref, and that IntPtr
        /// can then be passed as hMachineConfig_ to the other UtilMachineConf methods. The file
        /// path goes in as a plain string.
        /// </summary>
        static public ErrorData UtilMachineConfOpen(ref IntPtr phMachineConfig_, string pszFile_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfOpenx86(ref phMachineConfig_, pszFile_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfOpenx64(ref phMachineConfig_, pszFile_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Void and stateless: the handle is passed by value, so closing does not zero the caller's
        /// IntPtr. The caller's variable still holds the old value afterwards, and passing it on
        /// again reaches the counterpart unchanged.
        /// </summary>
        static public void UtilMachineConfClose(IntPtr hMachineConfig_) {
            
            if ((IntPtr.Size == 4))
            {
                UtilMachineConfClosex86(hMachineConfig_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    UtilMachineConfClosex64(hMachineConfig_);
                }
                else
                {
                    // When this exception is thrown, the handle is not passed to any close
                    // counterpart, so the caller's handle has not been closed.
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
        }
        
        /// <summary>
        /// Takes only the handle that the set, add, remove and import methods also use. It reports
        /// its outcome solely through the ErrorData.
        /// </summary>
        static public ErrorData UtilMachineConfSave(IntPtr hMachineConfig_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfSavex86(hMachineConfig_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfSavex64(hMachineConfig_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Like the section-specific importers, but with an extra settings_ Int32 that is forwarded
        /// unchanged and not interpreted here. The destination handle comes first and the source
        /// second.
        /// </summary>
        static public ErrorData UtilMachineConfImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_, Int32 settings_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfImportx86(hMachineConfig_, hMachineConfigToImport_, settings_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfImportx64(hMachineConfig_, hMachineConfigToImport_, settings_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// The program count comes through the ref Int32 and is fetched from the counterpart on
        /// every call. Pair it with UtilMachineConfProgAutoGetProgram when walking the entries.
        /// </summary>
        static public ErrorData UtilMachineConfProgAutoGetNumPrograms(IntPtr hMachineConfig_, ref Int32 pdwNumPrograms_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfProgAutoGetNumProgramsx86(hMachineConfig_, ref pdwNumPrograms_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfProgAutoGetNumProgramsx64(hMachineConfig_, ref pdwNumPrograms_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// The index is forwarded without a bound check and the entry struct returns through ref,
        /// so with 2 programs an index of 2 still reaches the counterpart.
        /// </summary>
        static public ErrorData UtilMachineConfProgAutoGetProgram(IntPtr hMachineConfig_, Int32 dwProgramIndex_, ref tagAERINT_PROGRAM_AUTOMATION_ENTRY pProgramEntry_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfProgAutoGetProgramx86(hMachineConfig_, dwProgramIndex_, ref pProgramEntry_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfProgAutoGetProgramx64(hMachineConfig_, dwProgramIndex_, ref pProgramEntry_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Uses the same by-value entry as the tool-table setter, so the call cannot change the
        /// caller's struct. The index is forwarded unchecked.
        /// </summary>
        static public ErrorData UtilMachineConfProgAutoSetProgram(IntPtr hMachineConfig_, Int32 dwProgramIndex_, tagAERINT_PROGRAM_AUTOMATION_ENTRY programEntry_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfProgAutoSetProgramx86(hMachineConfig_, dwProgramIndex_, programEntry_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfProgAutoSetProgramx64(hMachineConfig_, dwProgramIndex_, programEntry_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Removes by index. This wrapper stores no program list, so a count cached from
        /// UtilMachineConfProgAutoGetNumPrograms is not refreshed.
        /// </summary>
        static public ErrorData UtilMachineConfProgAutoRemoveProgram(IntPtr hMachineConfig_, Int32 dwProgramIndex_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfProgAutoRemoveProgramx86(hMachineConfig_, dwProgramIndex_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfProgAutoRemoveProgramx64(hMachineConfig_, dwProgramIndex_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// By-value entry with no index, matching UtilMachineConfToolTableAddTool rather than the
        /// device adder, which uses ref.
        /// </summary>
        static public ErrorData UtilMachineConfProgAutoAddProgram(IntPtr hMachineConfig_, tagAERINT_PROGRAM_AUTOMATION_ENTRY programEntry_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfProgAutoAddProgramx86(hMachineConfig_, programEntry_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfProgAutoAddProgramx64(hMachineConfig_, programEntry_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// Third section importer, with the same destination-then-source handle order as the
        /// fieldbus and tool-table importers.
        /// </summary>
        static public ErrorData UtilMachineConfProgAutoImport(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfProgAutoImportx86(hMachineConfig_, hMachineConfigToImport_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfProgAutoImportx64(hMachineConfig_, hMachineConfigToImport_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
        
        /// <summary>
        /// The parameter file path is written into pszParameterFilePath_ and dwFilePathCount_ is
        /// forwarded unchanged. Its name says count where other buffers say bytes or size; the
        /// wrapper passes each as given without converting between them.
        /// </summary>
        static public ErrorData UtilMachineConfParamFileGet(IntPtr hMachineConfig_, StringBuilder pszParameterFilePath_, Int32 dwFilePathCount_) {
            
            ErrorData localReturn = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                localReturn = UtilMachineConfParamFileGetx86(hMachineConfig_, pszParameterFilePath_, dwFilePathCount_);
            }
            else
            {
                if ((IntPtr.Size == 8))
                {
                    localReturn = UtilMachineConfParamFileGetx64(hMachineConfig_, pszParameterFilePath_, dwFilePathCount_);
                }
                else
                {
                    throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            }
            return localReturn;
        }
    }
}
