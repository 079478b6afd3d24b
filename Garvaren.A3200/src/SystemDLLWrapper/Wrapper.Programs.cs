/*
 * Routes each program- and task-related controller call to one of two pointer-size variants,
 * choosing at call time from IntPtr.Size. Every public method has the same three-way shape: a
 * 4-byte pointer selects the method with the x86 suffix, an 8-byte pointer selects the one with
 * the x64 suffix, and any other size throws BadImageFormatException built from the shared
 * UnknownPlatformErrorFormat string. Arguments are forwarded unchanged and in the same order, and
 * the ErrorData the chosen variant produces is returned without being inspected, so handling
 * success or failure is left to the caller. Apart from reading that format string, the wrapper
 * keeps no state between calls and adds no ordering rules of its own.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace Garvaren.A3200.SystemDLLWrapper
{
    internal static partial class Wrapper
    {
        #region AerSysProgramAllocate
        /// <summary>
        /// Forwards a program allocation request. pHandle_, pHeader_ and pCodeTypeCount_ are passed
        /// by reference, so anything the selected variant writes into them lands directly in the
        /// caller's variables. dwType_ and dwQueueSize_ are plain inputs and are passed on without
        /// any range check.
        /// </summary>
        public static ErrorData AerSysProgramAllocate(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_HEADER pHeader_, ref tagAER_CODETYPE_COUNT pCodeTypeCount_, int dwType_, int dwQueueSize_)
        {
            ErrorData errorData = new ErrorData();

            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit process, so the branch
            // follows the bitness the process runs as, not the bitness of the operating system or
            // machine. The size is re-read on every call rather than cached.
            if(IntPtr.Size == 4)
            {
                // The ref arguments are forwarded as ref, so the variant writes to the caller's
                // own storage and no copy is made back and forth here.
                errorData = AerSysProgramAllocatex86(hAerCtrl_, ref pHandle_, ref pHeader_, ref pCodeTypeCount_, dwType_, dwQueueSize_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramAllocatex64(hAerCtrl_, ref pHandle_, ref pHeader_, ref pCodeTypeCount_, dwType_, dwQueueSize_);
            }
            else
            {
                // Example: if IntPtr.Size were 16, neither branch would match, so
                // UnknownPlatformErrorFormat is formatted with 16 and thrown. No variant is called
                // and nothing is written through the ref parameters.
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            // The variant's ErrorData is returned as it is. Exceptions thrown inside a variant are
            // not caught here and propagate to the caller unchanged.
            return errorData;
        }
        #endregion
        #region AerSysProgramFree
        /// <summary>
        /// Forwards a free request for the program named by pHandle_. The handle is passed by
        /// reference, so any change the variant makes to the struct is visible in the caller's copy
        /// after the call returns.
        /// </summary>
        public static ErrorData AerSysProgramFree(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerSysProgramFreex86(hAerCtrl_, ref pHandle_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramFreex64(hAerCtrl_, ref pHandle_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerSysProgramGetInfoFromNumber
        /// <summary>
        /// Looks up program information by an integer number. dwNum_ is a plain input and pInfo_ is
        /// filled in place through its reference. This method does not check the returned
        /// ErrorData, so whether pInfo_ holds meaningful data after a failure depends on the
        /// variant.
        /// </summary>
        public static ErrorData AerSysProgramGetInfoFromNumber(IntPtr hAerCtrl_, int dwNum_, ref tagAER_PROG_INFO pInfo_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerSysProgramGetInfoFromNumberx86(hAerCtrl_, dwNum_, ref pInfo_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramGetInfoFromNumberx64(hAerCtrl_, dwNum_, ref pInfo_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerSysProgramGetInfoFromHandle
        /// <summary>
        /// Fills the same tagAER_PROG_INFO type as AerSysProgramGetInfoFromNumber, but identifies
        /// the program by handle rather than by number. Both pHandle_ and pInfo_ travel by
        /// reference.
        /// </summary>
        public static ErrorData AerSysProgramGetInfoFromHandle(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_INFO pInfo_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerSysProgramGetInfoFromHandlex86(hAerCtrl_, ref pHandle_, ref pInfo_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramGetInfoFromHandlex64(hAerCtrl_, ref pHandle_, ref pInfo_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerSysProgramGetNumber
        /// <summary>
        /// The value for the program behind pHandle_ comes back in pdw960ProgNum_. That int is
        /// passed by reference, so the caller's variable receives whatever the selected variant
        /// writes.
        /// </summary>
        public static ErrorData AerSysProgramGetNumber(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref int pdw960ProgNum_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerSysProgramGetNumberx86(hAerCtrl_, ref pHandle_, ref pdw960ProgNum_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramGetNumberx64(hAerCtrl_, ref pHandle_, ref pdw960ProgNum_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerSysProgramLoadLabel
        /// <summary>
        /// pLabelInfo_ is passed by reference in both directions. The caller's struct goes in with
        /// whatever fields it already holds and comes back with any fields the variant sets.
        /// </summary>
        public static ErrorData AerSysProgramLoadLabel(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_LABEL_INFO pLabelInfo_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerSysProgramLoadLabelx86(hAerCtrl_, ref pHandle_, ref pLabelInfo_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramLoadLabelx64(hAerCtrl_, ref pHandle_, ref pLabelInfo_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerSysProgramSetBreakPoint
        /// <summary>
        /// dwLineUser_ and dwOn_Off_ are plain ints, so only ErrorData flows back. No range check
        /// is applied to either value; for example, a negative line number reaches the variant
        /// exactly as given.
        /// </summary>
        public static ErrorData AerSysProgramSetBreakPoint(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLineUser_, int dwOn_Off_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerSysProgramSetBreakPointx86(hAerCtrl_, ref pHandle_, dwLineUser_, dwOn_Off_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramSetBreakPointx64(hAerCtrl_, ref pHandle_, dwLineUser_, dwOn_Off_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerSysProgramGetBreakPoint
        /// <summary>
        /// Read counterpart to AerSysProgramSetBreakPoint for the line in dwLineUser_. The result
        /// arrives in pbOn_, a bool passed by reference.
        /// </summary>
        public static ErrorData AerSysProgramGetBreakPoint(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLineUser_, ref bool pbOn_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerSysProgramGetBreakPointx86(hAerCtrl_, ref pHandle_, dwLineUser_, ref pbOn_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramGetBreakPointx64(hAerCtrl_, ref pHandle_, dwLineUser_, ref pbOn_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerSysProgramGetLine
        /// <summary>
        /// pCode_ is an IntPtr passed by reference, so the result is a raw address rather than a
        /// managed object. This method neither checks nor copies what the address refers to;
        /// reading through it is left to the caller.
        /// </summary>
        public static ErrorData AerSysProgramGetLine(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLine960_, ref IntPtr pCode_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                // The 32-bit variant receives the same four arguments in the same order; only the
                // suffix of the called method differs between the branches.
                errorData = AerSysProgramGetLinex86(hAerCtrl_, ref pHandle_, dwLine960_, ref pCode_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramGetLinex64(hAerCtrl_, ref pHandle_, dwLine960_, ref pCode_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerSysProgramGetLabel
        /// <summary>
        /// dwIndex_ selects a label, and the result is written into pLabelInfo_, the same struct
        /// type that AerSysProgramLoadLabel uses.
        /// </summary>
        public static ErrorData AerSysProgramGetLabel(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwIndex_, ref tagAER_PROG_LABEL_INFO pLabelInfo_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerSysProgramGetLabelx86(hAerCtrl_, ref pHandle_, dwIndex_, ref pLabelInfo_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramGetLabelx64(hAerCtrl_, ref pHandle_, dwIndex_, ref pLabelInfo_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerSysProgramGetLineArray
        /// <summary>
        /// Range form of AerSysProgramGetLine. dwLine960Start_ and dwLine960End_ are forwarded in
        /// that order with no check that start does not exceed end, and the resulting address comes
        /// back through pCodes_.
        /// </summary>
        public static ErrorData AerSysProgramGetLineArray(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLine960Start_, int dwLine960End_, ref IntPtr pCodes_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerSysProgramGetLineArrayx86(hAerCtrl_, ref pHandle_, dwLine960Start_, dwLine960End_, ref pCodes_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerSysProgramGetLineArrayx64(hAerCtrl_, ref pHandle_, dwLine960Start_, dwLine960End_, ref pCodes_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramAssociate
        /// <summary>
        /// Pairs the program in pHandle_ with the task number iTask_. iTask_ is forwarded
        /// unchecked, so which task numbers are valid is decided by the variant.
        /// </summary>
        public static ErrorData AerTaskProgramAssociate(IntPtr hAerCtrl_, int iTask_, ref tagAER_PROG_HANDLE pHandle_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramAssociatex86(hAerCtrl_, iTask_, ref pHandle_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramAssociatex64(hAerCtrl_, iTask_, ref pHandle_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramSetLineUser
        /// <summary>
        /// Write side of the pair with AerTaskProgramGetLineUser. The line value is passed in as a
        /// plain int, so nothing but ErrorData returns.
        /// </summary>
        public static ErrorData AerTaskProgramSetLineUser(IntPtr hAerCtrl_, int iTask_, int dwLineUser_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramSetLineUserx86(hAerCtrl_, iTask_, dwLineUser_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramSetLineUserx64(hAerCtrl_, iTask_, dwLineUser_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramGetLineUser
        /// <summary>
        /// Read side of the pair with AerTaskProgramSetLineUser. The current value is written into
        /// pdwLineUser_ through its reference.
        /// </summary>
        public static ErrorData AerTaskProgramGetLineUser(IntPtr hAerCtrl_, int iTask_, ref int pdwLineUser_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramGetLineUserx86(hAerCtrl_, iTask_, ref pdwLineUser_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramGetLineUserx64(hAerCtrl_, iTask_, ref pdwLineUser_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramExecute
        /// <summary>
        /// dwType_ is forwarded as an unvalidated int; the meaning of its values is defined outside
        /// this wrapper.
        /// </summary>
        public static ErrorData AerTaskProgramExecute(IntPtr hAerCtrl_, int iTask_, int dwType_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramExecutex86(hAerCtrl_, iTask_, dwType_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramExecutex64(hAerCtrl_, iTask_, dwType_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramPause
        /// <summary>
        /// Pause request for iTask_. Unlike AerTaskProgramPauseWait, it carries no timeout
        /// argument.
        /// </summary>
        public static ErrorData AerTaskProgramPause(IntPtr hAerCtrl_, int iTask_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramPausex86(hAerCtrl_, iTask_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramPausex64(hAerCtrl_, iTask_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramPauseWait
        /// <summary>
        /// Waiting form of the pause call. dwTimeoutMsec_ is passed through unchanged, so whether
        /// zero or negative values have a special meaning is decided by the variant, not here.
        /// </summary>
        public static ErrorData AerTaskProgramPauseWait(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramPauseWaitx86(hAerCtrl_, iTask_, dwTimeoutMsec_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramPauseWaitx64(hAerCtrl_, iTask_, dwTimeoutMsec_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramStop
        /// <summary>
        /// Stop request for one task number. AerTaskProgramStopWait is the same call plus a
        /// millisecond timeout.
        /// </summary>
        public static ErrorData AerTaskProgramStop(IntPtr hAerCtrl_, int iTask_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramStopx86(hAerCtrl_, iTask_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramStopx64(hAerCtrl_, iTask_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramStopWait
        /// <summary>
        /// Adds dwTimeoutMsec_ to the stop call. As with every timeout in this file, the value is
        /// not clamped or converted before it is forwarded.
        /// </summary>
        public static ErrorData AerTaskProgramStopWait(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramStopWaitx86(hAerCtrl_, iTask_, dwTimeoutMsec_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramStopWaitx64(hAerCtrl_, iTask_, dwTimeoutMsec_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramMStop
        /// <summary>
        /// Takes mTasks_ instead of a single iTask_ and forwards it as an int without interpreting
        /// it.
        /// </summary>
        public static ErrorData AerTaskProgramMStop(IntPtr hAerCtrl_, int mTasks_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramMStopx86(hAerCtrl_, mTasks_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramMStopx64(hAerCtrl_, mTasks_);
            }
            else
            {
                // Same failure path as every other method here: an unsupported pointer size throws
                // before either variant is reached.
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramMStopWait
        /// <summary>
        /// Combines mTasks_ with a millisecond timeout, in the same way that AerTaskProgramStopWait
        /// extends AerTaskProgramStop.
        /// </summary>
        public static ErrorData AerTaskProgramMStopWait(IntPtr hAerCtrl_, int mTasks_, int dwTimeoutMsec_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramMStopWaitx86(hAerCtrl_, mTasks_, dwTimeoutMsec_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramMStopWaitx64(hAerCtrl_, mTasks_, dwTimeoutMsec_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramResetSafe
        /// <summary>
        /// Only the controller handle and the task number are forwarded; any effect comes entirely
        /// from the selected variant.
        /// </summary>
        public static ErrorData AerTaskProgramResetSafe(IntPtr hAerCtrl_, int iTask_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramResetSafex86(hAerCtrl_, iTask_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramResetSafex64(hAerCtrl_, iTask_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramDisassociate
        /// <summary>
        /// Opposite in argument terms to AerTaskProgramAssociate: only the task number is sent,
        /// with no program handle.
        /// </summary>
        public static ErrorData AerTaskProgramDisassociate(IntPtr hAerCtrl_, int iTask_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramDisassociatex86(hAerCtrl_, iTask_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramDisassociatex64(hAerCtrl_, iTask_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramIsExecuting
        /// <summary>
        /// Reports through pIsExecuting_, which is an int passed by reference rather than a bool,
        /// so callers must test the integer themselves.
        /// </summary>
        public static ErrorData AerTaskProgramIsExecuting(IntPtr hAerCtrl_, int iTask_, ref int pIsExecuting_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramIsExecutingx86(hAerCtrl_, iTask_, ref pIsExecuting_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramIsExecutingx64(hAerCtrl_, iTask_, ref pIsExecuting_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskGetTaskState
        /// <summary>
        /// Writes the task's state code into pdwTaskState_. That int has the same type as the
        /// dwTaskState_ parameter taken by AerTaskGetTaskStateName and AerTaskIsTaskStateValid, so
        /// it can be passed straight to either one.
        /// </summary>
        public static ErrorData AerTaskGetTaskState(IntPtr hAerCtrl_, int iTask_, ref int pdwTaskState_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskGetTaskStatex86(hAerCtrl_, iTask_, ref pdwTaskState_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskGetTaskStatex64(hAerCtrl_, iTask_, ref pdwTaskState_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskGetTaskStateName
        /// <summary>
        /// pszName_ is a StringBuilder created by the caller. Because it is a reference type, the
        /// same instance reaches the variant. ulNameBytes_ is forwarded separately, and keeping it
        /// consistent with the builder's capacity is the caller's responsibility.
        /// </summary>
        public static ErrorData AerTaskGetTaskStateName(IntPtr hAerCtrl_, int dwTaskState_, StringBuilder pszName_, int ulNameBytes_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskGetTaskStateNamex86(hAerCtrl_, dwTaskState_, pszName_, ulNameBytes_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskGetTaskStateNamex64(hAerCtrl_, dwTaskState_, pszName_, ulNameBytes_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskIsTaskStateValid
        /// <summary>
        /// Checks the state code dwTaskState_ and returns the answer in pbIsValid_, a bool passed
        /// by reference.
        /// </summary>
        public static ErrorData AerTaskIsTaskStateValid(IntPtr hAerCtrl_, int dwTaskState_, ref bool pbIsValid_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskIsTaskStateValidx86(hAerCtrl_, dwTaskState_, ref pbIsValid_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskIsTaskStateValidx64(hAerCtrl_, dwTaskState_, ref pbIsValid_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskImmediateExecuteLines
        /// <summary>
        /// pCodePackets_ is an address passed by reference together with the count dwNumLines_. The
        /// wrapper does not verify that the count matches what the address covers.
        /// </summary>
        public static ErrorData AerTaskImmediateExecuteLines(IntPtr hAerCtrl_, int iTask_, ref IntPtr pCodePackets_, int dwNumLines_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskImmediateExecuteLinesx86(hAerCtrl_, iTask_, ref pCodePackets_, dwNumLines_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskImmediateExecuteLinesx64(hAerCtrl_, iTask_, ref pCodePackets_, dwNumLines_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskImmediateGetLines
        /// <summary>
        /// Both the address pCode_ and the count dwNumLines_ are passed by reference, so the
        /// variant can change either one. The caller should read both values after the call.
        /// </summary>
        public static ErrorData AerTaskImmediateGetLines(IntPtr hAerCtrl_, int iTask_, ref IntPtr pCode_, ref int dwNumLines_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskImmediateGetLinesx86(hAerCtrl_, iTask_, ref pCode_, ref dwNumLines_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskImmediateGetLinesx64(hAerCtrl_, iTask_, ref pCode_, ref dwNumLines_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskImmediateRegularSetMode
        /// <summary>
        /// Sets an int mode for iTask_. dwMode_ is forwarded unchecked, and only ErrorData comes
        /// back.
        /// </summary>
        public static ErrorData AerTaskImmediateRegularSetMode(IntPtr hAerCtrl_, int iTask_, int dwMode_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskImmediateRegularSetModex86(hAerCtrl_, iTask_, dwMode_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskImmediateRegularSetModex64(hAerCtrl_, iTask_, dwMode_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskSetRetraceMode
        /// <summary>
        /// Same shape as AerTaskImmediateRegularSetMode and AerTaskSetExecuteMode: a task number
        /// plus an int mode, with nothing returned but ErrorData.
        /// </summary>
        public static ErrorData AerTaskSetRetraceMode(IntPtr hAerCtrl_, int iTask_, int dwMode_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskSetRetraceModex86(hAerCtrl_, iTask_, dwMode_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskSetRetraceModex64(hAerCtrl_, iTask_, dwMode_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskSetExecuteMode
        /// <summary>
        /// The execute-mode int is forwarded as it is. The valid set of values is not enforced by
        /// this method.
        /// </summary>
        public static ErrorData AerTaskSetExecuteMode(IntPtr hAerCtrl_, int iTask_, int dwMode_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskSetExecuteModex86(hAerCtrl_, iTask_, dwMode_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskSetExecuteModex64(hAerCtrl_, iTask_, dwMode_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskOnGosubGetData
        /// <summary>
        /// iIndex_ selects an entry, and pData_, a tagONGOSUB_DATA passed by reference, receives it
        /// in the caller's storage.
        /// </summary>
        public static ErrorData AerTaskOnGosubGetData(IntPtr hAerCtrl_, int iTask_, int iIndex_, ref tagONGOSUB_DATA pData_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskOnGosubGetDatax86(hAerCtrl_, iTask_, iIndex_, ref pData_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskOnGosubGetDatax64(hAerCtrl_, iTask_, iIndex_, ref pData_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskMonitorGetData
        /// <summary>
        /// Same index-and-struct shape as AerTaskOnGosubGetData, but the result type is
        /// tagMONITOR_DATA.
        /// </summary>
        public static ErrorData AerTaskMonitorGetData(IntPtr hAerCtrl_, int iTask_, int iIndex_, ref tagMONITOR_DATA pData_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskMonitorGetDatax86(hAerCtrl_, iTask_, iIndex_, ref pData_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskMonitorGetDatax64(hAerCtrl_, iTask_, iIndex_, ref pData_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskSetLargeProgramExecutionActive
        /// <summary>
        /// bIsActive_ is a plain bool input for iTask_; no value flows back apart from ErrorData.
        /// </summary>
        public static ErrorData AerTaskSetLargeProgramExecutionActive(IntPtr hAerCtrl_, int iTask_, bool bIsActive_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskSetLargeProgramExecutionActivex86(hAerCtrl_, iTask_, bIsActive_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskSetLargeProgramExecutionActivex64(hAerCtrl_, iTask_, bIsActive_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramRunFile
        /// <summary>
        /// szProgramPath_ is passed straight to the variant, so a null or empty path is not
        /// rejected here. bRunAsLargeProgram_ is forwarded alongside it as a plain bool.
        /// </summary>
        public static ErrorData AerTaskProgramRunFile(IntPtr hAerCtrl_, int iTask_, string szProgramPath_, bool bRunAsLargeProgram_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramRunFilex86(hAerCtrl_, iTask_, szProgramPath_, bRunAsLargeProgram_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramRunFilex64(hAerCtrl_, iTask_, szProgramPath_, bRunAsLargeProgram_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramRunString
        /// <summary>
        /// Forwards the text in szCode_ unchanged. AerTaskProgramRunFile takes a path instead of
        /// program text.
        /// </summary>
        public static ErrorData AerTaskProgramRunString(IntPtr hAerCtrl_, int iTask_, string szCode_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramRunStringx86(hAerCtrl_, iTask_, szCode_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramRunStringx64(hAerCtrl_, iTask_, szCode_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramLoadFile
        /// <summary>
        /// Takes szProgram_ and no large-program flag, which distinguishes its argument list from
        /// AerTaskProgramRunFile.
        /// </summary>
        public static ErrorData AerTaskProgramLoadFile(IntPtr hAerCtrl_, int iTask_, string szProgram_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramLoadFilex86(hAerCtrl_, iTask_, szProgram_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramLoadFilex64(hAerCtrl_, iTask_, szProgram_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskImmediateExecuteStringWait
        /// <summary>
        /// pszCommand_ is forwarded as it is for iTask_; this method does no trimming or validation
        /// of the text.
        /// </summary>
        public static ErrorData AerTaskImmediateExecuteStringWait(IntPtr hAerCtrl_, int iTask_, string pszCommand_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskImmediateExecuteStringWaitx86(hAerCtrl_, iTask_, pszCommand_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskImmediateExecuteStringWaitx64(hAerCtrl_, iTask_, pszCommand_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskImmediateStopWait
        /// <summary>
        /// Only the controller handle and task number are sent. Despite its waiting counterparts
        /// elsewhere in the file, this call takes no timeout argument.
        /// </summary>
        public static ErrorData AerTaskImmediateStopWait(IntPtr hAerCtrl_, int iTask_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskImmediateStopWaitx86(hAerCtrl_, iTask_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskImmediateStopWaitx64(hAerCtrl_, iTask_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramSetQueueMode
        /// <summary>
        /// Both bQueueModeOn_ and dwTimeoutMsec_ are plain inputs, so switching the mode on or off
        /// uses the same call with only the bool changed.
        /// </summary>
        public static ErrorData AerTaskProgramSetQueueMode(IntPtr hAerCtrl_, int iTask_, bool bQueueModeOn_, int dwTimeoutMsec_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramSetQueueModex86(hAerCtrl_, iTask_, bQueueModeOn_, dwTimeoutMsec_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramSetQueueModex64(hAerCtrl_, iTask_, bQueueModeOn_, dwTimeoutMsec_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramSendCommand
        /// <summary>
        /// Two results come back by reference: pdReturnValue_ and pbReturnValueDetected_. Both are
        /// written to the caller's variables, and the combinations that can occur are determined by
        /// the variant.
        /// </summary>
        public static ErrorData AerTaskProgramSendCommand(IntPtr hAerCtrl_, int iTask_, string szCommand_, ref double pdReturnValue_, ref bool pbReturnValueDetected_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramSendCommandx86(hAerCtrl_, iTask_, szCommand_, ref pdReturnValue_, ref pbReturnValueDetected_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramSendCommandx64(hAerCtrl_, iTask_, szCommand_, ref pdReturnValue_, ref pbReturnValueDetected_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramWaitDone
        /// <summary>
        /// Waits on iTask_ with dwTimeoutMsec_ forwarded unchanged; the wrapper itself does no
        /// waiting or timing.
        /// </summary>
        public static ErrorData AerTaskProgramWaitDone(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramWaitDonex86(hAerCtrl_, iTask_, dwTimeoutMsec_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramWaitDonex64(hAerCtrl_, iTask_, dwTimeoutMsec_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramWaitForQueueEmpty
        /// <summary>
        /// Same task-plus-timeout argument list as AerTaskProgramWaitDone. Any blocking happens
        /// inside the selected variant, not in this method.
        /// </summary>
        public static ErrorData AerTaskProgramWaitForQueueEmpty(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramWaitForQueueEmptyx86(hAerCtrl_, iTask_, dwTimeoutMsec_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramWaitForQueueEmptyx64(hAerCtrl_, iTask_, dwTimeoutMsec_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramGetLastQueuedLineNumber
        /// <summary>
        /// The line number is written into pdwLineNumber_ through its reference for the given task.
        /// </summary>
        public static ErrorData AerTaskProgramGetLastQueuedLineNumber(IntPtr hAerCtrl_, int iTask_, ref int pdwLineNumber_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramGetLastQueuedLineNumberx86(hAerCtrl_, iTask_, ref pdwLineNumber_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramGetLastQueuedLineNumberx64(hAerCtrl_, iTask_, ref pdwLineNumber_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskProgramSendQueueCommand
        /// <summary>
        /// szTextLine_ is forwarded unchanged. Compare AerTaskProgramSendCommand, which sends text
        /// but also returns values by reference.
        /// </summary>
        public static ErrorData AerTaskProgramSendQueueCommand(IntPtr hAerCtrl_, int iTask_, string szTextLine_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskProgramSendQueueCommandx86(hAerCtrl_, iTask_, szTextLine_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskProgramSendQueueCommandx64(hAerCtrl_, iTask_, szTextLine_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
        #region AerTaskStatusGetName
        /// <summary>
        /// The only method in this file that takes no controller handle. It forwards
        /// dwTaskStatusWord_, dwBit_ and the caller's StringBuilder pszName_, and the same
        /// StringBuilder instance receives any text the variant writes.
        /// </summary>
        public static ErrorData AerTaskStatusGetName(int dwTaskStatusWord_, int dwBit_, StringBuilder pszName_)
        {
            ErrorData errorData = new ErrorData();

            if(IntPtr.Size == 4)
            {
                errorData = AerTaskStatusGetNamex86(dwTaskStatusWord_, dwBit_, pszName_);
            }
            else if(IntPtr.Size == 8)
            {
                errorData = AerTaskStatusGetNamex64(dwTaskStatusWord_, dwBit_, pszName_);
            }
            else
            {
                // Even without a controller handle, the pointer-size rule still applies, and an
                // unsupported size throws here as it does in every other method.
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorData;
        }
        #endregion
    }
}
