/*
 * Exposes one static method per native entry point for cam tables, program download and status,
 * flash configuration, fiber nodes and the program compiler, and each method chooses the 32-bit or
 * 64-bit binding at run time. Every method reads IntPtr.Size. A size of 4 sends the call to the
 * x86 counterpart, a size of 8 sends it to the x64 counterpart, and any other size throws
 * BadImageFormatException built from UnknownPlatformErrorFormat. Arguments are handed on
 * unchanged, and the ErrorData from the chosen binding is returned as is. The two program status
 * methods also copy their error-text StringBuilder through a byte buffer before and after the
 * call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Garvaren.A3200.SystemDLLWrapper
{
	internal static partial class Wrapper
    {
		/// <summary>
		/// Forwards the controller handle, table number and line number unchanged to the
		/// AerCamSetWrap binding that matches the process width, and returns that binding's
		/// ErrorData. No state is kept between calls, so each call depends only on its arguments.
		/// </summary>
		public static ErrorData AerCamSetWrap(IntPtr hAerCtrl_, int dwTable_, int ulLineNumberInFile_)
        {
            // Holds the result of whichever binding runs. Both the 4-byte branch and the 8-byte
            // branch assign it before it is returned.
            ErrorData errorData = new ErrorData();
            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so the x86 binding is
            // chosen only when the process is 32-bit.
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCamSetWrapx86(hAerCtrl_, dwTable_, ulLineNumberInFile_);
            }
            else
            {
                // Reaching here means the size is not 4. Only 8 is accepted, so a process with any
                // other pointer width fails before any native call is made.
                if (IntPtr.Size != 8)
                {
                    // The message is built by putting the observed pointer size into
                    // UnknownPlatformErrorFormat. For example, a size of 16 gives that format with
                    // 16 filled in. No ErrorData is returned in this case; the exception
                    // propagates to the caller.
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                // In a 64-bit process IntPtr.Size is 8, so the first test fails, this check
                // passes, and the x64 binding receives exactly the same three arguments.
                errorData = Wrapper.AerCamSetWrapx64(hAerCtrl_, dwTable_, ulLineNumberInFile_);
            }
            return errorData;
        }

		/// <summary>
		/// Uses the same width dispatch as AerCamSetWrap. Neither the table number nor
		/// dwIndexLastNonExtra_ is range-checked here, so both reach the binding exactly as given.
		/// </summary>
		public static ErrorData AerCamFinalizeTable(IntPtr hAerCtrl_, int dwTable_, int dwIndexLastNonExtra_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCamFinalizeTablex86(hAerCtrl_, dwTable_, dwIndexLastNonExtra_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCamFinalizeTablex64(hAerCtrl_, dwTable_, dwIndexLastNonExtra_);
            }
            return errorData;
        }

		/// <summary>
		/// Hands the controller handle, a compiler handle and the program name to the download
		/// binding. The name stays a .NET string here, and any conversion to native text happens in
		/// the binding's declaration.
		/// </summary>
		public static ErrorData AerProgramDownloadObject(IntPtr hAerCtrl_, IntPtr hCompiler_, string szProgName_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerProgramDownloadObjectx86(hAerCtrl_, hCompiler_, szProgName_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerProgramDownloadObjectx64(hAerCtrl_, hCompiler_, szProgName_);
            }
            return errorData;
        }

		/// <summary>
		/// Passes the program string to the AerProgramAddFile binding for the current width. No
		/// buffer is staged, because the text only flows into the call.
		/// </summary>
		public static ErrorData AerProgramAddFile(IntPtr hAerCtrl_, string szProgram_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerProgramAddFilex86(hAerCtrl_, szProgram_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerProgramAddFilex64(hAerCtrl_, szProgram_);
            }
            return errorData;
        }

		/// <summary>
		/// The two ref arguments let the binding write the info structure and the task state
		/// straight into the caller's variables. The error text, by contrast, travels through a
		/// byte buffer made from the StringBuilder. dwTaskErrorTextSize_ is passed on as given and
		/// is not compared here with the buffer's length.
		/// </summary>
		public static ErrorData AerProgramGetStatus(IntPtr hAerCtrl_, IntPtr hCompiler_, int iTask_, ref tagAER_PROG_INFO pProgInfo_, ref int pdwTaskState_, StringBuilder pszTaskErrorText_, int dwTaskErrorTextSize_, int dwLocaleCode_)
        {
            // The buffer must exist before either branch runs, because the binding receives this
            // byte array in place of the StringBuilder.
            byte[] byteBufferFromStringBuilder = Utf8MarshalHelper.GetByteBufferFromStringBuilder(pszTaskErrorText_);
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // The 32-bit binding gets the same buffer object that is copied back into the
                // caller's builder once the call returns.
                errorData = Wrapper.AerProgramGetStatusx86(hAerCtrl_, hCompiler_, iTask_, ref pProgInfo_, ref pdwTaskState_, byteBufferFromStringBuilder, dwTaskErrorTextSize_, dwLocaleCode_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerProgramGetStatusx64(hAerCtrl_, hCompiler_, iTask_, ref pProgInfo_, ref pdwTaskState_, byteBufferFromStringBuilder, dwTaskErrorTextSize_, dwLocaleCode_);
            }
            // Copies the buffer back into the caller's StringBuilder after the native call
            // returns, so the caller sees the text the binding left there. If the platform check
            // throws, this step is skipped and the builder keeps its earlier contents.
            Utf8MarshalHelper.SetStringBuilderToUtf8Bytes(pszTaskErrorText_, byteBufferFromStringBuilder);
            return errorData;
        }

		/// <summary>
		/// Seven ref integers receive line counts, queue figures and the task state. The program
		/// name and file path StringBuilders go to the binding directly, and only the task error
		/// text is routed through a byte buffer. Each size argument is forwarded unchanged next to
		/// its buffer.
		/// </summary>
		public static ErrorData AerProgramGetStatusEx(IntPtr hAerCtrl_, IntPtr hCompiler_, int iTask_, ref int pdwNumLinesSMC_, ref int pdwCurrentLineSMC_, ref int pdwCurrentLineUser_, ref int pdwCurrentQueueLines_, ref int pdwQueueBufferFull_, ref int pdwQueueBufferEmpty_, ref int pdwTaskState_, StringBuilder pszProgName_, int dwProgNameSize_, StringBuilder pszProgFilePath_, int dwProgFilePathSize_, StringBuilder pszTaskErrorText_, int dwTaskErrorTextSize_, int dwLocaleCode_)
        {
            // Only pszTaskErrorText_ is converted to bytes. pszProgName_ and pszProgFilePath_ are
            // handed on as StringBuilder objects, so how their text is handled depends on the
            // binding declarations.
            byte[] byteBufferFromStringBuilder = Utf8MarshalHelper.GetByteBufferFromStringBuilder(pszTaskErrorText_);
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // The argument order here must match the binding exactly. Swapping any two ref
                // integers would silently put values into the wrong caller variables, because they
                // all share the int type.
                errorData = Wrapper.AerProgramGetStatusExx86(hAerCtrl_, hCompiler_, iTask_, ref pdwNumLinesSMC_, ref pdwCurrentLineSMC_, ref pdwCurrentLineUser_, ref pdwCurrentQueueLines_, ref pdwQueueBufferFull_, ref pdwQueueBufferEmpty_, ref pdwTaskState_, pszProgName_, dwProgNameSize_, pszProgFilePath_, dwProgFilePathSize_, byteBufferFromStringBuilder, dwTaskErrorTextSize_, dwLocaleCode_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerProgramGetStatusExx64(hAerCtrl_, hCompiler_, iTask_, ref pdwNumLinesSMC_, ref pdwCurrentLineSMC_, ref pdwCurrentLineUser_, ref pdwCurrentQueueLines_, ref pdwQueueBufferFull_, ref pdwQueueBufferEmpty_, ref pdwTaskState_, pszProgName_, dwProgNameSize_, pszProgFilePath_, dwProgFilePathSize_, byteBufferFromStringBuilder, dwTaskErrorTextSize_, dwLocaleCode_);
            }
            // Runs after either branch so the error text in the byte buffer reaches the caller's
            // StringBuilder. The program name and path need no such step, because the builders
            // themselves were passed.
            Utf8MarshalHelper.SetStringBuilderToUtf8Bytes(pszTaskErrorText_, byteBufferFromStringBuilder);
            return errorData;
        }

		/// <summary>
		/// Forwards the controller handle and axis index to the retrieve binding for the current
		/// width. It returns no data besides the ErrorData.
		/// </summary>
		public static ErrorData AerFlashConfigRetrieve(IntPtr hAerCtrl_, int iAxis_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerFlashConfigRetrievex86(hAerCtrl_, iAxis_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFlashConfigRetrievex64(hAerCtrl_, iAxis_);
            }
            return errorData;
        }
                
		/// <summary>
		/// Passes the caller's byte array and bufferSize_ to the read binding. The same array
		/// object is handed on, so whatever the binding stores in it is visible to the caller after
		/// return. bufferSize_ is not checked against buffer_.Length here.
		/// </summary>
		public static ErrorData AerFlashConfigRead(IntPtr hAerCtrl_, int iAxis_, [In, Out] byte[] buffer_, int bufferSize_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // A null buffer_ is not intercepted; it reaches the binding unchanged.
                errorData = Wrapper.AerFlashConfigReadx86(hAerCtrl_, iAxis_, buffer_, bufferSize_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFlashConfigReadx64(hAerCtrl_, iAxis_, buffer_, bufferSize_);
            }
            return errorData;
        }
                
		/// <summary>
		/// Carries only the controller handle and axis index to the commit binding. It has no
		/// buffer and no ref output, so its only result is the returned ErrorData.
		/// </summary>
		public static ErrorData AerFlashConfigCommit(IntPtr hAerCtrl_, int iAxis_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerFlashConfigCommitx86(hAerCtrl_, iAxis_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFlashConfigCommitx64(hAerCtrl_, iAxis_);
            }
            return errorData;
        }
                
		/// <summary>
		/// Handles its arguments the same way as AerFlashConfigRead, but calls the write binding.
		/// The array and its stated size pass through untouched, and the caller keeps ownership of
		/// the array.
		/// </summary>
		public static ErrorData AerFlashConfigWrite(IntPtr hAerCtrl_, int iAxis_, [In, Out] byte[] buffer_, int bufferSize_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerFlashConfigWritex86(hAerCtrl_, iAxis_, buffer_, bufferSize_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFlashConfigWritex64(hAerCtrl_, iAxis_, buffer_, bufferSize_);
            }
            return errorData;
        }
                
		/// <summary>
		/// Passes the serial number as a .NET string to the binding for the current width. Null or
		/// empty strings are not intercepted here.
		/// </summary>
		public static ErrorData AerFlashConfigWriteSerialNumber(IntPtr hAerCtrl_, int iAxis_, string pcSerialNumber_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerFlashConfigWriteSerialNumberx86(hAerCtrl_, iAxis_, pcSerialNumber_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFlashConfigWriteSerialNumberx64(hAerCtrl_, iAxis_, pcSerialNumber_);
            }
            return errorData;
        }
                
		/// <summary>
		/// The caller supplies the bool array, and the binding receives that same array object, so
		/// the entries it sets are read from serialMismatch_ after return. No length argument goes
		/// with the array.
		/// </summary>
		public static ErrorData AerFlashConfigGetSerialMismatch(IntPtr hAerCtrl_, [In, Out] bool[] serialMismatch_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // Only the controller handle and the array are passed, so the call is not tied to
                // one axis.
                errorData = Wrapper.AerFlashConfigGetSerialMismatchx86(hAerCtrl_, serialMismatch_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFlashConfigGetSerialMismatchx64(hAerCtrl_, serialMismatch_);
            }
            return errorData;
        }
                
		/// <summary>
		/// The flash configuration status comes back through the ref integer, because the return
		/// value is taken up by ErrorData.
		/// </summary>
		public static ErrorData AerGetFlashConfigStatus(IntPtr hAerCtrl_, int iAxis_, ref int flashConfigstatus_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerGetFlashConfigStatusx86(hAerCtrl_, iAxis_, ref flashConfigstatus_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerGetFlashConfigStatusx64(hAerCtrl_, iAxis_, ref flashConfigstatus_);
            }
            return errorData;
        }
                
		/// <summary>
		/// The memory size for the given axis comes back through the ref integer in the same way as
		/// the status in AerGetFlashConfigStatus.
		/// </summary>
		public static ErrorData AerGetFlashConfigMemorySize(IntPtr hAerCtrl_, int iAxis_, ref int memorySize_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerGetFlashConfigMemorySizex86(hAerCtrl_, iAxis_, ref memorySize_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerGetFlashConfigMemorySizex64(hAerCtrl_, iAxis_, ref memorySize_);
            }
            return errorData;
        }
                
		/// <summary>
		/// The progress value is written into the caller's double through ref. Only the controller
		/// handle is passed, so no axis selects which operation is reported.
		/// </summary>
		public static ErrorData AerGetFlashConfigProgress(IntPtr hAerCtrl_, ref double operationPercentage_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerGetFlashConfigProgressx86(hAerCtrl_, ref operationPercentage_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerGetFlashConfigProgressx64(hAerCtrl_, ref operationPercentage_);
            }
            return errorData;
        }

		/// <summary>
		/// Forwards the node number and communication channel to the binding for the current width.
		/// No check on either integer is done here.
		/// </summary>
		public static ErrorData AerFiberSetCommunicationChannel(IntPtr hAerCtrl_, int dwNodeNum_, int dwCommChannel_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerFiberSetCommunicationChannelx86(hAerCtrl_, dwNodeNum_, dwCommChannel_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFiberSetCommunicationChannelx64(hAerCtrl_, dwNodeNum_, dwCommChannel_);
            }
            return errorData;
        }
                
		/// <summary>
		/// Forwards the node number and blink mode unchanged. The only result is the returned
		/// ErrorData.
		/// </summary>
		public static ErrorData AerFiberBlink(IntPtr hAerCtrl_, int dwNodeNum_, int dwBlinkMode_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerFiberBlinkx86(hAerCtrl_, dwNodeNum_, dwBlinkMode_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFiberBlinkx64(hAerCtrl_, dwNodeNum_, dwBlinkMode_);
            }
            return errorData;
        }
                
		/// <summary>
		/// The parameter value is read into the caller's double through ref. The node number and
		/// parameter id choose what is read, and neither is checked here.
		/// </summary>
		public static ErrorData AerFiberAsyncFlashParamGet(IntPtr hAerCtrl_, int dwNodeNum_, int dwParamId_, ref double pdValue_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerFiberAsyncFlashParamGetx86(hAerCtrl_, dwNodeNum_, dwParamId_, ref pdValue_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFiberAsyncFlashParamGetx64(hAerCtrl_, dwNodeNum_, dwParamId_, ref pdValue_);
            }
            return errorData;
        }
                
		/// <summary>
		/// Unlike AerFiberAsyncFlashParamGet, the value is passed by value, so nothing is written
		/// back to the caller apart from the ErrorData.
		/// </summary>
		public static ErrorData AerFiberAsyncFlashParamSet(IntPtr hAerCtrl_, int dwNodeNum_, int dwParamId_, double dValue_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerFiberAsyncFlashParamSetx86(hAerCtrl_, dwNodeNum_, dwParamId_, dValue_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFiberAsyncFlashParamSetx64(hAerCtrl_, dwNodeNum_, dwParamId_, dValue_);
            }
            return errorData;
        }
                
		/// <summary>
		/// Passes only the node number with the handle; no parameter id is given, so the call
		/// applies to the node as a whole.
		/// </summary>
		public static ErrorData AerFiberAsyncFlashParamCommit(IntPtr hAerCtrl_, int dwNodeNum_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerFiberAsyncFlashParamCommitx86(hAerCtrl_, dwNodeNum_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerFiberAsyncFlashParamCommitx64(hAerCtrl_, dwNodeNum_);
            }
            return errorData;
        }

		/// <summary>
		/// The compiler handle arrives through the ref IntPtr, and the binding overwrites the
		/// caller's variable. That IntPtr is the type the other compiler methods here take as their
		/// first argument.
		/// </summary>
		public static ErrorData AerCompilerOpen(ref IntPtr phCompiler_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // The ref is passed straight through, so the write lands in the caller's own
                // variable and not in a copy.
                errorData = Wrapper.AerCompilerOpenx86(ref phCompiler_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerOpenx64(ref phCompiler_);
            }
            return errorData;
        }

		/// <summary>
		/// Hands the compiler handle to the close binding. This method does not reset or clear the
		/// caller's IntPtr afterward.
		/// </summary>
		public static ErrorData AerCompilerClose(IntPtr hCompile_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerClosex86(hCompile_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerClosex64(hCompile_);
            }
            return errorData;
        }

		/// <summary>
		/// Takes no controller or compiler handle. The name goes in as a string, and the result
		/// comes back in the StringBuilder, for which no size argument is passed.
		/// </summary>
		public static ErrorData AerCompilerFileNameToHandle(string pszName_, StringBuilder pszHandle_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerFileNameToHandlex86(pszName_, pszHandle_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerFileNameToHandlex64(pszName_, pszHandle_);
            }
            return errorData;
        }

		/// <summary>
		/// Forwards the compiler handle, the file path and dwMode_ unchanged to the compile binding
		/// for the current width.
		/// </summary>
		public static ErrorData AerCompilerCompileFile(IntPtr hCompile_, string pszFile_, int dwMode_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerCompileFilex86(hCompile_, pszFile_, dwMode_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerCompileFilex64(hCompile_, pszFile_, dwMode_);
            }
            return errorData;
        }

		/// <summary>
		/// Similar to AerCompilerCompileFile, but the source text comes in szString_ and szName_ is
		/// passed alongside it. Both strings flow only into the call.
		/// </summary>
		public static ErrorData AerCompilerCompileString(IntPtr hCompile_, string szString_, int dwMode_, string szName_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerCompileStringx86(hCompile_, szString_, dwMode_, szName_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerCompileStringx64(hCompile_, szString_, dwMode_, szName_);
            }
            return errorData;
        }

		/// <summary>
		/// The count comes back through the ref integer, and dwLowestSeverityOf_ is passed as given
		/// to choose which entries are counted.
		/// </summary>
		public static ErrorData AerCompilerErrsGetNumOf(IntPtr hCompile_, int dwLowestSeverityOf_, ref int pdwNErrs_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerErrsGetNumOfx86(hCompile_, dwLowestSeverityOf_, ref pdwNErrs_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerErrsGetNumOfx64(hCompile_, dwLowestSeverityOf_, ref pdwNErrs_);
            }
            return errorData;
        }

		/// <summary>
		/// Unlike the program status methods, the StringBuilder goes straight to the binding with
		/// its explicit size, and no byte buffer is staged around the call.
		/// </summary>
		public static ErrorData AerCompilerErrGetText(IntPtr hCompile_, int dwErrNum_, StringBuilder pszBuffer_, int dwBufferSize_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerErrGetTextx86(hCompile_, dwErrNum_, pszBuffer_, dwBufferSize_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerErrGetTextx64(hCompile_, dwErrNum_, pszBuffer_, dwBufferSize_);
            }
            return errorData;
        }

		/// <summary>
		/// The error data structure for the numbered entry is filled through ref in the caller's
		/// own variable.
		/// </summary>
		public static ErrorData AerCompilerErrGetData(IntPtr hCompile_, int dwErrNum_, ref AER_COMPILE_ERROR_DATA eData_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerErrGetDatax86(hCompile_, dwErrNum_, ref eData_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerErrGetDatax64(hCompile_, dwErrNum_, ref eData_);
            }
            return errorData;
        }

		/// <summary>
		/// The status structure is filled through ref, so the caller's variable holds the binding's
		/// values after return.
		/// </summary>
		public static ErrorData AerCompilerGetStatus(IntPtr hCompile_, ref AER_COMPILE_STATUS_DATA sData_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetStatusx86(hCompile_, ref sData_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetStatusx64(hCompile_, ref sData_);
            }
            return errorData;
        }

		/// <summary>
		/// The line count comes back through the ref integer nLines_.
		/// </summary>
		public static ErrorData AerCompilerGetNumOfLines(IntPtr hCompile_, ref int nLines_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetNumOfLinesx86(hCompile_, ref nLines_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetNumOfLinesx64(hCompile_, ref nLines_);
            }
            return errorData;
        }

		/// <summary>
		/// pszCode_ is a string, which is immutable in .NET, so nothing in it changes for the
		/// caller. The only result visible here is the ErrorData.
		/// </summary>
		public static ErrorData AerCompilerGetProgramText(IntPtr hCompile_, string pszCode_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetProgramTextx86(hCompile_, pszCode_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetProgramTextx64(hCompile_, pszCode_);
            }
            return errorData;
        }

		/// <summary>
		/// Passes a defines file path to the add binding. It is paired with
		/// AerCompilerRemoveDefinesFile, which takes the same arguments.
		/// </summary>
		public static ErrorData AerCompilerAddDefinesFile(IntPtr hCompile_, string pszFile_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerAddDefinesFilex86(hCompile_, pszFile_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerAddDefinesFilex64(hCompile_, pszFile_);
            }
            return errorData;
        }

		/// <summary>
		/// Takes the same handle and path as AerCompilerAddDefinesFile but calls the remove
		/// binding.
		/// </summary>
		public static ErrorData AerCompilerRemoveDefinesFile(IntPtr hCompile_, string pszFile_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerRemoveDefinesFilex86(hCompile_, pszFile_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerRemoveDefinesFilex64(hCompile_, pszFile_);
            }
            return errorData;
        }

		/// <summary>
		/// The variable count is written into pdwNumVars_ through ref.
		/// </summary>
		public static ErrorData AerCompilerGetNumProgVariables(IntPtr hCompile_, ref int pdwNumVars_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetNumProgVariablesx86(hCompile_, ref pdwNumVars_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetNumProgVariablesx64(hCompile_, ref pdwNumVars_);
            }
            return errorData;
        }

		/// <summary>
		/// The packet total comes back through ref in pdwPackets_. The indexes given to
		/// AerCompilerGetPacket and AerCompilerGetpPacket are not checked against it here.
		/// </summary>
		public static ErrorData AerCompilerGetPacketTotal(IntPtr hCompile_, ref int pdwPackets_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetPacketTotalx86(hCompile_, ref pdwPackets_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetPacketTotalx64(hCompile_, ref pdwPackets_);
            }
            return errorData;
        }

		/// <summary>
		/// The label total comes back through ref in pdwLabels_. AerCompilerGetLabel takes a label
		/// index without checking it against this value.
		/// </summary>
		public static ErrorData AerCompilerGetLabelTotal(IntPtr hCompile_, ref int pdwLabels_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetLabelTotalx86(hCompile_, ref pdwLabels_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetLabelTotalx64(hCompile_, ref pdwLabels_);
            }
            return errorData;
        }

		/// <summary>
		/// Fills the caller's label structure through ref for the label at iLabel_. The index is
		/// passed unchecked.
		/// </summary>
		public static ErrorData AerCompilerGetLabel(IntPtr hCompile_, int iLabel_, ref tagAER_PROG_LABEL_INFO pCodeLabel_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetLabelx86(hCompile_, iLabel_, ref pCodeLabel_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetLabelx64(hCompile_, iLabel_, ref pCodeLabel_);
            }
            return errorData;
        }

		/// <summary>
		/// The header structure is filled through ref in the caller's variable.
		/// </summary>
		public static ErrorData AerCompilerGetHeader(IntPtr hCompile_, ref tagAER_PROG_HEADER pHeader_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetHeaderx86(hCompile_, ref pHeader_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetHeaderx64(hCompile_, ref pHeader_);
            }
            return errorData;
        }

		/// <summary>
		/// The handle structure is filled through ref; it is a tagAER_PROG_HANDLE, not an IntPtr.
		/// </summary>
		public static ErrorData AerCompilerGetHandle(IntPtr hCompile_, ref tagAER_PROG_HANDLE pHandle_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetHandlex86(hCompile_, ref pHandle_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetHandlex64(hCompile_, ref pHandle_);
            }
            return errorData;
        }

		/// <summary>
		/// The ref IntPtr receives whatever the binding stores for packet iPacket_. This method
		/// neither allocates nor frees memory behind that pointer.
		/// </summary>
		public static ErrorData AerCompilerGetPacket(IntPtr hCompile_, int iPacket_, ref IntPtr pCodePacket_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetPacketx86(hCompile_, iPacket_, ref pCodePacket_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetPacketx64(hCompile_, iPacket_, ref pCodePacket_);
            }
            return errorData;
        }

		/// <summary>
		/// Passes the first packet index, a ref IntPtr buffer and the packet count unchanged. No
		/// check ties iNumPackets_ to any buffer size here.
		/// </summary>
		public static ErrorData AerCompilerGetPackets(IntPtr hCompiler_, int iPacketFirst_, ref IntPtr pCodePacketBuffer_, int iNumPackets_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                // The ref is passed straight through, so any pointer the binding writes replaces
                // the caller's value.
                errorData = Wrapper.AerCompilerGetPacketsx86(hCompiler_, iPacketFirst_, ref pCodePacketBuffer_, iNumPackets_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetPacketsx64(hCompiler_, iPacketFirst_, ref pCodePacketBuffer_, iNumPackets_);
            }
            return errorData;
        }

		/// <summary>
		/// Has the same signature as AerCompilerGetPacket but calls the separate GetpPacket
		/// binding. The pointer comes back through ref in ppCodePacket_.
		/// </summary>
		public static ErrorData AerCompilerGetpPacket(IntPtr hCompile_, int iPacket_, ref IntPtr ppCodePacket_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetpPacketx86(hCompile_, iPacket_, ref ppCodePacket_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetpPacketx64(hCompile_, iPacket_, ref ppCodePacket_);
            }
            return errorData;
        }

		/// <summary>
		/// The total comes back in plNumProgVars_ through ref. AerCompilerGetNumProgVariables is a
		/// separate binding with the same shape.
		/// </summary>
		public static ErrorData AerCompilerGetProgVarTotal(IntPtr hCompile_, ref int plNumProgVars_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetProgVarTotalx86(hCompile_, ref plNumProgVars_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetProgVarTotalx64(hCompile_, ref plNumProgVars_);
            }
            return errorData;
        }

		/// <summary>
		/// Looks up a variable by name; the number and size come back through the two ref integers.
		/// </summary>
		public static ErrorData AerCompilerGetProgVarByName(IntPtr hCompile_, string pszVarName_, ref int plProgVarNum_, ref int plProgVarSize_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetProgVarByNamex86(hCompile_, pszVarName_, ref plProgVarNum_, ref plProgVarSize_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetProgVarByNamex64(hCompile_, pszVarName_, ref plProgVarNum_, ref plProgVarSize_);
            }
            return errorData;
        }
                
		/// <summary>
		/// Takes a variable number and fills the StringBuilder with a name. No size argument is
		/// passed for the builder.
		/// </summary>
		public static ErrorData AerCompilerGetProgVarByNumber(IntPtr hCompile_, int lProgVarNum_, StringBuilder pszVarName_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetProgVarByNumberx86(hCompile_, lProgVarNum_, pszVarName_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetProgVarByNumberx64(hCompile_, lProgVarNum_, pszVarName_);
            }
            return errorData;
        }
                
		/// <summary>
		/// Takes an axis index and fills pszAxisName_, with ulAxisNameBytes_ passed next to it as
		/// given and not compared here with the builder's capacity.
		/// </summary>
		public static ErrorData AerCompilerGetAxisNameFromAxisIndex(IntPtr hCompile_, int iAxisIndex_, StringBuilder pszAxisName_, int ulAxisNameBytes_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetAxisNameFromAxisIndexx86(hCompile_, iAxisIndex_, pszAxisName_, ulAxisNameBytes_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetAxisNameFromAxisIndexx64(hCompile_, iAxisIndex_, pszAxisName_, ulAxisNameBytes_);
            }
            return errorData;
        }

		/// <summary>
		/// Fills ogmPath_, with ulSizeBytes_ forwarded unchanged. As with every method here, a
		/// pointer size other than 4 or 8 throws before the binding is reached.
		/// </summary>
		public static ErrorData AerCompilerGetOgmPath(IntPtr hCompile_, StringBuilder ogmPath_, int ulSizeBytes_)
        {
            ErrorData errorData = new ErrorData();
            if (IntPtr.Size == 4)
            {
                errorData = Wrapper.AerCompilerGetOgmPathx86(hCompile_, ogmPath_, ulSizeBytes_);
            }
            else
            {
                if (IntPtr.Size != 8)
                {
                    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
                errorData = Wrapper.AerCompilerGetOgmPathx64(hCompile_, ogmPath_, ulSizeBytes_);
            }
            return errorData;
        }
    }
}
