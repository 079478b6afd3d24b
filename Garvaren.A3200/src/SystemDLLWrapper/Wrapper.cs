/*
 * Routes calls to one of two name-suffixed counterparts. The x86 form is chosen when the process
 * uses 4-byte pointers, and the x64 form when it uses 8-byte pointers. Every public method here
 * has the same shape: it sets up a default result, switches on IntPtr.Size, forwards every
 * argument unchanged with ref arguments staying ref, and returns what the chosen counterpart
 * produced. Pointer size is fixed for the life of a process, so one process always takes the same
 * branch in every method. Any other size ends in a BadImageFormatException, and no state is kept
 * between calls. AerSysConnect and AerSysConnectSimple hand an IntPtr back through a ref
 * parameter, and most other methods take an IntPtr handle as their first argument.
 */
using System;

namespace Garvaren.A3200.SystemDLLWrapper
{
    internal static partial class Wrapper
    {
        /// <summary>
        /// Forwards the handle and the bStopFieldbus_ flag, exactly as given, to the counterpart
        /// that matches the pointer size. The flag is not inspected here, and the ErrorData the
        /// counterpart returns is handed straight back to the caller.
        /// </summary>
        public static ErrorData AerSysStop(IntPtr hAerCtrl_, Boolean bStopFieldbus_)
        {
            ErrorData result = new ErrorData();

            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so only these two cases
            // can produce a result. A process reporting any other size, such as 16, falls through
            // to the default branch and gets no call at all.
            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysStopx86(hAerCtrl_, bStopFieldbus_);
                    break;
                case 8:
                    result = AerSysStopx64(hAerCtrl_, bStopFieldbus_);
                    break;
                default:
                    // Throwing, rather than returning the default ErrorData, means an unsupported
                    // pointer size can never pass for an answer from a counterpart. The size is
                    // formatted into UnknownPlatformErrorFormat, so a size of 16 appears in the
                    // message as 16.
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            // This line is reached only after one of the two counterparts has run. Because of
            // that, result always holds that counterpart's ErrorData and never the value created
            // at the top of the method.
            return result;
        }

