/*
 * Exposes static entry points that each forward their arguments unchanged to one of two
 * counterparts: the x86-suffixed one when the process uses 4-byte pointers, and the x64-suffixed
 * one when it uses 8-byte pointers. Every method has the same shape: create a default ErrorData,
 * test IntPtr.Size, call the matching counterpart and return the ErrorData it produced. Any other
 * pointer size raises BadImageFormatException, built from UnknownPlatformErrorFormat and the size,
 * and neither counterpart is called. Reference parameters and arrays are handed on as the same
 * variables and objects, so values written there reach the caller directly. Only
 * aerPtrStrGetValueBuffer does work of its own, moving a StringBuilder through a byte buffer
 * around the call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 1591

namespace Garvaren.A3200.SystemDLLWrapper
{

    internal static partial class Wrapper
    {
        /// <summary>
        /// Writes dwNumVars_ values from pdArray_, starting at dwStart_, by handing all four
        /// arguments to the counterpart for the running pointer size. This method does not compare
        /// dwNumVars_ with the array length, so the caller has to keep the two consistent.
        /// </summary>
        public static ErrorData AerVarGlobalSetDoubleArray(IntPtr hAerCtrl_, Int32 dwStart_, [In, Out] double[] pdArray_, Int32 dwNumVars_)
        {
            // This default is never returned, because every path below either overwrites it with
            // the counterpart's result or throws.
            ErrorData retVal = new ErrorData();
            // IntPtr.Size is fixed for the life of the process: 4 in a 32-bit process and 8 in a
            // 64-bit one. Every call in a given process therefore takes the same branch; for
            // example, a 64-bit host always reaches the x64 line.
            if ((IntPtr.Size == 4))
            {
                // The arguments go on in the order received, and both counterparts take identical
                // parameter lists. The two branches differ only in which one is called.
                retVal = AerVarGlobalSetDoubleArrayx86(hAerCtrl_, dwStart_, pdArray_, dwNumVars_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerVarGlobalSetDoubleArrayx64(hAerCtrl_, dwStart_, pdArray_, dwNumVars_);
            }
            else
            {
                // Reached only for a pointer size other than 4 or 8. The size is formatted into
                // UnknownPlatformErrorFormat so the message shows the value seen.
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            // The counterpart's ErrorData is returned as is, and this method does not throw on its
            // contents, so the caller must inspect it.
            return retVal;
        }

        /// <summary>
        /// Mirror of the global array setter. The caller's pdArray_ object itself is passed on, so
        /// values the counterpart stores into it are what the caller sees afterwards. The array is
        /// not created or resized here, so it has to exist before the call.
        /// </summary>
        public static ErrorData AerVarGlobalGetDoubleArray(IntPtr hAerCtrl_, Int32 dwStart_, [In, Out] double[] pdArray_, Int32 dwNumVars_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerVarGlobalGetDoubleArrayx86(hAerCtrl_, dwStart_, pdArray_, dwNumVars_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerVarGlobalGetDoubleArrayx64(hAerCtrl_, dwStart_, pdArray_, dwNumVars_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Same forwarding as the global array setter, with iTask_ added ahead of dwStart_. Both
        /// are Int32, so swapping them at a call site compiles and is passed on unnoticed.
        /// </summary>
        public static ErrorData AerVarTaskSetDoubleArray(IntPtr hAerCtrl_, Int32 iTask_, Int32 dwStart_, [In, Out] double[] pdArray_, Int32 dwNumVars_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerVarTaskSetDoubleArrayx86(hAerCtrl_, iTask_, dwStart_, pdArray_, dwNumVars_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerVarTaskSetDoubleArrayx64(hAerCtrl_, iTask_, dwStart_, pdArray_, dwNumVars_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Reads into pdArray_ for the task given by iTask_. Like the other array getters, it
        /// forwards the caller's array unchanged and does no range checking of its own.
        /// </summary>
        public static ErrorData AerVarTaskGetDoubleArray(IntPtr hAerCtrl_, Int32 iTask_, Int32 dwStart_, [In, Out] double[] pdArray_, Int32 dwNumVars_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerVarTaskGetDoubleArrayx86(hAerCtrl_, iTask_, dwStart_, pdArray_, dwNumVars_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerVarTaskGetDoubleArrayx64(hAerCtrl_, iTask_, dwStart_, pdArray_, dwNumVars_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Program-scope setter with the same five-argument shape as the task form. The two
        /// families differ only in which counterpart pair is called.
        /// </summary>
        public static ErrorData AerVarProgramSetDoubleArray(IntPtr hAerCtrl_, Int32 iTask_, Int32 dwStart_, [In, Out] double[] pdArray_, Int32 dwNumVars_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerVarProgramSetDoubleArrayx86(hAerCtrl_, iTask_, dwStart_, pdArray_, dwNumVars_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerVarProgramSetDoubleArrayx64(hAerCtrl_, iTask_, dwStart_, pdArray_, dwNumVars_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Program-scope getter. The caller's pdArray_ is passed through, so the filled values land
        /// in it directly.
        /// </summary>
        public static ErrorData AerVarProgramGetDoubleArray(IntPtr hAerCtrl_, Int32 iTask_, Int32 dwStart_, [In, Out] double[] pdArray_, Int32 dwNumVars_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerVarProgramGetDoubleArrayx86(hAerCtrl_, iTask_, dwStart_, pdArray_, dwNumVars_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerVarProgramGetDoubleArrayx64(hAerCtrl_, iTask_, dwStart_, pdArray_, dwNumVars_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Passes the _PTR_DATA by reference together with fdValue_, so any change the counterpart
        /// makes to the descriptor is visible to the caller after return.
        /// </summary>
        public static ErrorData aerPtrDblSetValue(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, Double fdValue_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrDblSetValuex86(hAerCtrl_, ref pPtr_, fdValue_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrDblSetValuex64(hAerCtrl_, ref pPtr_, fdValue_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Like aerPtrDblSetValue, but offset_ is forwarded as a fourth argument. The offset is
        /// passed as given with no bounds or sign check here, so a negative value reaches the
        /// counterpart unchanged.
        /// </summary>
        public static ErrorData aerPtrDblSetValueWithOffset(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, Double fdValue_, Int32 offset_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrDblSetValueWithOffsetx86(hAerCtrl_, ref pPtr_, fdValue_, offset_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrDblSetValueWithOffsetx64(hAerCtrl_, ref pPtr_, fdValue_, offset_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// The result comes back through pfdValue_, which is passed by reference. If the platform
        /// check throws, pfdValue_ keeps whatever the caller put in it.
        /// </summary>
        public static ErrorData aerPtrDblGetValue(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref double pfdValue_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrDblGetValuex86(hAerCtrl_, ref pPtr_, ref pfdValue_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrDblGetValuex64(hAerCtrl_, ref pPtr_, ref pfdValue_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Hands the string straight on. Unlike aerPtrStrGetValueBuffer, no conversion through
        /// Utf8MarshalHelper happens in this method.
        /// </summary>
        public static ErrorData aerPtrStrSetValue(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, [MarshalAs(UnmanagedType.LPStr)]string pStringLiteral_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrStrSetValuex86(hAerCtrl_, ref pPtr_, pStringLiteral_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrStrSetValuex64(hAerCtrl_, ref pPtr_, pStringLiteral_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Reads the string value into a tagSTRING_LITERAL passed by reference, so the struct the
        /// caller supplies is the one filled in.
        /// </summary>
        public static ErrorData aerPtrStrGetValue(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagSTRING_LITERAL pStringLiteral_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrStrGetValuex86(hAerCtrl_, ref pPtr_, ref pStringLiteral_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrStrGetValuex64(hAerCtrl_, ref pPtr_, ref pStringLiteral_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// The StringBuilder is turned into a byte buffer, the counterpart receives that buffer,
        /// and the bytes are then written back into pszString_. dwStrLen_ is forwarded as given and
        /// is not computed from the buffer here.
        /// </summary>
        public static ErrorData aerPtrStrGetValueBuffer(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, StringBuilder pszString_, Int32 dwStrLen_)
        {
            // The buffer must be built before the call because the counterpart receives bytes, not
            // the StringBuilder. How it is sized and filled is decided by Utf8MarshalHelper.
            byte[] pszString_StringBuf = Utf8MarshalHelper.GetByteBufferFromStringBuilder(pszString_);
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrStrGetValueBufferx86(hAerCtrl_, ref pPtr_, pszString_StringBuf, dwStrLen_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrStrGetValueBufferx64(hAerCtrl_, ref pPtr_, pszString_StringBuf, dwStrLen_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            // Copies the buffer back so the caller sees the result in pszString_. If the pointer
            // size is unknown, the exception skips this step and pszString_ is left untouched. It
            // does run whatever ErrorData the counterpart returned, so pszString_ is still
            // rewritten from the buffer after a reported failure.
            Utf8MarshalHelper.SetStringBuilderToUtf8Bytes(pszString_, pszString_StringBuf);
            return retVal;
        }

        /// <summary>
        /// Sets an axis-point value. Both the _PTR_DATA and the tagAXISPOINT go by reference, so
        /// this wrapper does not copy the struct even though it is only being written.
        /// </summary>
        public static ErrorData aerPtrAPtSetValue(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagAXISPOINT pPoint_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrAPtSetValuex86(hAerCtrl_, ref pPtr_, ref pPoint_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrAPtSetValuex64(hAerCtrl_, ref pPtr_, ref pPoint_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Getter counterpart of aerPtrAPtSetValue with the same signature. The point arrives in
        /// pPoint_ because it is passed by reference, so set and get differ only in which
        /// counterpart pair is chosen.
        /// </summary>
        public static ErrorData aerPtrAPtGetValue(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagAXISPOINT pPoint_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrAPtGetValuex86(hAerCtrl_, ref pPtr_, ref pPoint_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrAPtGetValuex64(hAerCtrl_, ref pPtr_, ref pPoint_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Sets a tagCSPARM through the pointer descriptor. The argument list and by-reference
        /// passing match the axis-point setter.
        /// </summary>
        public static ErrorData aerPtrCSPSetValue(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagCSPARM pCSParm_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrCSPSetValuex86(hAerCtrl_, ref pPtr_, ref pCSParm_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrCSPSetValuex64(hAerCtrl_, ref pPtr_, ref pCSParm_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Reads a tagCSPARM into pCSParm_. As with the other getters, results travel back only
        /// through the ref argument, while the return value carries the ErrorData.
        /// </summary>
        public static ErrorData aerPtrCSPGetValue(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagCSPARM pCSParm_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrCSPGetValuex86(hAerCtrl_, ref pPtr_, ref pCSParm_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrCSPGetValuex64(hAerCtrl_, ref pPtr_, ref pCSParm_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// The answer is delivered in isValid_, separate from the returned ErrorData, so the two
        /// outputs are checked independently.
        /// </summary>
        public static ErrorData aerPtrIsValid(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref bool isValid_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerPtrIsValidx86(hAerCtrl_, ref pPtr_, ref isValid_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerPtrIsValidx64(hAerCtrl_, ref pPtr_, ref isValid_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Fills pLastCmd_ by reference with a tagAER_LASTCMD_INFO. Only the handle and the struct
        /// are forwarded.
        /// </summary>
        public static ErrorData AerDrvGetLastCmd(IntPtr hAerCtrl_, ref tagAER_LASTCMD_INFO pLastCmd_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerDrvGetLastCmdx86(hAerCtrl_, ref pLastCmd_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerDrvGetLastCmdx64(hAerCtrl_, ref pLastCmd_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Uses the same struct type as AerDrvGetLastCmd but a different counterpart pair. A caller
        /// can reuse one tagAER_LASTCMD_INFO variable for either query.
        /// </summary>
        public static ErrorData AerDrvGetLastCmdErr(IntPtr hAerCtrl_, ref tagAER_LASTCMD_INFO pLastCmdErr_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerDrvGetLastCmdErrx86(hAerCtrl_, ref pLastCmdErr_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerDrvGetLastCmdErrx64(hAerCtrl_, ref pLastCmdErr_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Takes only the handle and has no output argument, so success can only be judged from the
        /// returned ErrorData.
        /// </summary>
        public static ErrorData AerDrvClearLastCmdErr(IntPtr hAerCtrl_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerDrvClearLastCmdErrx86(hAerCtrl_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerDrvClearLastCmdErrx64(hAerCtrl_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Forwards dwTimeOut_ unchanged. As an Int32 it cannot express values past Int32.MaxValue,
        /// and no range or zero check is made before the call.
        /// </summary>
        public static ErrorData AerSysDrvSetTimeOut(IntPtr hAerCtrl_, Int32 dwTimeOut_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerSysDrvSetTimeOutx86(hAerCtrl_, dwTimeOut_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerSysDrvSetTimeOutx64(hAerCtrl_, dwTimeOut_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Reads the timeout back through pdwTimeOut_ by reference. It pairs with
        /// AerSysDrvSetTimeOut, which takes the same Int32 by value.
        /// </summary>
        public static ErrorData AerSysDrvGetTimeOut(IntPtr hAerCtrl_, ref Int32 pdwTimeOut_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerSysDrvGetTimeOutx86(hAerCtrl_, ref pdwTimeOut_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerSysDrvGetTimeOutx64(hAerCtrl_, ref pdwTimeOut_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Fills a tagCOMMSERVICE_CONNECTION_INFO passed by reference and forwards nothing else but
        /// the handle.
        /// </summary>
        public static ErrorData AerIntCommServiceGetConnectionInfo(IntPtr hAerCtrl_, ref tagCOMMSERVICE_CONNECTION_INFO pConnectionInfo_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerIntCommServiceGetConnectionInfox86(hAerCtrl_, ref pConnectionInfo_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerIntCommServiceGetConnectionInfox64(hAerCtrl_, ref pConnectionInfo_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Looks up by three Int32 keys, dwIntType_, dwIntId_ and dwIntTask_, forwarded in that
        /// order, and writes into pInterruptInfo_. The keys share a type, so the compiler does not
        /// check their order at the call site.
        /// </summary>
        public static ErrorData AerIntCommServiceGetRegisteredInterruptInfo(IntPtr hAerCtrl_, Int32 dwIntType_, Int32 dwIntId_, Int32 dwIntTask_, ref tagCOMMSERVICE_REGISTERED_INTERRUPT_INFO pInterruptInfo_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerIntCommServiceGetRegisteredInterruptInfox86(hAerCtrl_, dwIntType_, dwIntId_, dwIntTask_, ref pInterruptInfo_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerIntCommServiceGetRegisteredInterruptInfox64(hAerCtrl_, dwIntType_, dwIntId_, dwIntTask_, ref pInterruptInfo_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Takes the same three keys in the same order as
        /// AerIntCommServiceGetRegisteredInterruptInfo, so the count and the info can be queried
        /// with identical arguments. The count arrives in pdwCount_.
        /// </summary>
        public static ErrorData AerIntCommServiceGetRegisteredInterruptCount(IntPtr hAerCtrl_, Int32 dwIntType_, Int32 dwIntId_, Int32 dwIntTask_, ref int pdwCount_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerIntCommServiceGetRegisteredInterruptCountx86(hAerCtrl_, dwIntType_, dwIntId_, dwIntTask_, ref pdwCount_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerIntCommServiceGetRegisteredInterruptCountx64(hAerCtrl_, dwIntType_, dwIntId_, dwIntTask_, ref pdwCount_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Connection state comes back in pbIsConnected_ by reference, separate from the ErrorData
        /// result.
        /// </summary>
        public static ErrorData AerIntCommServiceIsConnected(IntPtr hAerCtrl_, ref bool pbIsConnected_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerIntCommServiceIsConnectedx86(hAerCtrl_, ref pbIsConnected_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerIntCommServiceIsConnectedx64(hAerCtrl_, ref pbIsConnected_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Forwards dwClientType_ unchanged with the handle; no value is read back.
        /// </summary>
        public static ErrorData AerSetClientType(IntPtr hAerCtrl_, Int32 dwClientType_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerSetClientTypex86(hAerCtrl_, dwClientType_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerSetClientTypex64(hAerCtrl_, dwClientType_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Handle-only call whose sole output is the returned ErrorData.
        /// </summary>
        public static ErrorData AerWindowsShutdownNotify(IntPtr hAerCtrl_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerWindowsShutdownNotifyx86(hAerCtrl_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerWindowsShutdownNotifyx64(hAerCtrl_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Forwards the table number and size. This class neither checks that dwSize_ is positive
        /// nor records which tables were allocated, so matching each allocation with
        /// AerCamTableFree is up to the caller.
        /// </summary>
        public static ErrorData AerCamTableAllocate(IntPtr hAerCtrl_, Int32 dwTable_, Int32 dwSize_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableAllocatex86(hAerCtrl_, dwTable_, dwSize_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableAllocatex64(hAerCtrl_, dwTable_, dwSize_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Releases by table number alone. No record of allocations is kept in this class, so
        /// freeing a table twice, or one never allocated, is passed straight on.
        /// </summary>
        public static ErrorData AerCamTableFree(IntPtr hAerCtrl_, Int32 dwTable_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableFreex86(hAerCtrl_, dwTable_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableFreex64(hAerCtrl_, dwTable_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Forwards dwNumPoints_ with the table number. The point count is given explicitly rather
        /// than derived from anything stored here.
        /// </summary>
        public static ErrorData AerCamTableCalcCoeff(IntPtr hAerCtrl_, Int32 dwTable_, Int32 dwNumPoints_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableCalcCoeffx86(hAerCtrl_, dwTable_, dwNumPoints_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableCalcCoeffx64(hAerCtrl_, dwTable_, dwNumPoints_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Sets the master and slave unit types as two Int32 values in that order; both are
        /// forwarded unchanged.
        /// </summary>
        public static ErrorData AerCamTableSetUnits(IntPtr hAerCtrl_, Int32 dwTable_, Int32 dwMasterPosUnitType_, Int32 dwSlavePosUnitType_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableSetUnitsx86(hAerCtrl_, dwTable_, dwMasterPosUnitType_, dwSlavePosUnitType_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableSetUnitsx64(hAerCtrl_, dwTable_, dwMasterPosUnitType_, dwSlavePosUnitType_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Reads the two unit types back through ref arguments, in the same master-then-slave order
        /// that AerCamTableSetUnits takes them.
        /// </summary>
        public static ErrorData AerCamTableGetUnits(IntPtr hAerCtrl_, Int32 dwTable_, ref Int32 pdwMasterPosUnitType_, ref Int32 pdwSlavePosUnitType_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableGetUnitsx86(hAerCtrl_, dwTable_, ref pdwMasterPosUnitType_, ref pdwSlavePosUnitType_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableGetUnitsx64(hAerCtrl_, dwTable_, ref pdwMasterPosUnitType_, ref pdwSlavePosUnitType_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Sets one point: lPoint_ selects it, dMasterPos_ and dSlavePos_ are its two positions,
        /// and dwType_ is forwarded with them. All six arguments keep their order.
        /// </summary>
        public static ErrorData AerCamTableSetPoint(IntPtr hAerCtrl_, Int32 dwTable_, Int32 lPoint_, Double dMasterPos_, Double dSlavePos_, Int32 dwType_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableSetPointx86(hAerCtrl_, dwTable_, lPoint_, dMasterPos_, dSlavePos_, dwType_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableSetPointx64(hAerCtrl_, dwTable_, lPoint_, dMasterPos_, dSlavePos_, dwType_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Returns seven values through ref arguments: the two positions, the four coefficients A
        /// to D and the type. The table is passed as wTable_ here, an Int32 like the dwTable_ of
        /// the other cam methods.
        /// </summary>
        public static ErrorData AerCamTableGetPoint(IntPtr hAerCtrl_, Int32 wTable_, Int32 lPoint_, ref double pdMasterPos_, ref double pdSlavePos_, ref double pdCoeffA_, ref double pdCoeffB_, ref double pdCoeffC_, ref double pdCoeffD_, ref int pdwType_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableGetPointx86(hAerCtrl_, wTable_, lPoint_, ref pdMasterPos_, ref pdSlavePos_, ref pdCoeffA_, ref pdCoeffB_, ref pdCoeffC_, ref pdCoeffD_, ref pdwType_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableGetPointx64(hAerCtrl_, wTable_, lPoint_, ref pdMasterPos_, ref pdSlavePos_, ref pdCoeffA_, ref pdCoeffB_, ref pdCoeffC_, ref pdCoeffD_, ref pdwType_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Passes dwStart_ and dwCount_ with a single tagAER_CAM_SETPOINT by reference. dwCount_ is
        /// not compared with anything before the call.
        /// </summary>
        public static ErrorData AerCamTableSetMultPoints(IntPtr hAerCtrl_, Int32 dwTable_, Int32 dwStart_, Int32 dwCount_, ref tagAER_CAM_SETPOINT pPoint_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableSetMultPointsx86(hAerCtrl_, dwTable_, dwStart_, dwCount_, ref pPoint_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableSetMultPointsx64(hAerCtrl_, dwTable_, dwStart_, dwCount_, ref pPoint_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Same shape as AerCamTableSetMultPoints, but with tagAER_CAM_GETPOINT, which is written
        /// through the ref argument.
        /// </summary>
        public static ErrorData AerCamTableGetMultPoints(IntPtr hAerCtrl_, Int32 dwTable_, Int32 dwStart_, Int32 dwCount_, ref tagAER_CAM_GETPOINT pPoint_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableGetMultPointsx86(hAerCtrl_, dwTable_, dwStart_, dwCount_, ref pPoint_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableGetMultPointsx64(hAerCtrl_, dwTable_, dwStart_, dwCount_, ref pPoint_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Returns the table's state as one struct, whereas AerCamTableGetStatus reports size and
        /// status as two separate Int32 values.
        /// </summary>
        public static ErrorData aerCamTableGetStatusPacket(IntPtr hAerCtrl_, Int32 dwTable_, ref tagAER_CAM_STATUS_PACKET pStatus_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = aerCamTableGetStatusPacketx86(hAerCtrl_, dwTable_, ref pStatus_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = aerCamTableGetStatusPacketx64(hAerCtrl_, dwTable_, ref pStatus_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Writes pdwSize_ and pdwStatus_ through ref arguments, in that order.
        /// </summary>
        public static ErrorData AerCamTableGetStatus(IntPtr hAerCtrl_, Int32 dwTable_, ref Int32 pdwSize_, ref Int32 pdwStatus_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableGetStatusx86(hAerCtrl_, dwTable_, ref pdwSize_, ref pdwStatus_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableGetStatusx64(hAerCtrl_, dwTable_, ref pdwSize_, ref pdwStatus_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Keyed by axis rather than by table: iAxis_ goes in, and the table number and mode come
        /// out through pdwTable_ and pdwMode_.
        /// </summary>
        public static ErrorData AerCamTableGetMode(IntPtr hAerCtrl_, Int32 iAxis_, ref Int32 pdwTable_, ref Int32 pdwMode_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableGetModex86(hAerCtrl_, iAxis_, ref pdwTable_, ref pdwMode_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableGetModex64(hAerCtrl_, iAxis_, ref pdwTable_, ref pdwMode_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Forwards the table, master axis, slave axis, interpolation type, command type, file name
        /// and bWrap_ in that exact order. The first five are all Int32, so mixing up master and
        /// slave at a call site compiles and is passed on as is. The path is not checked or opened
        /// here.
        /// </summary>
        public static ErrorData AerCamTableFileDownload(IntPtr hAerCtrl_, Int32 dwTable_, Int32 iMasterAxis_, Int32 iSlaveAxis_, Int32 dwInterpolationType_, Int32 dwCommandType_, [MarshalAs(UnmanagedType.LPStr)]string pszFile_, bool bWrap_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableFileDownloadx86(hAerCtrl_, dwTable_, iMasterAxis_, iSlaveAxis_, dwInterpolationType_, dwCommandType_, pszFile_, bWrap_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableFileDownloadx64(hAerCtrl_, dwTable_, iMasterAxis_, iSlaveAxis_, dwInterpolationType_, dwCommandType_, pszFile_, bWrap_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Takes the table, then the master and slave axis numbers in that order, and reports only
        /// through the returned ErrorData.
        /// </summary>
        public static ErrorData AerCamTableCheck(IntPtr hAerCtrl_, Int32 dwTable_, Int32 iMaster_, Int32 iSlave_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableCheckx86(hAerCtrl_, dwTable_, iMaster_, iSlave_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableCheckx64(hAerCtrl_, dwTable_, iMaster_, iSlave_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// The slave axis comes first here, then the master. AerCamTableCheck and
        /// AerCamTableFileDownload put the master first. Both are Int32, so a swap compiles
        /// silently.
        /// </summary>
        public static ErrorData AerCamTableSetMasterConfig(IntPtr hAerCtrl_, Int32 iSlaveAxis_, Int32 iMasterAxis_, Int32 dwCommandType_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableSetMasterConfigx86(hAerCtrl_, iSlaveAxis_, iMasterAxis_, dwCommandType_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableSetMasterConfigx64(hAerCtrl_, iSlaveAxis_, iMasterAxis_, dwCommandType_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }

        /// <summary>
        /// Keyed by slave axis. The master axis and command type come back through piMasterAxis_
        /// and pdwCommandType_, the same two values AerCamTableSetMasterConfig takes.
        /// </summary>
        public static ErrorData AerCamTableGetMasterConfig(IntPtr hAerCtrl_, Int32 iSlaveAxis_, ref int piMasterAxis_, ref int pdwCommandType_)
        {
            ErrorData retVal = new ErrorData();
            if ((IntPtr.Size == 4))
            {
                retVal = AerCamTableGetMasterConfigx86(hAerCtrl_, iSlaveAxis_, ref piMasterAxis_, ref pdwCommandType_);
            }
            else if ((IntPtr.Size == 8))
            {
                retVal = AerCamTableGetMasterConfigx64(hAerCtrl_, iSlaveAxis_, ref piMasterAxis_, ref pdwCommandType_);
            }
            else
            {
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return retVal;
        }
    }
}
