/*
 * Routes each status, drive-command and program-header request to one of two suffixed counterparts
 * chosen by the pointer width of the running process: the x86 variant when IntPtr.Size is 4 and
 * the x64 variant when it is 8. Every method has the same shape. It starts from a default result,
 * calls exactly one variant with its arguments passed through unchanged, and returns what that
 * variant returned. Any other pointer size raises a BadImageFormatException whose message is built
 * from the shared UnknownPlatformErrorFormat string. These methods keep no state of their own
 * between calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Garvaren.A3200.SystemDLLWrapper
{
    internal static partial class Wrapper
    {
        #region Methods

        /// <summary>
        /// <para>Get the peak current rating of an amplifier.</para>
        /// </summary>
        public static ErrorData AerStatusGetAmpPeakRating(IntPtr hAerCtrl_, int iAxis_, ref float pdwPeakRating_)
        {
            // The default ErrorData is only a placeholder. Both non-throwing branches overwrite
            // it, and the throwing branch never returns, so this initial value can never reach the
            // caller.
            ErrorData nResult = new ErrorData();
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one. It does not change while
            // the process runs, so every call from a given process takes the same branch.
            if (IntPtr.Size == 4)
            {
                // The ref argument is forwarded as ref, so whatever the x86 variant writes into
                // pdwPeakRating_ lands directly in the caller's variable. The wrapper itself never
                // reads or assigns it.
                nResult = AerStatusGetAmpPeakRatingx86(hAerCtrl_, iAxis_, ref pdwPeakRating_);
            }
            else if (IntPtr.Size == 8)
            {
                // The x64 variant gets exactly the same arguments as the x86 one. The two branches
                // differ only in which variant is called, so any change to the argument list has
                // to be made in both.
                nResult = AerStatusGetAmpPeakRatingx64(hAerCtrl_, iAxis_, ref pdwPeakRating_);
            }
            else
            {
                // Reached only when the pointer size is neither 4 nor 8. The size is substituted
                // into the format string, so a 16-byte pointer would put 16 into the message. The
                // caller gets an exception instead of an ErrorData result.
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            // Returned as received: the wrapper does not inspect or translate the error code, so
            // checking it is left to the caller.
            return nResult;
        }

        /// <summary>
        /// <para>Get the drive card's computational cycle rate.</para>
        /// </summary>
        public static ErrorData AerStatusGetAxisServoRate(IntPtr hAerCtrl_, int iAxis_, ref int pdwServoRate_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // The servo rate comes back through the int ref. The wrapper never assigns
                // pdwServoRate_, so whatever value the caller's variable ends up holding comes
                // only from the callee.
                nResult = AerStatusGetAxisServoRatex86(hAerCtrl_, iAxis_, ref pdwServoRate_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetAxisServoRatex64(hAerCtrl_, iAxis_, ref pdwServoRate_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Updates the machine lists of static drive values.</para>
        /// </summary>
        public static ErrorData AerStatusUpdateStaticDriveInfo(IntPtr hAerCtrl_)
        {
            // Only the controller handle is taken, and it is not validated here. A zero handle is
            // forwarded as is, and any exception thrown by the called variant propagates because
            // no try/catch surrounds the calls.
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                nResult = AerStatusUpdateStaticDriveInfox86(hAerCtrl_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusUpdateStaticDriveInfox64(hAerCtrl_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
           
            return nResult;
        }

        /// <summary>
        /// <para>Gets a drive information block from the drive's amplifier.</para>
        /// </summary>
        public static ErrorData AerStatusGetDriveInfoBlock(IntPtr hAerCtrl_, int dwDriveInfoBlockNum_, int iAxis_, ref tagDIG_DRIVE_INFO_BLOCK pInfoBlock_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // The struct is passed by ref, so the callee works on the caller's own
                // tagDIG_DRIVE_INFO_BLOCK rather than a copy. dwDriveInfoBlockNum_ and iAxis_ are
                // forwarded unchanged and in the same order on both branches.
                nResult = AerStatusGetDriveInfoBlockx86(hAerCtrl_, dwDriveInfoBlockNum_, iAxis_, ref pInfoBlock_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetDriveInfoBlockx64(hAerCtrl_, dwDriveInfoBlockNum_, iAxis_, ref pInfoBlock_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Gets a drive information block from the drive's amplifier.</para>
        /// </summary>
        public static ErrorData AerStatusGetDriveInfoBlockEx(IntPtr hAerCtrl_, int dwDriveInfoBlockNum_, int iAxis_, ref int pdwOne_, ref int pdwTwo_, ref int pdwThree_, ref int pdwFour_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // Unlike AerStatusGetDriveInfoBlock, results come back through four separate int
                // refs instead of a struct. All four share the int type, so swapping two of them
                // in either branch would still compile but would silently swap the returned
                // values.
                nResult = AerStatusGetDriveInfoBlockExx86(hAerCtrl_, dwDriveInfoBlockNum_, iAxis_, ref pdwOne_, ref pdwTwo_, ref pdwThree_, ref pdwFour_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetDriveInfoBlockExx64(hAerCtrl_, dwDriveInfoBlockNum_, iAxis_, ref pdwOne_, ref pdwTwo_, ref pdwThree_, ref pdwFour_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return nResult;
        }

        /// <summary>
        /// <para>Gets any static or dynamic drive information item for a list of axes.</para>
        /// </summary>
        public static ErrorData AerStatusGetDriveInfoItems(IntPtr hAerCtrl_, int mAxes_, int dwItemCode_, int dwAdditionalData_, [In, Out] double[] pdItemValues_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // pdItemValues_ is an array, which is a reference type, so the callee works on the
                // caller's own array and any values it stores are visible after return. The
                // wrapper neither allocates the array nor checks its length against mAxes_.
                nResult = AerStatusGetDriveInfoItemsx86(hAerCtrl_, mAxes_, dwItemCode_, dwAdditionalData_, pdItemValues_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetDriveInfoItemsx64(hAerCtrl_, mAxes_, dwItemCode_, dwAdditionalData_, pdItemValues_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Gets any static or dynamic drive information item for any axis.</para>
        /// </summary>
        public static ErrorData AerStatusGetDriveInfoItem(IntPtr hAerCtrl_, int iAxis_, int dwItemCode_, int dwAdditionalData_, ref double pdItemValue_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // This is the single-axis form of AerStatusGetDriveInfoItems. It takes one double
                // by ref instead of an array, with the same item code and additional-data
                // arguments forwarded unchanged.
                nResult = AerStatusGetDriveInfoItemx86(hAerCtrl_, iAxis_, dwItemCode_, dwAdditionalData_, ref pdItemValue_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetDriveInfoItemx64(hAerCtrl_, iAxis_, dwItemCode_, dwAdditionalData_, ref pdItemValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Gets various types of information items over a list of axes.</para>
        /// </summary>
        public static ErrorData AerStatusGetItems(IntPtr hAerCtrl_, int nItems_, [In, Out] short[] wItemAxes_, [In, Out] short[] wItemCodes_, [In, Out] int[] dwItemExtras_, [In, Out] double[] dItemValues_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // nItems_ is forwarded as a count alongside four parallel arrays, and no length
                // check happens here. For example, with nItems_ equal to 3, making each array hold
                // at least 3 entries is left to the caller and the callee.
                nResult = AerStatusGetItemsx86(hAerCtrl_, nItems_, wItemAxes_, wItemCodes_, dwItemExtras_, dItemValues_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetItemsx64(hAerCtrl_, nItems_, wItemAxes_, wItemCodes_, dwItemExtras_, dItemValues_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Gets various types of information items.</para>
        /// </summary>
        public static ErrorData AerStatusGetItem(IntPtr hAerCtrl_, short wAxis_, short wItemCode_, int dwItemExtra_, ref double pdItemValue_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // Unlike the int-typed axis arguments elsewhere in this class, the axis and item
                // code here are short. This matches the short arrays wItemAxes_ and wItemCodes_
                // used by AerStatusGetItems.
                nResult = AerStatusGetItemx86(hAerCtrl_, wAxis_, wItemCode_, dwItemExtra_, ref pdItemValue_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetItemx64(hAerCtrl_, wAxis_, wItemCode_, dwItemExtra_, ref pdItemValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            
            return nResult;
        }

        /// <summary>
        /// <para>Test to see if AerStatusGetItem and AerStatusGetItems are supported by the controller DLL version. </para>
        /// </summary>
        public static ErrorData AerStatusTestGetItemsMax(IntPtr hAerCtrl_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // This call has no output arguments, so its whole outcome is reported through the
                // returned ErrorData alone.
                nResult = AerStatusTestGetItemsMaxx86(hAerCtrl_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusTestGetItemsMaxx64(hAerCtrl_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            
            return nResult;
        }

        /// <summary>
        /// <para>Gets the status of all the tasks in a single function call.</para>
        /// </summary>
        public static ErrorData AerStatusGetAllTaskStatus(IntPtr hAerCtrl_, [In, Out] AER_ALL_TASK_DATA[] pData_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // No count argument travels with pData_, so the wrapper says nothing about how
                // many AER_ALL_TASK_DATA entries are used. The caller's array is handed over as
                // is.
                nResult = AerStatusGetAllTaskStatusx86(hAerCtrl_, pData_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetAllTaskStatusx64(hAerCtrl_, pData_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Returns the state and status information for a group of task variables with a single function call.</para>
        /// </summary>
        public static ErrorData AerStatusGetTaskInfo(IntPtr hAerCtrl_, int mTask_, [In, Out] tagAER_TASK_DATA[] pData_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // AerStatusGetTaskInfo and AerStatusGetTaskInfoInternal fill the same
                // tagAER_TASK_DATA array type. This one passes mTask_ in the position where the
                // internal form passes dwMask_.
                nResult = AerStatusGetTaskInfox86(hAerCtrl_, mTask_, pData_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetTaskInfox64(hAerCtrl_, mTask_, pData_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Returns the selected contents of the task information structure.</para>
        /// </summary>
        public static ErrorData AerStatusGetTaskInfoInternal(IntPtr hAerCtrl_, int dwMask_, [In, Out] tagAER_TASK_DATA[] pData_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // dwMask_ is forwarded untouched; the wrapper does not interpret or restrict which
                // bits are set in it.
                nResult = AerStatusGetTaskInfoInternalx86(hAerCtrl_, dwMask_, pData_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetTaskInfoInternalx64(hAerCtrl_, dwMask_, pData_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;

        }

        /// <summary>
        /// <para>Returns the state and status information for a group of axis variables with a single function call.</para>
        /// </summary>
        public static ErrorData AerStatusGetAxisInfoD(IntPtr hAerCtrl_, int mAxis_, [In, Out] tagAER_AXIS_DATAD[] pData_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // The tagAER_AXIS_DATAD array belongs to the caller and is passed by reference.
                // Whatever the callee writes into its elements is visible after return, with no
                // copying in between.
                nResult = AerStatusGetAxisInfoDx86(hAerCtrl_, mAxis_, pData_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetAxisInfoDx64(hAerCtrl_, mAxis_, pData_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Returns analog and digital input/output information in a single call.</para>
        /// </summary>
        public static ErrorData AerStatusGetAxisInfoIOEx(IntPtr hAerCtrl_, int mAxis_, [In, Out] double[] pdAnalogIn0_, [In, Out] double[] pdAnalogIn1_, [In, Out] int[] pdwDigitalIn_, [In, Out] int[] pdwDigitalOut_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // Four output arrays are forwarded in a fixed order: two double arrays, then two
                // int arrays. Because the arrays share types pairwise, swapping pdAnalogIn0_ and
                // pdAnalogIn1_ in one branch would compile and misroute data in only that process
                // width.
                nResult = AerStatusGetAxisInfoIOExx86(hAerCtrl_, mAxis_, pdAnalogIn0_, pdAnalogIn1_, pdwDigitalIn_, pdwDigitalOut_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetAxisInfoIOExx64(hAerCtrl_, mAxis_, pdAnalogIn0_, pdAnalogIn1_, pdwDigitalIn_, pdwDigitalOut_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Retrieves data selected from the specified axis position information.</para>
        /// </summary>
        public static ErrorData AerStatusGetAxisInfoPosition(IntPtr hAerCtrl_, int mAxis_, int dwUnits_, [In, Out] double[] pdPosition_, [In, Out] double[] pdPositionCmd_, [In, Out] double[] pdPositionCal_, [In, Out] double[] pdAuxEncoderPos_, [In, Out] double[] pdAvgVelocity_, [In, Out] double[] pdPosProgCmdUserUnits_, [In, Out] double[] pdFixtureOffsetUserUnits_, [In, Out] double[] pdTargetPosUserUnits_, [In, Out] double[] pdAvgVelocityUserUnits_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // Nine double arrays follow mAxis_ and dwUnits_. Since all of them have the same
                // type, the compiler cannot catch an out-of-order argument, so both branch calls
                // must list them in identical order.
                nResult = AerStatusGetAxisInfoPositionx86(hAerCtrl_, mAxis_, dwUnits_, pdPosition_, pdPositionCmd_, pdPositionCal_, pdAuxEncoderPos_, pdAvgVelocity_, pdPosProgCmdUserUnits_, pdFixtureOffsetUserUnits_, pdTargetPosUserUnits_, pdAvgVelocityUserUnits_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetAxisInfoPositionx64(hAerCtrl_, mAxis_, dwUnits_, pdPosition_, pdPositionCmd_, pdPositionCal_, pdAuxEncoderPos_, pdAvgVelocity_, pdPosProgCmdUserUnits_, pdFixtureOffsetUserUnits_, pdTargetPosUserUnits_, pdAvgVelocityUserUnits_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            
            return nResult;
        }

        /// <summary>
        /// <para>Retrieves current status and fault/limit indicators for the specified axis.</para>
        /// </summary>
        public static ErrorData AerStatusGetAxisInfoStatus(IntPtr hAerCtrl_, int mAxis_, [In, Out] int[] pdwDriveStatus_, [In, Out] int[] pdwAxisStatus_, [In, Out] int[] pdwFault_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // The drive status, axis status and fault arrays are all int[]. Their order in
                // both calls decides which caller array receives which word.
                nResult = AerStatusGetAxisInfoStatusx86(hAerCtrl_, mAxis_, pdwDriveStatus_, pdwAxisStatus_, pdwFault_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetAxisInfoStatusx64(hAerCtrl_, mAxis_, pdwDriveStatus_, pdwAxisStatus_, pdwFault_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            
            return nResult;
        }

        /// <summary>
        /// <para>Retrieves selected status data for a task.</para>
        /// </summary>
        public static ErrorData AerStatusGetTaskInfoStatus(IntPtr hAerCtrl_, int mTask_, [In, Out] int[] pdwTaskStatus0_, [In, Out] int[] pdwTaskStatus1_, [In, Out] int[] pdwTaskStatus2_, [In, Out] int[] pdwTaskMode_, [In, Out] int[] pdwTaskState_, ref ErrorData pFault_, ref ErrorData pdwWarning_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // Fault and warning come back as two ErrorData refs that are separate from the
                // returned nResult. The wrapper merges none of them, so a caller who cares about
                // all three must check each one.
                nResult = AerStatusGetTaskInfoStatusx86(hAerCtrl_, mTask_, pdwTaskStatus0_, pdwTaskStatus1_, pdwTaskStatus2_, pdwTaskMode_, pdwTaskState_, ref pFault_, ref pdwWarning_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetTaskInfoStatusx64(hAerCtrl_, mTask_, pdwTaskStatus0_, pdwTaskStatus1_, pdwTaskStatus2_, pdwTaskMode_, pdwTaskState_, ref pFault_, ref pdwWarning_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            
            return nResult;
        }

        /// <summary>
        /// <para>Returns program related status information for the specified tasks.</para>
        /// </summary>
        public static ErrorData AerStatusGetTaskInfoProgram(IntPtr hAerCtrl_, int mTask_, [In, Out] int[] pdwCallStackDepth_, [In, Out] int[] pdwCurrentProgNumber_, [In, Out] int[] pdwCurrentLine960_, [In, Out] int[] pdwCurrentLineUser_, [In, Out] int[] pdwCurrentPriorityLevel_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // Five int arrays receive per-task program data. As in the other array calls, the
                // wrapper neither sizes them nor relates their lengths to mTask_.
                nResult = AerStatusGetTaskInfoProgramx86(hAerCtrl_, mTask_, pdwCallStackDepth_, pdwCurrentProgNumber_, pdwCurrentLine960_, pdwCurrentLineUser_, pdwCurrentPriorityLevel_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetTaskInfoProgramx64(hAerCtrl_, mTask_, pdwCallStackDepth_, pdwCurrentProgNumber_, pdwCurrentLine960_, pdwCurrentLineUser_, pdwCurrentPriorityLevel_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            
            return nResult;
        }

        /// <summary>
        /// <para>Retrieves the name of the program file that is running in the specified task.</para>
        /// </summary>
        public static ErrorData AerStatusGetProgRunning(IntPtr hAerCtrl_, int iTask_, StringBuilder pszName_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // pszName_ is the caller's own StringBuilder instance, so any text placed in it is
                // read from that same object afterwards. No buffer length travels with it in this
                // call, unlike AerStatusGetProgAssociated.
                nResult = AerStatusGetProgRunningx86(hAerCtrl_, iTask_, pszName_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetProgRunningx64(hAerCtrl_, iTask_, pszName_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            
            return nResult;
        }

        /// <summary>
        /// <para>Retrieves the associated program file for a task.</para>
        /// </summary>
        public static ErrorData AerStatusGetProgAssociated(IntPtr hAerCtrl_, int iTask_, StringBuilder pszFileName_, int ulFileNameBytes_, StringBuilder pszFilePath_, int ulFilePathBytes_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // Each StringBuilder is paired with a byte count that is forwarded without being
                // compared to the builder's capacity. Keeping each pair consistent is left to the
                // caller.
                nResult = AerStatusGetProgAssociatedx86(hAerCtrl_, iTask_, pszFileName_, ulFileNameBytes_, pszFilePath_, ulFilePathBytes_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetProgAssociatedx64(hAerCtrl_, iTask_, pszFileName_, ulFileNameBytes_, pszFilePath_, ulFilePathBytes_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            
            return nResult;
        }

        /// <summary>
        /// <para>Retrieves status, mode, fault and warning information for a group of tasks with a single function call.</para>
        /// </summary>
        public static ErrorData AerStatusGetTaskInfoEx(IntPtr hAerCtrl_, int mTask_, [In, Out] int[] pdwStatus_, [In, Out] int[] pdwStatus2_, [In, Out] int[] pdwStatus3_, [In, Out] int[] pdwMode_, ref ErrorData pFault_, ref ErrorData pdwWarning_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // This has the same shape as AerStatusGetTaskInfoStatus but without the task state
                // array. The three status arrays, the mode array and the two ErrorData refs are
                // forwarded in the same order on both branches.
                nResult = AerStatusGetTaskInfoExx86(hAerCtrl_, mTask_, pdwStatus_, pdwStatus2_, pdwStatus3_, pdwMode_, ref pFault_, ref pdwWarning_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetTaskInfoExx64(hAerCtrl_, mTask_, pdwStatus_, pdwStatus2_, pdwStatus3_, pdwMode_, ref pFault_, ref pdwWarning_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            
            return nResult;
        }

        /// <summary>
        /// <para>Retrieves the last, maximum, minimum and average stopwatch values.</para>
        /// </summary>
        public static ErrorData AerStatusGetStopWatchData(IntPtr hAerCtrl_, [In, Out] int[] pdwLast_, [In, Out] int[] pdwMax_, [In, Out] int[] pdwMin_, [In, Out] int[] pdwAvg_)
        {
            ErrorData nResult = new ErrorData();

            if (IntPtr.Size == 4)
            {
                // The four stopwatch arrays take no axis or task selector; only the controller
                // handle goes with them. The arrays are forwarded in last, max, min, avg order.
                nResult = AerStatusGetStopWatchDatax86(hAerCtrl_, pdwLast_, pdwMax_, pdwMin_, pdwAvg_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetStopWatchDatax64(hAerCtrl_, pdwLast_, pdwMax_, pdwMin_, pdwAvg_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Returns the number of commands still pending (not yet executed) on the specified axis.</para>
        /// </summary>
        public static int AerStatusGetDriveCmdPend(IntPtr hAerCtrl_, int iAxis_)
        {
            // This method returns a plain int rather than ErrorData, so there is no separate error
            // result to inspect. The 0 here is only a starting value, because every path either
            // assigns result or throws.
            int result = 0;
            if (IntPtr.Size == 4)
            {
                result = AerStatusGetDriveCmdPendx86(hAerCtrl_, iAxis_);
            }
            else if (IntPtr.Size == 8)
            {
                result = AerStatusGetDriveCmdPendx64(hAerCtrl_, iAxis_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            // The pending-command count is returned exactly as received from the selected variant.
            return result;
        }

        /// <summary>
        /// <para>Retrieves the data description for a particular variable name.</para>
        /// </summary>
        public static ErrorData AerStatusGetVariableSignalData(IntPtr hAerCtrl_, string pszVariableName_, int iTask_, ref short pwSignal_, ref short pwIndex_, ref int pdwArgument_, ref _PTR_DATA pVarInfo_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // pszVariableName_ is an input string, while the signal, index, argument and
                // _PTR_DATA descriptor all come back through refs into the caller's variables.
                nResult = AerStatusGetVariableSignalDatax86(hAerCtrl_, pszVariableName_, iTask_, ref pwSignal_, ref pwIndex_, ref pdwArgument_, ref pVarInfo_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetVariableSignalDatax64(hAerCtrl_, pszVariableName_, iTask_, ref pwSignal_, ref pwIndex_, ref pdwArgument_, ref pVarInfo_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Retrieves the data description for a particular list of variable names.</para>
        /// </summary>
        public static ErrorData AerStatusGetVariablesSignalData(IntPtr hAerCtrl_, string pszVariableNames_, int dwVariableNamesCount_, [In, Out] int[] iTasks_, [In, Out] short[] pwSignals_, [In, Out] short[] pwIndexes_, [In, Out] int[] pdwArguments_, [In, Out] _PTR_DATA[] pVarInfos_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // All the variable names travel in one string with dwVariableNamesCount_ beside
                // it, and the per-name results land in parallel arrays. How names are separated
                // inside that string is not handled here.
                nResult = AerStatusGetVariablesSignalDatax86(hAerCtrl_, pszVariableNames_, dwVariableNamesCount_, iTasks_, pwSignals_, pwIndexes_, pdwArguments_, pVarInfos_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerStatusGetVariablesSignalDatax64(hAerCtrl_, pszVariableNames_, dwVariableNamesCount_, iTasks_, pwSignals_, pwIndexes_, pdwArguments_, pVarInfos_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Reads data in DSP ram memory.</para>
        /// </summary>
        public static ErrorData AerCommandSendReadDSPMem(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, ref int pdwValue_)
        {
            ErrorData nResult = new ErrorData();

            if (IntPtr.Size == 4)
            {
                // dwType_ and dwAddress_ are forwarded without range checks, and the value read
                // comes back through pdwValue_.
                nResult = AerCommandSendReadDSPMemx86(hAerCtrl_, iAxis_, dwType_, dwAddress_, ref pdwValue_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerCommandSendReadDSPMemx64(hAerCtrl_, iAxis_, dwType_, dwAddress_, ref pdwValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Writes an integer number to the DSP RAM memory.</para>
        /// </summary>
        public static ErrorData AerCommandSendWriteDSPMem(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, int dwValue_)
        {
            ErrorData nResult = new ErrorData();

            if (IntPtr.Size == 4)
            {
                // This is the write counterpart of AerCommandSendReadDSPMem. dwValue_ is passed by
                // value, so nothing but the ErrorData comes back to the caller.
                nResult = AerCommandSendWriteDSPMemx86(hAerCtrl_, iAxis_, dwType_, dwAddress_, dwValue_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerCommandSendWriteDSPMemx64(hAerCtrl_, iAxis_, dwType_, dwAddress_, dwValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Sends a custom, instant command to one drive and returns a custom response.</para>
        /// </summary>
        public static ErrorData AerCommandSendCommandRaw(IntPtr hAerCtrl_, int iAxis_, byte byCommandCode_, byte byCommandSubcode_, int dwCmdParameter0_, int dwCmdParameter1_, int dwCmdParameter2_, int dwCmdParameter3_, int dwCmdParameter4_, int dwCmdParameter5_, int dwCmdParameter6_, short wReturnSizeBytes_, ref byte pbReturnData_)
        {
            ErrorData nResult = new ErrorData();

            if (IntPtr.Size == 4)
            {
                // The seven int parameters keep fixed positions 0 through 6 on both branches.
                // wReturnSizeBytes_ and the ref to pbReturnData_ are passed through untouched by
                // the wrapper.
                nResult = AerCommandSendCommandRawx86(hAerCtrl_, iAxis_, byCommandCode_, byCommandSubcode_, dwCmdParameter0_, dwCmdParameter1_, dwCmdParameter2_, dwCmdParameter3_, dwCmdParameter4_, dwCmdParameter5_, dwCmdParameter6_, wReturnSizeBytes_, ref pbReturnData_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerCommandSendCommandRawx64(hAerCtrl_, iAxis_, byCommandCode_, byCommandSubcode_, dwCmdParameter0_, dwCmdParameter1_, dwCmdParameter2_, dwCmdParameter3_, dwCmdParameter4_, dwCmdParameter5_, dwCmdParameter6_, wReturnSizeBytes_, ref pbReturnData_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Retrieves the 4 drive fault timers.</para>
        /// </summary>
        public static ErrorData AerCommandSendGetDriveTimers(IntPtr hAerCtrl_, int iAxis_, int dwStartIndex_, ref double pdTimer0_, ref double pdTimer1_, ref double pdTimer2_, ref double pdTimer3_)
        {
            ErrorData nResult = new ErrorData();

            if (IntPtr.Size == 4)
            {
                // dwStartIndex_ is forwarded unchanged, and the timer values come back through the
                // four double refs pdTimer0_ to pdTimer3_ in that order.
                nResult = AerCommandSendGetDriveTimersx86(hAerCtrl_, iAxis_, dwStartIndex_, ref pdTimer0_, ref pdTimer1_, ref pdTimer2_, ref pdTimer3_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerCommandSendGetDriveTimersx64(hAerCtrl_, iAxis_, dwStartIndex_, ref pdTimer0_, ref pdTimer1_, ref pdTimer2_, ref pdTimer3_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Retrives flash parameters</para>
        /// </summary>
        public static ErrorData AerCommandFlashParamGet(IntPtr hAerCtrl_, int iAxis_, int dwParamId_, ref double pdValue_)
        {
            ErrorData nResult = new ErrorData();

            if (IntPtr.Size == 4)
            {
                // The parameter value comes back as a double through pdValue_, identified by
                // dwParamId_ and the axis.
                nResult = AerCommandFlashParamGetx86(hAerCtrl_, iAxis_, dwParamId_, ref pdValue_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerCommandFlashParamGetx64(hAerCtrl_, iAxis_, dwParamId_, ref pdValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;

        }

        /// <summary>
        /// <para>Writes flash parameters</para>
        /// </summary>
        public static ErrorData AerCommandFlashParamSet(IntPtr hAerCtrl_, int iAxis_, int dwParamId_, double dValue_)
        {
            ErrorData nResult = new ErrorData();

            if (IntPtr.Size == 4)
            {
                // Uses the same dwParamId_ and axis arguments as AerCommandFlashParamGet, but the
                // double goes in by value, so only the ErrorData result comes back.
                nResult = AerCommandFlashParamSetx86(hAerCtrl_, iAxis_, dwParamId_, dValue_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerCommandFlashParamSetx64(hAerCtrl_, iAxis_, dwParamId_, dValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;

        }

        /// <summary>
        /// <para>Commit flash parameters</para>
        /// </summary>
        public static ErrorData AerCommandFlashParamCommit(IntPtr hAerCtrl_, int iAxis_)
        {
            ErrorData nResult = new ErrorData();

            if (IntPtr.Size == 4)
            {
                // Takes no parameter id or value; only the handle and axis are passed, so the call
                // acts per axis.
                nResult = AerCommandFlashParamCommitx86(hAerCtrl_, iAxis_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerCommandFlashParamCommitx64(hAerCtrl_, iAxis_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nResult;
        }

        /// <summary>
        /// <para>Gets the programs header information.</para>
        /// </summary>
        public static ErrorData AerSysProgramGetHeader(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_HEADER pHeader_)
        {
            ErrorData nResult = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // Both structs are passed by ref, so the callee works on the caller's own pHandle_
                // and pHeader_ rather than copies. The wrapper touches neither struct.
                nResult = AerSysProgramGetHeaderx86(hAerCtrl_, ref pHandle_, ref pHeader_);
            }
            else if (IntPtr.Size == 8)
            {
                nResult = AerSysProgramGetHeaderx64(hAerCtrl_, ref pHandle_, ref pHeader_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            
            return nResult;
        }

        #endregion
    }
}