        /// <summary>
        /// Takes only the handle and forwards it to the counterpart for the current pointer size.
        /// There are no ref parameters, so the returned ErrorData is the only output of this
        /// method.
        /// </summary>
        public static ErrorData AerSysAbortAndDisableAllAxes(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysAbortAndDisableAllAxesx86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysAbortAndDisableAllAxesx64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Uses the same handle-only dispatch as the method above. On a 64-bit process,
        /// AerSysResetx64 runs and its ErrorData is returned as is.
        /// </summary>
        public static ErrorData AerSysReset(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysResetx86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysResetx64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Forwards just the handle to the SetFullResetComplete counterpart for this pointer size
        /// and returns its ErrorData without change.
        /// </summary>
        public static ErrorData AerSysSetFullResetComplete(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysSetFullResetCompletex86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysSetFullResetCompletex64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Takes no arguments at all, so unlike most methods here it needs no handle; the only
        /// thing that decides which counterpart runs is the pointer size.
        /// </summary>
        public static ErrorData AerSysFullResetUnLockedWait()
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysFullResetUnLockedWaitx86();
                    break;
                case 8:
                    result = AerSysFullResetUnLockedWaitx64();
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// dwDemoCode_ is passed through with no range or value check, so any Int32 the caller
        /// supplies, including zero or a negative number, reaches the counterpart as is.
        /// </summary>
        public static ErrorData AerSysSetDemoMode(IntPtr hAerCtrl_, Int32 dwDemoCode_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysSetDemoModex86(hAerCtrl_, dwDemoCode_);
                    break;
                case 8:
                    result = AerSysSetDemoModex64(hAerCtrl_, dwDemoCode_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// pdwActiveFeatureMask_ is forwarded by ref, so a value the counterpart writes lands
        /// directly in the caller's variable. If the counterpart writes nothing, the caller keeps
        /// whatever value it passed in.
        /// </summary>
        public static ErrorData AerSysGetActiveFeatures(IntPtr hAerCtrl_, ref Int32 pdwActiveFeatureMask_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysGetActiveFeaturesx86(hAerCtrl_, ref pdwActiveFeatureMask_);
                    break;
                case 8:
                    result = AerSysGetActiveFeaturesx64(hAerCtrl_, ref pdwActiveFeatureMask_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
         }

        /// <summary>
        /// Forwards the handle and the iTask_ index unchanged; the index is not bounds-checked
        /// here.
        /// </summary>
        public static ErrorData AerSysTaskErrorClear(IntPtr hAerCtrl_, Int32 iTask_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysTaskErrorClearx86(hAerCtrl_,iTask_);
                    break;
                case 8:
                    result = AerSysTaskErrorClearx64(hAerCtrl_,iTask_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }
        
        /// <summary>
        /// Forwards only the handle to the DisableAll counterpart and returns its ErrorData.
        /// </summary>
        public static ErrorData AerSysDisableAll(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysDisableAllx86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysDisableAllx64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Both phAerCtrl_ and pdwConfigMode_ go by ref, which is how an IntPtr handle and a mode
        /// value can come back to the caller. Whatever they held before the call is what the
        /// counterpart sees on entry.
        /// </summary>
        public static ErrorData AerSysConnect(ref IntPtr phAerCtrl_, ref Int32 pdwConfigMode_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysConnectx86(ref phAerCtrl_, ref pdwConfigMode_);
                    break;
                case 8:
                    result = AerSysConnectx64(ref phAerCtrl_, ref pdwConfigMode_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Has the same signature and ref behaviour as AerSysConnect but always routes to the
        /// Simple-suffixed counterparts. Choosing between the two methods therefore chooses which
        /// pair of counterparts runs.
        /// </summary>
        public static ErrorData AerSysConnectSimple(ref IntPtr phAerCtrl_, ref Int32 pdwConfigMode_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysConnectSimplex86(ref phAerCtrl_, ref pdwConfigMode_);
                    break;
                case 8:
                    result = AerSysConnectSimplex64(ref phAerCtrl_, ref pdwConfigMode_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Forwards the handle to the Disconnect counterpart. The caller's IntPtr is passed by
        /// value, so this method does not change or clear it.
        /// </summary>
        public static ErrorData AerSysDisconnect(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysDisconnectx86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysDisconnectx64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Routes to the Simple-suffixed disconnect counterparts, separately from AerSysDisconnect.
        /// As with that method, the handle is passed by value and left as it was in the caller.
        /// </summary>
        public static ErrorData AerSysDisconnectSimple(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysDisconnectSimplex86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysDisconnectSimplex64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Two separate ref outputs, pdwDeviceID_ and pdwCard_, are forwarded together, so one call
        /// can fill both of the caller's variables.
        /// </summary>
        public static ErrorData AerSysGetDeviceID(IntPtr hAerCtrl_, ref Int32 pdwDeviceID_, ref Int32 pdwCard_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysGetDeviceIDx86(hAerCtrl_, ref pdwDeviceID_, ref pdwCard_);
                    break;
                case 8:
                    result = AerSysGetDeviceIDx64(hAerCtrl_, ref pdwDeviceID_, ref pdwCard_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Needs no handle. The answer comes back as an Int32 through pdwInitialized_ rather than
        /// as a Boolean, and that value is forwarded by ref without any interpretation here.
        /// </summary>
        public static ErrorData AerSysIsSystemInitialized(ref Int32 pdwInitialized_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysIsSystemInitializedx86(ref pdwInitialized_);
                    break;
                case 8:
                    result = AerSysIsSystemInitializedx64(ref pdwInitialized_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Forwards the axis, type and address unchanged and receives an Int32 by ref. The Float
        /// and Double variants below differ only in the type of this ref output.
        /// </summary>
        public static ErrorData AerSysSendReadDSPMem(IntPtr hAerCtrl_, Int32 iAxis_, Int32 dwType_, Int32 dwAddress_, ref Int32 pdwValue_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysSendReadDSPMemx86(hAerCtrl_, iAxis_, dwType_, dwAddress_, ref pdwValue_);
                    break;
                case 8:
                    result = AerSysSendReadDSPMemx64(hAerCtrl_, iAxis_, dwType_, dwAddress_, ref pdwValue_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Same as AerSysSendReadDSPMem, except that the value comes back by ref as a Single; the
        /// selection arguments are forwarded unchanged.
        /// </summary>
        public static ErrorData AerSysSendReadDSPMemFloat(IntPtr hAerCtrl_, Int32 iAxis_, Int32 dwType_, Int32 dwAddress_, ref Single pfValue_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysSendReadDSPMemFloatx86(hAerCtrl_, iAxis_, dwType_, dwAddress_, ref pfValue_);
                    break;
                case 8:
                    result = AerSysSendReadDSPMemFloatx64(hAerCtrl_, iAxis_, dwType_, dwAddress_, ref pfValue_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Same as AerSysSendReadDSPMem, except that the value comes back by ref as a Double; the
        /// selection arguments are forwarded unchanged.
        /// </summary>
        public static ErrorData AerSysSendReadDSPMemDouble(IntPtr hAerCtrl_, Int32 iAxis_, Int32 dwType_, Int32 dwAddress_, ref Double pdValue_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysSendReadDSPMemDoublex86(hAerCtrl_, iAxis_, dwType_, dwAddress_, ref pdValue_);
                    break;
                case 8:
                    result = AerSysSendReadDSPMemDoublex64(hAerCtrl_, iAxis_, dwType_, dwAddress_, ref pdValue_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// The write form takes the Int32 value by value instead of by ref, so nothing flows back
        /// to the caller except the returned ErrorData.
        /// </summary>
        public static ErrorData AerSysSendWriteDSPMem(IntPtr hAerCtrl_, Int32 iAxis_, Int32 dwType_, Int32 dwAddress_, Int32 dwValue_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysSendWriteDSPMemx86(hAerCtrl_, iAxis_, dwType_, dwAddress_, dwValue_);
                    break;
                case 8:
                    result = AerSysSendWriteDSPMemx64(hAerCtrl_, iAxis_, dwType_, dwAddress_, dwValue_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Writes a Single through the same axis, type and address path as AerSysSendWriteDSPMem.
        /// Only the type of the value differs.
        /// </summary>
        public static ErrorData AerSysSendWriteDSPMemFloat(IntPtr hAerCtrl_, Int32 iAxis_, Int32 dwType_, Int32 dwAddress_, Single fValue_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysSendWriteDSPMemFloatx86(hAerCtrl_, iAxis_, dwType_, dwAddress_, fValue_);
                    break;
                case 8:
                    result = AerSysSendWriteDSPMemFloatx64(hAerCtrl_, iAxis_, dwType_, dwAddress_, fValue_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Writes a Double through the same axis, type and address path as the other write
        /// variants. Only the type of the value differs.
        /// </summary>
        public static ErrorData AerSysSendWriteDSPMemDouble(IntPtr hAerCtrl_, Int32 iAxis_, Int32 dwType_, Int32 dwAddress_, Double dValue_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysSendWriteDSPMemDoublex86(hAerCtrl_, iAxis_, dwType_, dwAddress_, dValue_);
                    break;
                case 8:
                    result = AerSysSendWriteDSPMemDoublex64(hAerCtrl_, iAxis_, dwType_, dwAddress_, dValue_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Forwards two lengths and two flags as given. No check here ties dwTranLen_ or dwRecvLen_
        /// to any range, so zero and negative values reach the counterpart unchanged.
        /// </summary>
        public static ErrorData AerSysTestDriverCommun(IntPtr hAerCtrl_, Int32 dwTranLen_, Int32 dwRecvLen_, Boolean bDoAxes_, Boolean bCheckResults_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysTestDriverCommunx86(hAerCtrl_, dwTranLen_, dwRecvLen_, bDoAxes_, bCheckResults_);
                    break;
                case 8:
                    result = AerSysTestDriverCommunx64(hAerCtrl_, dwTranLen_, dwRecvLen_, bDoAxes_, bCheckResults_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Takes only the handle and forwards it to the TestDriverCommun2 counterpart.
        /// </summary>
        public static ErrorData AerSysTestDriverCommun2(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysTestDriverCommun2x86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysTestDriverCommun2x64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// dwNum_ is passed by value and selects what is read, while dwValue_ is passed by ref and
        /// carries the answer back, despite its dw prefix.
        /// </summary>
        public static ErrorData AerSysTestGetOHCIRegister(IntPtr hAerCtrl_, Int32 dwNum_, ref Int32 dwValue_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysTestGetOHCIRegisterx86(hAerCtrl_, dwNum_, ref dwValue_);
                    break;
                case 8:
                    result = AerSysTestGetOHCIRegisterx64(hAerCtrl_, dwNum_, ref dwValue_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Returns a plain Int32 rather than ErrorData, so this method has no separate error
        /// channel. iAnswer starts at 0 but is always replaced by the counterpart's value before it
        /// is returned.
        /// </summary>
        public static Int32 getMaxXmitSizeAllowed(IntPtr hAerCtrl_)
        {
            int iAnswer = 0;

            switch (IntPtr.Size)
            {
                case 4:
                    iAnswer = getMaxXmitSizeAllowedx86(hAerCtrl_);
                    break;
                case 8:
                    iAnswer = getMaxXmitSizeAllowedx64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            // When this line is reached, the value returned is exactly the counterpart's answer,
            // never the 0 set up above.
            return iAnswer;
        }

        /// <summary>
        /// Mirrors getMaxXmitSizeAllowed for the receive side. It returns an Int32 taken straight
        /// from the matching counterpart, and no error data comes with it.
        /// </summary>
        public static Int32 getMaxRecvSizeAllowed(IntPtr hAerCtrl_)
        {
            int iAnswer = 0;

            switch (IntPtr.Size)
            {
                case 4:
                    iAnswer = getMaxRecvSizeAllowedx86(hAerCtrl_);
                    break;
                case 8:
                    iAnswer = getMaxRecvSizeAllowedx64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return iAnswer;
        }

        /// <summary>
        /// Takes a file handle together with a task index and a flag, rather than the controller
        /// handle. It returns the counterpart's Boolean, and the initial false is always
        /// overwritten.
        /// </summary>
        public static Boolean logNewFileHandle(IntPtr hFile_, Int32 iTask_, Int32 dwFlag_)
        {
            bool bAnswer = false;

            switch (IntPtr.Size)
            {
                case 4:
                    bAnswer = logNewFileHandlex86(hFile_, iTask_, dwFlag_);
                    break;
                case 8:
                    bAnswer = logNewFileHandlex64(hFile_, iTask_, dwFlag_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return bAnswer;
        }

        /// <summary>
        /// Returns nothing, so the caller gets no result from the counterpart. The only outcome it
        /// can observe from this method is the BadImageFormatException on an unknown pointer size.
        /// </summary>
        public static void closeAllFileHandles(Int32 iTask_)
        {
            switch (IntPtr.Size)
            {
                case 4:
                    closeAllFileHandlesx86(iTask_);
                    break;
                case 8:
                    closeAllFileHandlesx64(iTask_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        }

        /// <summary>
        /// Passes the Int16 opcode and subcode, and the two raw buffer pointers with their lengths,
        /// unchanged. No check here links dwTranLen_ to pvTran_ or dwRecvLen_ to pvRecv_, so the
        /// caller's pairing is exactly what the counterpart receives.
        /// </summary>
        public static ErrorData aerSysCommand(IntPtr hAerCtrl_, Int16 wOpCode_, Int16 wSubCode_, IntPtr pvTran_, Int32 dwTranLen_, IntPtr pvRecv_, Int32 dwRecvLen_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = aerSysCommandx86(hAerCtrl_, wOpCode_, wSubCode_, pvTran_, dwTranLen_, pvRecv_, dwRecvLen_);
                    break;
                case 8:
                    result = aerSysCommandx64(hAerCtrl_, wOpCode_, wSubCode_, pvTran_, dwTranLen_, pvRecv_, dwRecvLen_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Both password strings are forwarded unchanged and are not checked here for null or empty
        /// values.
        /// </summary>
        public static ErrorData AerSysSetPassword(IntPtr hAerCtrl_, String pszPasswordOld_, String pszPasswordNew_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysSetPasswordx86(hAerCtrl_, pszPasswordOld_, pszPasswordNew_);
                    break;
                case 8:
                    result = AerSysSetPasswordx64(hAerCtrl_, pszPasswordOld_, pszPasswordNew_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// The caller's StringBuilder reference is handed on as is. This method neither sizes,
        /// clears nor reads it, so any capacity the counterpart relies on must already be set by
        /// the caller.
        /// </summary>
        public static ErrorData AerSysDoProgramAutomation(IntPtr hAerCtrl_, System.Text.StringBuilder pszFileWithError_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysDoProgramAutomationx86(hAerCtrl_, pszFileWithError_);
                    break;
                case 8:
                    result = AerSysDoProgramAutomationx64(hAerCtrl_, pszFileWithError_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Reports through several channels: the returned ErrorData, pdwInitErrorState_ and
        /// peRcWarning_ by ref, and the caller's pszErrorInfo_ StringBuilder. pszFile_ and
        /// bResetFieldbus_ go in by value.
        /// </summary>
        public static ErrorData AerSysInitialize(IntPtr hAerCtrl_, String pszFile_, Boolean bResetFieldbus_, ref Int32 pdwInitErrorState_, ref ErrorData peRcWarning_, System.Text.StringBuilder pszErrorInfo_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysInitializex86(hAerCtrl_, pszFile_, bResetFieldbus_, ref pdwInitErrorState_, ref peRcWarning_, pszErrorInfo_);
                    break;
                case 8:
                    result = AerSysInitializex64(hAerCtrl_, pszFile_, bResetFieldbus_, ref pdwInitErrorState_, ref peRcWarning_, pszErrorInfo_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// phCompiler_ is a ref IntPtr, so the counterpart can hand a handle back into the caller's
        /// variable. The value the caller passes in is what the counterpart sees first.
        /// </summary>
        public static ErrorData AerSysGetStoredCompilerHandle(IntPtr hAerCtrl_, ref IntPtr phCompiler_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysGetStoredCompilerHandlex86(hAerCtrl_, ref phCompiler_);
                    break;
                case 8:
                    result = AerSysGetStoredCompilerHandlex64(hAerCtrl_, ref phCompiler_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Returns the counterpart's Boolean directly rather than ErrorData. The false set up
        /// before the switch is always replaced on both non-throwing paths.
        /// </summary>
        public static Boolean AerSysServerIsOpen(IntPtr hAerCtrl_)
        {
            bool bAnswer = false;

            switch (IntPtr.Size)
            {
                case 4:
                    bAnswer = AerSysServerIsOpenx86(hAerCtrl_);
                    break;
                case 8:
                    bAnswer = AerSysServerIsOpenx64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return bAnswer;
        }

        /// <summary>
        /// pSysInitInfo_ is forwarded by ref, so the counterpart works on the caller's own
        /// _SYS_INIT_INFO variable while ErrorData comes back as the return value.
        /// </summary>
        public static ErrorData AerSysServerIsInitialized(IntPtr hAerCtrl_, ref _SYS_INIT_INFO pSysInitInfo_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysServerIsInitializedx86(hAerCtrl_, ref pSysInitInfo_);
                    break;
                case 8:
                    result = AerSysServerIsInitializedx64(hAerCtrl_, ref pSysInitInfo_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Forwards the handle to the ServerStart counterpart and returns its ErrorData.
        /// </summary>
        public static ErrorData AerSysServerStart(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysServerStartx86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysServerStartx64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Kept separate from AerSysServerStart; it routes the same handle to the StartAsyncOnly
        /// counterparts instead.
        /// </summary>
        public static ErrorData AerSysServerStartAsyncOnly(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysServerStartAsyncOnlyx86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysServerStartAsyncOnlyx64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Forwards only the handle to the ServerKill counterpart for this pointer size.
        /// </summary>
        public static ErrorData AerSysServerKill(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysServerKillx86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysServerKillx64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// pServerData_ is passed by ref, so the counterpart works on the caller's
        /// tagAERSOFT_SERVERDATA variable in place.
        /// </summary>
        public static ErrorData AerSysServerGetData(IntPtr hAerCtrl_, ref tagAERSOFT_SERVERDATA pServerData_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysServerGetDatax86(hAerCtrl_, ref pServerData_);
                    break;
                case 8:
                    result = AerSysServerGetDatax64(hAerCtrl_, ref pServerData_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// dwErr_ and dwWarn_ are ErrorData values, not integers, and both go by ref. Together with
        /// the return value, one call yields three ErrorData results.
        /// </summary>
        public static ErrorData AerSysServerGetDataEx(IntPtr hAerCtrl_, ref ErrorData dwErr_, ref ErrorData dwWarn_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysServerGetDataExx86(hAerCtrl_, ref dwErr_, ref dwWarn_);
                    break;
                case 8:
                    result = AerSysServerGetDataExx64(hAerCtrl_, ref dwErr_, ref dwWarn_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Forwards only the handle to the ServerResetData counterpart and returns its ErrorData.
        /// </summary>
        public static ErrorData AerSysServerResetData(IntPtr hAerCtrl_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysServerResetDatax86(hAerCtrl_);
                    break;
                case 8:
                    result = AerSysServerResetDatax64(hAerCtrl_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// dwErrLogMode_ is forwarded unchanged, with no check here on which values are accepted.
        /// </summary>
        public static ErrorData AerSysServerSetErrorLogMode(IntPtr hAerCtrl_, Int32 dwErrLogMode_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerSysServerSetErrorLogModex86(hAerCtrl_, dwErrLogMode_);
                    break;
                case 8:
                    result = AerSysServerSetErrorLogModex64(hAerCtrl_, dwErrLogMode_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// The axis, the dwTimeOutMsec_ value and lflags_ are forwarded unchanged. No conversion or
        /// limit is applied to the timeout here, so zero or a negative value reaches the
        /// counterpart as given.
        /// </summary>
        public static ErrorData AerMoveWaitDone(IntPtr hAerCtrl_, Int32 iAxis_, Int32 dwTimeOutMsec_, Int32 lflags_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerMoveWaitDonex86(hAerCtrl_, iAxis_, dwTimeOutMsec_, lflags_);
                    break;
                case 8:
                    result = AerMoveWaitDonex64(hAerCtrl_, iAxis_, dwTimeOutMsec_, lflags_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Has the same shape as AerMoveWaitDone but takes mAxis_ in place of iAxis_ and routes to
        /// the MWaitDone counterparts.
        /// </summary>
        public static ErrorData AerMoveMWaitDone(IntPtr hAerCtrl_, Int32 mAxis_, Int32 dwTimeOutMsec_, Int32 lflags_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerMoveMWaitDonex86(hAerCtrl_, mAxis_, dwTimeOutMsec_, lflags_);
                    break;
                case 8:
                    result = AerMoveMWaitDonex64(hAerCtrl_, mAxis_, dwTimeOutMsec_, lflags_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Forwards the handle and a single iAxis_ index to the MoveAbort counterpart.
        /// </summary>
        public static ErrorData AerMoveAbort(IntPtr hAerCtrl_, Int32 iAxis_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerMoveAbortx86(hAerCtrl_, iAxis_);
                    break;
                case 8:
                    result = AerMoveAbortx64(hAerCtrl_, iAxis_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            }

            return result;
        }


        /// <summary>
        /// Takes mAxes_ instead of a single axis index and routes to the MAbort counterparts. The
        /// value is not checked here.
        /// </summary>
        public static ErrorData AerMoveMAbort(IntPtr hAerCtrl_, Int32 mAxes_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerMoveMAbortx86(hAerCtrl_,mAxes_);
                    break;
                case 8:
                    result = AerMoveMAbortx64(hAerCtrl_, mAxes_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Is indexed by iTask_ rather than by an axis. The task value is forwarded unchanged to
        /// the Feedhold counterpart.
        /// </summary>
        public static ErrorData AerMoveFeedhold(IntPtr hAerCtrl_, Int32 iTask_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerMoveFeedholdx86(hAerCtrl_, iTask_);
                    break;
                case 8:
                    result = AerMoveFeedholdx64(hAerCtrl_, iTask_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// Has the same task-indexed shape as AerMoveFeedhold, with iTask_ forwarded unchanged, but
        /// routes to the Release counterparts.
        /// </summary>
        public static ErrorData AerMoveRelease(IntPtr hAerCtrl_, Int32 iTask_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerMoveReleasex86(hAerCtrl_, iTask_);
                    break;
                case 8:
                    result = AerMoveReleasex64(hAerCtrl_, iTask_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// dwStatusWord_ goes by value and selects what is read for iAxis_. pdwValue_ goes by ref
        /// and carries the result into the caller's variable.
        /// </summary>
        public static ErrorData AerStatusGetStatusWord(IntPtr hAerCtrl_, Int32 iAxis_, Int32 dwStatusWord_, ref Int32 pdwValue_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerStatusGetStatusWordx86(hAerCtrl_, iAxis_, dwStatusWord_, ref pdwValue_);
                    break;
                case 8:
                    result = AerStatusGetStatusWordx64(hAerCtrl_, iAxis_, dwStatusWord_, ref pdwValue_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// pMask_ is forwarded by ref, so a mask the counterpart writes lands directly in the
        /// caller's variable.
        /// </summary>
        public static ErrorData AerStatusGetAliveMask(IntPtr hAerCtrl_, ref Int32 pMask_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerStatusGetAliveMaskx86(hAerCtrl_, ref pMask_);
                    break;
                case 8:
                    result = AerStatusGetAliveMaskx64(hAerCtrl_, ref pMask_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// pdwNum_ is forwarded by ref, so the count reaches the caller through that variable
        /// rather than through the return value.
        /// </summary>
        public static ErrorData AerStatusGetNumAliveNodes(IntPtr hAerCtrl_, ref Int32 pdwNum_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerStatusGetNumAliveNodesx86(hAerCtrl_, ref pdwNum_);
                    break;
                case 8:
                    result = AerStatusGetNumAliveNodesx64(hAerCtrl_, ref pdwNum_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }

        /// <summary>
        /// pDriveCommunicationType_ is forwarded by ref as a DriveCommunicationType, so the
        /// counterpart can set the caller's variable directly. The returned ErrorData reports the
        /// outcome separately.
        /// </summary>
        public static ErrorData AerStatusGetDriveCommunicationType(IntPtr hAerCtrl_, ref DriveCommunicationType pDriveCommunicationType_)
        {
            ErrorData result = new ErrorData();

            switch (IntPtr.Size)
            {
                case 4:
                    result = AerStatusGetDriveCommunicationTypex86(hAerCtrl_, ref pDriveCommunicationType_);
                    break;
                case 8:
                    result = AerStatusGetDriveCommunicationTypex64(hAerCtrl_, ref pDriveCommunicationType_);
                    break;
                default:
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return result;
        }
    }
}
