namespace Garvaren.A3200.SystemDLLWrapper
{
    #region Using Directives

    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    #endregion

    internal static partial class Wrapper
    {

        /// <summary>
        /// <para>Wrapper function for AerIOVirtSetRegisterInputArray that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwStartReg_ - Start parameter for the next input virtual Register</description></item>
        /// <item><description>pdArray_ - Array to hold input data</description></item>
        /// <item><description>dwNumReg_ - Number of input virtual Registers</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOVirtSetRegisterInputArray(IntPtr hAerCtrl_, int dwStartReg_, [In, Out] double[] pdArray_, int dwNumReg_)
        {
            // The result is overwritten by whichever native build runs; this default is never
            // returned because the third branch throws.
            ErrorData _result = new ErrorData();
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the branch picks the
            // native build that matches the running process. Calling the other build's entry point
            // would fail to load.
            if (IntPtr.Size == 4)
            {
                // pdArray_ is marshalled in and out, so the caller's array must hold at least
                // dwNumReg_ values starting at index zero.
                _result = AerIOVirtSetRegisterInputArrayx86(hAerCtrl_, dwStartReg_, pdArray_, dwNumReg_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOVirtSetRegisterInputArrayx64(hAerCtrl_, dwStartReg_, pdArray_, dwNumReg_);
            }
            else
            {
                // Any pointer size other than 4 or 8 has no native build to forward to, so the
                // call stops here instead of returning a default result.
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOVirtGetRegisterOutputArray that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwStartReg_ - Start parameter for the next input virtual Register</description></item>
        /// <item><description>pdArray_ - Array to hold output data</description></item>
        /// <item><description>dwNumReg_ - Number of output virtual Registers</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOVirtGetRegisterOutputArray(IntPtr hAerCtrl_, int dwStartReg_, [In, Out] double[] pdArray_, int dwNumReg_)
        {
            // Same dispatch as the input setter; pdArray_ is filled by the native call and must
            // hold at least dwNumReg_ values.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOVirtGetRegisterOutputArrayx86(hAerCtrl_, dwStartReg_, pdArray_, dwNumReg_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOVirtGetRegisterOutputArrayx64(hAerCtrl_, dwStartReg_, pdArray_, dwNumReg_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOVirtSetRegisterOutputArray that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwStartReg_ - Start parameter for the next input virtual Register</description></item>
        /// <item><description>pdArray_ - Array to hold input data</description></item>
        /// <item><description>dwNumReg_ - Number of output virtual Registers</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOVirtSetRegisterOutputArray(IntPtr hAerCtrl_, int dwStartReg_, [In, Out] double[] pdArray_, int dwNumReg_)
        {
            // Same pointer-size dispatch; pdArray_ supplies dwNumReg_ output values starting at
            // dwStartReg_.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOVirtSetRegisterOutputArrayx86(hAerCtrl_, dwStartReg_, pdArray_, dwNumReg_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOVirtSetRegisterOutputArrayx64(hAerCtrl_, dwStartReg_, pdArray_, dwNumReg_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }
        #region AerIO

        /// <summary>
        /// <para>Wrapper function for AerIOGetAnalogInput that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, -1 for General function</description></item>
        /// <item><description>dwNum_ - input number</description></item>
        /// <item><description>pdValue_ - input value</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOGetAnalogInput(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref double pdValue_)
        {
            // pdValue_ is passed by reference so the native call can write the reading back into
            // the caller's variable.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOGetAnalogInputx86(hAerCtrl_, iAxis_, dwNum_, ref pdValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOGetAnalogInputx64(hAerCtrl_, iAxis_, dwNum_, ref pdValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOSetAnalogOutput that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, -1 for General function</description></item>
        /// <item><description>dwNum_ - output number</description></item>
        /// <item><description>dValue_ - output value</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOSetAnalogOutput(IntPtr hAerCtrl_, int iAxis_, int dwNum_, double dValue_)
        {
            // Writes a single analog value; nothing is read back, so only the returned ErrorData
            // reports the outcome.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOSetAnalogOutputx86(hAerCtrl_, iAxis_, dwNum_, dValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOSetAnalogOutputx64(hAerCtrl_, iAxis_, dwNum_, dValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOGetAnalogOutput that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, -1 for General function</description></item>
        /// <item><description>dwNum_ - output number</description></item>
        /// <item><description>pdValue_ - output value</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOGetAnalogOutput(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref double pdValue_)
        {
            // Reads back into pdValue_; the caller's value is left as set by the native call for
            // the matching build.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOGetAnalogOutputx86(hAerCtrl_, iAxis_, dwNum_, ref pdValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOGetAnalogOutputx64(hAerCtrl_, iAxis_, dwNum_, ref pdValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOGetDriveInput that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, -1 for General function</description></item>
        /// <item><description>dwNum_ - Bit number</description></item>
        /// <item><description>pbValue_ - Digital input</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOGetDriveInput(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref bool pbValue_)
        {
            // pbValue_ is written by the native call; the caller's variable holds the bit state
            // after the call returns.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOGetDriveInputx86(hAerCtrl_, iAxis_, dwNum_, ref pbValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOGetDriveInputx64(hAerCtrl_, iAxis_, dwNum_, ref pbValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOSetDriveOutput that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, -1 for General function</description></item>
        /// <item><description>dwNum_ - Bit number</description></item>
        /// <item><description>bValue_ - Digital output</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOSetDriveOutput(IntPtr hAerCtrl_, int iAxis_, int dwNum_, bool bValue_)
        {
            // Sets one bit, selected by dwNum_, on the given axis or on the general block when the
            // axis index selects it.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOSetDriveOutputx86(hAerCtrl_, iAxis_, dwNum_, bValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOSetDriveOutputx64(hAerCtrl_, iAxis_, dwNum_, bValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOGetDriveOutput that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, -1 for General function</description></item>
        /// <item><description>dwNum_ - Bit number</description></item>
        /// <item><description>pbValue_ - Digital output</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOGetDriveOutput(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref bool pbValue_)
        {
            // Reads the current state of one output bit into pbValue_.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOGetDriveOutputx86(hAerCtrl_, iAxis_, dwNum_, ref pbValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOGetDriveOutputx64(hAerCtrl_, iAxis_, dwNum_, ref pbValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOGetDriveInputWord that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, ALL_AXES for General function</description></item>
        /// <item><description>pwValue_ - Byte input</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOGetDriveInputWord(IntPtr hAerCtrl_, int iAxis_, ref short pwValue_)
        {
            // Reads a 16-bit value into pwValue_; a short holds it, so bit 15 shows up as a
            // negative number.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOGetDriveInputWordx86(hAerCtrl_, iAxis_, ref pwValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOGetDriveInputWordx64(hAerCtrl_, iAxis_, ref pwValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOSetDriveOutputWord that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, ALL_AXES for General function</description></item>
        /// <item><description>wValue_ - Byte output</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOSetDriveOutputWord(IntPtr hAerCtrl_, int iAxis_, short wValue_)
        {
            // wValue_ is a short, so a pattern with bit 15 set must be passed as a negative value
            // or through an unchecked cast.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOSetDriveOutputWordx86(hAerCtrl_, iAxis_, wValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOSetDriveOutputWordx64(hAerCtrl_, iAxis_, wValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOGetDriveOutputWord that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, ALL_AXES for General function</description></item>
        /// <item><description>pwValue_ - Word data read from DIO</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOGetDriveOutputWord(IntPtr hAerCtrl_, int iAxis_, ref short pwValue_)
        {
            // Reads the 16-bit output pattern into pwValue_, with the same sign behaviour as the
            // input word.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOGetDriveOutputWordx86(hAerCtrl_, iAxis_, ref pwValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOGetDriveOutputWordx64(hAerCtrl_, iAxis_, ref pwValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOGetDriveInputDWord that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, ALL_AXES for General function</description></item>
        /// <item><description>pdwValue_ - Byte input</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOGetDriveInputDWord(IntPtr hAerCtrl_, int iAxis_, ref int pdwValue_)
        {
            // Reads a 32-bit value into an int; bit 31 set gives a negative number.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOGetDriveInputDWordx86(hAerCtrl_, iAxis_, ref pdwValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOGetDriveInputDWordx64(hAerCtrl_, iAxis_, ref pdwValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOSetDriveOutputDWord that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, ALL_AXES for General function</description></item>
        /// <item><description>dwValue_ - 32-bit Byte output</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOSetDriveOutputDWord(IntPtr hAerCtrl_, int iAxis_, int dwValue_)
        {
            // dwValue_ is a signed int, so a pattern with bit 31 set must be passed as a negative
            // value or through an unchecked cast.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOSetDriveOutputDWordx86(hAerCtrl_, iAxis_, dwValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOSetDriveOutputDWordx64(hAerCtrl_, iAxis_, dwValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOGetDriveOutputDWord that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, ALL_AXES for General function</description></item>
        /// <item><description>pdwValue_ - 32-bit Byte output value</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOGetDriveOutputDWord(IntPtr hAerCtrl_, int iAxis_, ref int pdwValue_)
        {
            // Reads the 32-bit output pattern into pdwValue_, with the same sign behaviour as the
            // input double word.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOGetDriveOutputDWordx86(hAerCtrl_, iAxis_, ref pdwValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOGetDriveOutputDWordx64(hAerCtrl_, iAxis_, ref pdwValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerIOModeEncoderSigOutHS that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iAxis_ - axis index, ALL_AXES for General function</description></item>
        /// <item><description>iMode_ - Mode</description></item>
        /// <item><description>uAxisSel1_ - Axis number for selection 1</description></item>
        /// <item><description>uAxisSel2_ - Axis number for selection 2</description></item>
        /// <item><description>uAxisSel3_ - Axis number for selection 3</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerIOModeEncoderSigOutHS(IntPtr hAerCtrl_, int iAxis_, int iMode_, int uAxisSel1_, int uAxisSel2_, int uAxisSel3_)
        {
            // The three axis selections are passed unchanged to the native call; this wrapper
            // checks none of them.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerIOModeEncoderSigOutHSx86(hAerCtrl_, iAxis_, iMode_, uAxisSel1_, uAxisSel2_, uAxisSel3_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerIOModeEncoderSigOutHSx64(hAerCtrl_, iAxis_, iMode_, uAxisSel1_, uAxisSel2_, uAxisSel3_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }
        #endregion

        /// <summary>
        /// <para>Wrapper function for AerCallbackRegister that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>dwID_ - Unique callback ID</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackRegister(IntPtr hAerCtrl_, int dwTask_, int dwID_)
        {
            // Registers the callback ID for the task; pair it with AerCallbackUnregister using the
            // same task and ID.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackRegisterx86(hAerCtrl_, dwTask_, dwID_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackRegisterx64(hAerCtrl_, dwTask_, dwID_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackUnregister that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>dwID_ - Callback ID to remove</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackUnregister(IntPtr hAerCtrl_, int dwTask_, int dwID_)
        {
            // Must be given the same task and ID that were used to register.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackUnregisterx86(hAerCtrl_, dwTask_, dwID_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackUnregisterx64(hAerCtrl_, dwTask_, dwID_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackWait that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>dwID_ - Callback ID</description></item>
        /// <item><description>timeout_ - Timeout to wait (ms)</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackWait(IntPtr hAerCtrl_, ref int dwTask_, ref int dwID_, int timeout_)
        {
            // dwTask_ and dwID_ are passed by reference because the native call writes which task
            // and callback fired into them. The calling thread waits in native code for up to
            // timeout_ milliseconds.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackWaitx86(hAerCtrl_, ref dwTask_, ref dwID_, timeout_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackWaitx64(hAerCtrl_, ref dwTask_, ref dwID_, timeout_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackWaitCancel that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackWaitCancel(IntPtr hAerCtrl_)
        {
            // Cancels a pending AerCallbackWait on the same handle, so it is meant to be called
            // from a thread other than the waiting one.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackWaitCancelx86(hAerCtrl_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackWaitCancelx64(hAerCtrl_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackReturnVoid that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>TaskFault_ - Task Error Data</description></item>
        /// <item><description>dInfoVar0_ - Info var 0</description></item>
        /// <item><description>dInfoVar1_ - Info var 1</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackReturnVoid(IntPtr hAerCtrl_, int dwTask_, ErrorData TaskFault_, double dInfoVar0_, double dInfoVar1_)
        {
            // Answers a callback that returns no value; TaskFault_ and the two info values go back
            // to the task.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackReturnVoidx86(hAerCtrl_, dwTask_, TaskFault_, dInfoVar0_, dInfoVar1_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackReturnVoidx64(hAerCtrl_, dwTask_, TaskFault_, dInfoVar0_, dInfoVar1_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackReturnDouble that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>returnValue_ - Variable return value</description></item>
        /// <item><description>TaskFault_ - Task Error Data</description></item>
        /// <item><description>dInfoVar0_ - Info var 0</description></item>
        /// <item><description>dInfoVar1_ - Info var 1</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackReturnDouble(IntPtr hAerCtrl_, int dwTask_, double returnValue_, ErrorData TaskFault_, double dInfoVar0_, double dInfoVar1_)
        {
            // Same as the void return, with a numeric value handed back to the task as well.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackReturnDoublex86(hAerCtrl_, dwTask_, returnValue_, TaskFault_, dInfoVar0_, dInfoVar1_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackReturnDoublex64(hAerCtrl_, dwTask_, returnValue_, TaskFault_, dInfoVar0_, dInfoVar1_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackReturnString that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>returnValue_ - Variable return value</description></item>
        /// <item><description>TaskFault_ - Task Error Data</description></item>
        /// <item><description>dInfoVar0_ - Info var 0</description></item>
        /// <item><description>dInfoVar1_ - Info var 1</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackReturnString(IntPtr hAerCtrl_, int dwTask_, string returnValue_, ErrorData TaskFault_, double dInfoVar0_, double dInfoVar1_)
        {
            // The string is handed to the native call by the default marshalling of the interop
            // declaration, unlike the argument getters, which use UTF-8 byte buffers.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackReturnStringx86(hAerCtrl_, dwTask_, returnValue_, TaskFault_, dInfoVar0_, dInfoVar1_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackReturnStringx64(hAerCtrl_, dwTask_, returnValue_, TaskFault_, dInfoVar0_, dInfoVar1_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackGetDataPtr that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>pCallbackData_ - The callback structure to fill</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackGetDataPtr(IntPtr hAerCtrl_, ref IntPtr pCallbackData_)
        {
            // pCallbackData_ is written by the native call as a raw pointer; reading the data
            // behind it is left to the caller.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackGetDataPtrx86(hAerCtrl_, ref pCallbackData_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackGetDataPtrx64(hAerCtrl_, ref pCallbackData_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerEventRegister that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwEventID_ - Event ID number</description></item>
        /// <item><description>dwEventNum_ - Event Number</description></item>
        /// </list>
        /// </summary>
#pragma warning disable SA1201 

        public static ErrorData AerEventRegister(IntPtr hAerCtrl_, int dwEventID_, int dwEventNum_)
        {
            // Pair each registration with AerEventUnregister using the same ID and number.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerEventRegisterx86(hAerCtrl_, dwEventID_, dwEventNum_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerEventRegisterx64(hAerCtrl_, dwEventID_, dwEventNum_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerEventUnregister that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwEventID_ - Event ID number</description></item>
        /// <item><description>dwEventNum_ - Event Number</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerEventUnregister(IntPtr hAerCtrl_, int dwEventID_, int dwEventNum_)
        {
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerEventUnregisterx86(hAerCtrl_, dwEventID_, dwEventNum_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerEventUnregisterx64(hAerCtrl_, dwEventID_, dwEventNum_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerEventWait that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>pdwEventID_ - Event ID number</description></item>
        /// <item><description>pdwEventNum_ - Event Number</description></item>
        /// <item><description>timeout_ - Timeout to wait (ms)</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerEventWait(IntPtr hAerCtrl_, ref int pdwEventID_, ref int pdwEventNum_, int timeout_)
        {
            // Both identifiers are written by the native call when an event arrives; the calling
            // thread waits for up to timeout_ milliseconds.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerEventWaitx86(hAerCtrl_, ref pdwEventID_, ref pdwEventNum_, timeout_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerEventWaitx64(hAerCtrl_, ref pdwEventID_, ref pdwEventNum_, timeout_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerEventWaitCancel that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerEventWaitCancel(IntPtr hAerCtrl_)
        {
            // Cancels a pending AerEventWait on the same handle, so it is meant to be called from
            // another thread.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerEventWaitCancelx86(hAerCtrl_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerEventWaitCancelx64(hAerCtrl_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackArgsGetCount that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>nArgs_ - The number of arguments</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackArgsGetCount(IntPtr hAerCtrl_, int dwTask_, ref int nArgs_)
        {
            // nArgs_ receives the argument count, which bounds the argNumber_ values valid for the
            // argument getters.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackArgsGetCountx86(hAerCtrl_, dwTask_, ref nArgs_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackArgsGetCountx64(hAerCtrl_, dwTask_, ref nArgs_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackArgsGetDouble that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>argNumber_ - Argument number</description></item>
        /// <item><description>value_ - Value to receive from argument number</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackArgsGetDouble(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref double value_)
        {
            // value_ receives the argument as a double; argNumber_ should be below the count from
            // AerCallbackArgsGetCount.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackArgsGetDoublex86(hAerCtrl_, dwTask_, argNumber_, ref value_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackArgsGetDoublex64(hAerCtrl_, dwTask_, argNumber_, ref value_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackArgsGetDWORD that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>argNumber_ - Argument number</description></item>
        /// <item><description>value_ - Value to receive from argument number</description></item>
        /// </list>
        /// </summary>
        #pragma warning restore SA1201 

        public static ErrorData AerCallbackArgsGetDWORD(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref int value_)
        {
            // Reads the argument as a 32-bit value; values with bit 31 set come back negative in
            // the int.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackArgsGetDWORDx86(hAerCtrl_, dwTask_, argNumber_, ref value_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackArgsGetDWORDx64(hAerCtrl_, dwTask_, argNumber_, ref value_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackArgsGetInteger that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>argNumber_ - Argument number</description></item>
        /// <item><description>value_ - Value to receive from argument number</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackArgsGetInteger(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref int value_)
        {
            // Reads the argument as a signed integer into value_.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackArgsGetIntegerx86(hAerCtrl_, dwTask_, argNumber_, ref value_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackArgsGetIntegerx64(hAerCtrl_, dwTask_, argNumber_, ref value_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackArgsGetString that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>argNumber_ - Argument number</description></item>
        /// <item><description>value_ - Value to receive from argument number</description></item>
        /// <item><description>dwMaxSize_ - Maximum size of string</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackArgsGetString(IntPtr hAerCtrl_, int dwTask_, int argNumber_, StringBuilder value_, int dwMaxSize_)
        {
            // The native call works on a UTF-8 byte buffer built from the StringBuilder, not on
            // the StringBuilder itself. dwMaxSize_ is passed as given; it is the caller's job to
            // keep it within what the buffer can hold.
            byte[] byteValue = Utf8MarshalHelper.GetByteBufferFromStringBuilder(value_);
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackArgsGetStringx86(hAerCtrl_, dwTask_, argNumber_, byteValue, dwMaxSize_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackArgsGetStringx64(hAerCtrl_, dwTask_, argNumber_, byteValue, dwMaxSize_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            // Copies the bytes the native call wrote back into value_; without this step the
            // caller would never see the result. If the dispatch throws, this step is skipped and
            // value_ is left unchanged.
            Utf8MarshalHelper.SetStringBuilderToUtf8Bytes(value_, byteValue);
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackArgsGetType that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwTask_ - Task number</description></item>
        /// <item><description>argNumber_ - Argument number</description></item>
        /// <item><description>type_ - The type to receive from argument number</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackArgsGetType(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref int type_)
        {
            // type_ receives a type code for the argument, which tells which typed getter to use
            // next.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackArgsGetTypex86(hAerCtrl_, dwTask_, argNumber_, ref type_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackArgsGetTypex64(hAerCtrl_, dwTask_, argNumber_, ref type_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerCallbackArgsMakeString that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>dwBlobIndex_ - Blob index location</description></item>
        /// <item><description>pszBigString_ - Big string pointer</description></item>
        /// <item><description>dwBigStringLength_ - length of the big string</description></item>
        /// <item><description>dwFlags_ - Reference flag</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerCallbackArgsMakeString(IntPtr hAerCtrl_, int dwBlobIndex_, StringBuilder pszBigString_, int dwBigStringLength_, int dwFlags_)
        {
            // Converted to a UTF-8 byte buffer in the same way as AerCallbackArgsGetString;
            // dwBigStringLength_ is passed as given and is not checked against the buffer.
            byte[] byteValue = Utf8MarshalHelper.GetByteBufferFromStringBuilder(pszBigString_);
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerCallbackArgsMakeStringx86(hAerCtrl_, dwBlobIndex_, byteValue, dwBigStringLength_, dwFlags_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerCallbackArgsMakeStringx64(hAerCtrl_, dwBlobIndex_, byteValue, dwBigStringLength_, dwFlags_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }

            // Copies the buffer back into the StringBuilder in case the native call changed it;
            // this step is skipped if the dispatch throws.
            Utf8MarshalHelper.SetStringBuilderToUtf8Bytes(pszBigString_, byteValue);
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerTaskCallBackGetData that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iTask_ - Task number</description></item>
        /// <item><description>pValue_ - Monitor the data</description></item>
        /// </list>
        /// </summary>

        public static ErrorData AerTaskCallBackGetData(IntPtr hAerCtrl_, int iTask_, ref tagCALLBACK_VALUE pValue_)
        {
            // pValue_ is passed by reference, so the native call fills the caller's structure
            // directly.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerTaskCallBackGetDatax86(hAerCtrl_, iTask_, ref pValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerTaskCallBackGetDatax64(hAerCtrl_, iTask_, ref pValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerTaskCallBackContinue that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iTask_ - Task number</description></item>
        /// <item><description>pValue_ - Continue data</description></item>
        /// <item><description>taskError_ - The task error data</description></item>
        /// <item><description>dInfoVar0_ - Information variable 0</description></item>
        /// <item><description>dInfoVar1_ - Information variable 1</description></item>
        /// <item><description>dCNCReturnValue_ - Return value</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerTaskCallBackContinue(IntPtr hAerCtrl_, int iTask_, ref tagCALLBACK_VALUE pValue_, ErrorData taskError_, double dInfoVar0_, double dInfoVar1_, double dCNCReturnValue_)
        {
            // pValue_ should be the structure that AerTaskCallBackGetData filled for the same
            // task.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerTaskCallBackContinuex86(hAerCtrl_, iTask_, ref pValue_, taskError_, dInfoVar0_, dInfoVar1_, dCNCReturnValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerTaskCallBackContinuex64(hAerCtrl_, iTask_, ref pValue_, taskError_, dInfoVar0_, dInfoVar1_, dCNCReturnValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerTaskCallBackContinueEx that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>iTask_ - Task number</description></item>
        /// <item><description>taskError_ - The task error data</description></item>
        /// <item><description>dInfoVar0_ - Information variable 0</description></item>
        /// <item><description>dInfoVar1_ - Information variable 1</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerTaskCallBackContinueEx(IntPtr hAerCtrl_, int iTask_, ErrorData taskError_, double dInfoVar0_, double dInfoVar1_)
        {
            // The Ex form takes no callback structure and only sends back error data and the two
            // info values.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerTaskCallBackContinueExx86(hAerCtrl_, iTask_, taskError_, dInfoVar0_, dInfoVar1_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerTaskCallBackContinueExx64(hAerCtrl_, iTask_, taskError_, dInfoVar0_, dInfoVar1_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerTaskCallBackReturnSetDouble that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>pValue_ - data</description></item>
        /// <item><description>dCNCReturnValue_ - Return value</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerTaskCallBackReturnSetDouble(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, double dCNCReturnValue_)
        {
            // Stores the numeric return value in the caller's callback structure.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerTaskCallBackReturnSetDoublex86(hAerCtrl_, ref pValue_, dCNCReturnValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerTaskCallBackReturnSetDoublex64(hAerCtrl_, ref pValue_, dCNCReturnValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerTaskCallBackReturnSetString that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>pValue_ - data</description></item>
        /// <item><description>pszCNCReturnValue_ - Return string</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerTaskCallBackReturnSetString(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, string pszCNCReturnValue_)
        {
            // Stores the return string in the callback structure; this string goes through the
            // default marshalling of the interop declaration, not a UTF-8 byte buffer.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerTaskCallBackReturnSetStringx86(hAerCtrl_, ref pValue_, pszCNCReturnValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerTaskCallBackReturnSetStringx64(hAerCtrl_, ref pValue_, pszCNCReturnValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerTaskCallBackNumArgs that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>pValue_ - Callback value</description></item>
        /// <item><description>dwNumArgs_ - Number of arguments</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerTaskCallBackNumArgs(ref tagCALLBACK_VALUE pValue_, ref int dwNumArgs_)
        {
            // Takes no controller handle; the count is read from the callback structure alone.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerTaskCallBackNumArgsx86(ref pValue_, ref dwNumArgs_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerTaskCallBackNumArgsx64(ref pValue_, ref dwNumArgs_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerTaskCallDllValidateNumArgs that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>pValue_ - Callback value</description></item>
        /// <item><description>dwMin_ - Minimum number</description></item>
        /// <item><description>dwMax_ - Maximum number</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerTaskCallDllValidateNumArgs(ref tagCALLBACK_VALUE pValue_, int dwMin_, int dwMax_)
        {
            // Checks the argument count in the callback structure against dwMin_ and dwMax_; the
            // outcome comes back only through the returned ErrorData.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerTaskCallDllValidateNumArgsx86(ref pValue_, dwMin_, dwMax_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerTaskCallDllValidateNumArgsx64(ref pValue_, dwMin_, dwMax_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerTaskCallBackValueGetDouble that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>pValue_ - Callback value</description></item>
        /// <item><description>dwArg_ - Argument number</description></item>
        /// <item><description>pdValue_ - Variable</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerTaskCallBackValueGetDouble(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, ref double pdValue_)
        {
            // dwArg_ selects the argument; pdValue_ receives its value.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerTaskCallBackValueGetDoublex86(hAerCtrl_, ref pValue_, dwArg_, ref pdValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerTaskCallBackValueGetDoublex64(hAerCtrl_, ref pValue_, dwArg_, ref pdValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerTaskCallBackValueSetDouble that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>pValue_ - Callback value</description></item>
        /// <item><description>dwArg_ - Argument number</description></item>
        /// <item><description>dValue_ - Variable</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerTaskCallBackValueSetDouble(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, double dValue_)
        {
            // Writes dValue_ into the argument slot selected by dwArg_ in the callback structure.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerTaskCallBackValueSetDoublex86(hAerCtrl_, ref pValue_, dwArg_, dValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerTaskCallBackValueSetDoublex64(hAerCtrl_, ref pValue_, dwArg_, dValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }

        /// <summary>
        /// <para>Wrapper function for AerTaskCallBackValueGetDWORD that handles platform specific logic.</para>
        /// <para><strong>Parameters:</strong></para>
        /// <list type="bullet">
        /// <item><description>hAerCtrl_ - Controller Handle</description></item>
        /// <item><description>pValue_ - Callback value</description></item>
        /// <item><description>dwArg_ - Argument number</description></item>
        /// <item><description>pdwValue_ - 32-bit variable</description></item>
        /// </list>
        /// </summary>
        public static ErrorData AerTaskCallBackValueGetDWORD(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, ref int pdwValue_)
        {
            // Reads the argument as a 32-bit value into an int, so bit 31 set gives a negative
            // number.
            ErrorData _result = new ErrorData();
            if (IntPtr.Size == 4)
            {
                _result = AerTaskCallBackValueGetDWORDx86(hAerCtrl_, ref pValue_, dwArg_, ref pdwValue_);
            }
            else if (IntPtr.Size == 8)
            {
                _result = AerTaskCallBackValueGetDWORDx64(hAerCtrl_, ref pValue_, dwArg_, ref pdwValue_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
            return _result;
        }
    }
}
