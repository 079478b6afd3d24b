/*
 * Selects, at run time, between the 32-bit and 64-bit native entry points for task, parameter,
 * calibration-table and calibration-file operations. Each public method tests IntPtr.Size,
 * forwards its arguments unchanged to the matching x86- or x64-suffixed member, and hands back
 * that member's ErrorData. Any other pointer width throws BadImageFormatException. The methods
 * share no mutable state and do not depend on one another; the only common input is the
 * UnknownPlatformErrorFormat text. Handles such as hAerCtrl_, hXmlDoc_ and hCalFile_ are opaque
 * IntPtr values that pass straight through. AerParmGetValueString is the one method that converts
 * its text through a byte buffer rather than passing it directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace Garvaren.A3200.SystemDLLWrapper
{
    /// <summary>
    /// Helper methods for interoping with the native User Interface Controller C++ DLL.
    /// </summary>
	internal static partial class Wrapper
	{
        /// <summary>
        /// The StringBuilder goes to the entry point as it is, with no UTF-8 conversion and no
        /// length argument. This differs from AerParmGetValueString, which copies through a byte
        /// buffer. dwBit_ is forwarded without any range check.
        /// </summary>
        public static ErrorData AerTaskModeGetName(int dwBit_, System.Text.StringBuilder pszName_)
        {
            // This default ErrorData is never returned. Both size branches overwrite it, and every
            // other pointer width throws before the return is reached. The same holds for the
            // matching line in every method below.
            ErrorData ret = new ErrorData();

            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit process. For example, a host
            // running as 64-bit reads 8 and takes the x64 call. A width of 16 would reach the
            // throw, and the message would be UnknownPlatformErrorFormat with 16 formatted into
            // it.
            if (IntPtr.Size == 4)
                ret = AerTaskModeGetNamex86(dwBit_, pszName_);
            else if (IntPtr.Size == 8)
                ret = AerTaskModeGetNamex64(dwBit_, pszName_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            // The result is passed on without inspection, so a native failure does not become an
            // exception here. Callers must check the returned ErrorData themselves. This applies
            // to every method in the class.
            return ret;
        }
        /// <summary>
        /// The CANNEDFUNCTION_DATA struct is passed by ref, so the caller's own variable is the one
        /// the selected entry point receives and may fill. iIndex_ is not range-checked on the
        /// managed side.
        /// </summary>
        public static ErrorData AerCannedFunctionGetData(IntPtr hAerCtrl_, int iIndex_, ref CANNEDFUNCTION_DATA pData_)
        {
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerCannedFunctionGetDatax86(hAerCtrl_, iIndex_, ref pData_);
            else if (IntPtr.Size == 8)
                ret = AerCannedFunctionGetDatax64(hAerCtrl_, iIndex_, ref pData_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// Two ErrorData values meet here and must not be confused. taskError_ is an input handed
        /// to the native call, while ret is whatever that call returns. iTask_ is forwarded
        /// unchecked.
        /// </summary>
        public static ErrorData AerTaskThrowError(IntPtr hAerCtrl_, int iTask_, ErrorData taskError_)
        {
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerTaskThrowErrorx86(hAerCtrl_, iTask_, taskError_);
            else if (IntPtr.Size == 8)
                ret = AerTaskThrowErrorx64(hAerCtrl_, iTask_, taskError_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// szTextLine_ is passed as a managed string. pulNumLinesInBuffer_ is by ref, so a count
        /// written by the entry point reaches the caller's variable after the call.
        /// </summary>
        public static ErrorData AerTaskQueueCompileCommand(IntPtr hAerCtrl_, int iTask_, string szTextLine_, ref int pulNumLinesInBuffer_)
        {
 
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerTaskQueueCompileCommandx86(hAerCtrl_, iTask_, szTextLine_, ref pulNumLinesInBuffer_);
            else if (IntPtr.Size == 8)
                ret = AerTaskQueueCompileCommandx64(hAerCtrl_, iTask_, szTextLine_, ref pulNumLinesInBuffer_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The two masks are plain ints forwarded unchanged. The three ref ints let the entry point
        /// write values back to the caller, and bReportErrorWhenParmNotFound_ travels as a bool
        /// alongside them. Nothing here checks that the file path exists before the native call.
        /// </summary>
        public static ErrorData AerParmDownloadFileAll(IntPtr hAerCtrl_, string pszFile_, int dwAxisMask_, int dwTaskMask_, ref int pdwParmType_, ref int plParmNum_, ref int plParmIndex_, bool bReportErrorWhenParmNotFound_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerParmDownloadFileAllx86(hAerCtrl_, pszFile_, dwAxisMask_, dwTaskMask_, ref pdwParmType_, ref plParmNum_, ref plParmIndex_, bReportErrorWhenParmNotFound_);
            else if (IntPtr.Size == 8)
                ret = AerParmDownloadFileAllx64(hAerCtrl_, pszFile_, dwAxisMask_, dwTaskMask_, ref pdwParmType_, ref plParmNum_, ref plParmIndex_, bReportErrorWhenParmNotFound_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The wrapper keeps no state between calls, so any sequencing that different dwSubcode_
        /// values imply is not tracked or enforced on the managed side.
        /// </summary>
        public static ErrorData AerParmDownloadStartEnd(IntPtr hAerCtrl_, int dwSubcode_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerParmDownloadStartEndx86(hAerCtrl_, dwSubcode_);
            else if (IntPtr.Size == 8)
                ret = AerParmDownloadStartEndx64(hAerCtrl_, dwSubcode_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// dwParmType_, dwIndex_ and dwParm_ together select the value and are forwarded
        /// unvalidated. The result arrives through pdValue_, whose prior content is whatever the
        /// caller put there until the entry point writes to it.
        /// </summary>
        public static ErrorData AerParmGetValue(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, ref double pdValue_)
        {
 
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerParmGetValuex86(hAerCtrl_, dwParmType_, dwIndex_, dwParm_, ref pdValue_);
            else if (IntPtr.Size == 8)
                ret = AerParmGetValuex64(hAerCtrl_, dwParmType_, dwIndex_, dwParm_, ref pdValue_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// This has the same argument shape as AerParmGetValue; only the entry point it calls
        /// differs. Swapping one wrapper for the other changes which native routine runs, not how
        /// the arguments are passed.
        /// </summary>
        public static ErrorData AerParmGetValueFromDrive(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, ref double pdValue_)
        {
 
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerParmGetValueFromDrivex86(hAerCtrl_, dwParmType_, dwIndex_, dwParm_, ref pdValue_);
            else if (IntPtr.Size == 8)
                ret = AerParmGetValueFromDrivex64(hAerCtrl_, dwParmType_, dwIndex_, dwParm_, ref pdValue_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// dValue_ is passed by value, so nothing is written back. No range or NaN check is made
        /// before the native call.
        /// </summary>
        public static ErrorData AerParmSetValue(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, double dValue_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerParmSetValuex86(hAerCtrl_, dwParmType_, dwIndex_, dwParm_, dValue_);
            else if (IntPtr.Size == 8)
                ret = AerParmSetValuex64(hAerCtrl_, dwParmType_, dwIndex_, dwParm_, dValue_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The [In, Out] attribute on pdValues_ asks the interop marshaller to copy the array in
        /// both directions, so element changes made natively are visible afterwards. The array
        /// length is not checked against dwMask_ here. pdwIndexOfFirstError_ is a by-ref slot that
        /// the entry point can write.
        /// </summary>
        public static ErrorData AerParmMSetValue(IntPtr hAerCtrl_, int dwParmType_, int dwMask_, int dwParm_, [In, Out] double[] pdValues_, ref int pdwIndexOfFirstError_)
        {
 
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerParmMSetValuex86(hAerCtrl_, dwParmType_, dwMask_, dwParm_, pdValues_, ref pdwIndexOfFirstError_);
            else if (IntPtr.Size == 8)
                ret = AerParmMSetValuex64(hAerCtrl_, dwParmType_, dwMask_, dwParm_, pdValues_, ref pdwIndexOfFirstError_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The string goes straight to the entry point together with a caller-chosen byte count.
        /// Nothing here derives ulValueBytes_ from pszValue_, so keeping the two consistent is the
        /// caller's job.
        /// </summary>
        public static ErrorData AerParmSetValueString(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, string pszValue_, int ulValueBytes_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerParmSetValueStringx86(hAerCtrl_, dwParmType_, dwIndex_, dwParm_, pszValue_, ulValueBytes_);
            else if (IntPtr.Size == 8)
                ret = AerParmSetValueStringx64(hAerCtrl_, dwParmType_, dwIndex_, dwParm_, pszValue_, ulValueBytes_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// This reads a string through an intermediate buffer. A buffer is built from pszValue_,
        /// the selected entry point writes into it, and the result is then copied back into the
        /// same builder.
        /// </summary>
        public static ErrorData AerParmGetValueString(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, StringBuilder pszValue_, int ulValueBytes_)
        {
            // The buffer is created before the size check. As a result, it already exists even on
            // the path that throws, although it is then simply abandoned.
            var buffer = Utf8MarshalHelper.GetByteBufferFromStringBuilder(pszValue_);

            ErrorData ret = new ErrorData();

            // ulValueBytes_ is forwarded exactly as the caller gave it and is not compared with
            // the length of buffer.
            if (IntPtr.Size == 4)
                ret = AerParmGetValueStringx86(hAerCtrl_, dwParmType_, dwIndex_, dwParm_, buffer, ulValueBytes_);
            else if (IntPtr.Size == 8)
                ret = AerParmGetValueStringx64(hAerCtrl_, dwParmType_, dwIndex_, dwParm_, buffer, ulValueBytes_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            // This copy-back runs whatever ret reports, so pszValue_ is rewritten from buffer even
            // after a native failure. It is skipped only when the platform check throws, which
            // leaves the builder untouched.
            Utf8MarshalHelper.SetStringBuilderToUtf8Bytes(pszValue_, buffer);
            
            return ret;
        }
        /// <summary>
        /// hXmlDoc_ is an opaque handle that this method neither creates nor releases. Its lifetime
        /// stays entirely with the caller. axisMask_ is forwarded as given.
        /// </summary>
        public static ErrorData AerParmFileRetrieveFromController(IntPtr hAerCtrl_, IntPtr hXmlDoc_, int axisMask_)
        {
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerParmFileRetrieveFromControllerx86(hAerCtrl_, hXmlDoc_, axisMask_);
            else if (IntPtr.Size == 8)
                ret = AerParmFileRetrieveFromControllerx64(hAerCtrl_, hXmlDoc_, axisMask_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// All three integer arguments reach the entry point unchanged. No validation of iAxis_ or
        /// of the bits in dwFaultMask_ happens on the managed side.
        /// </summary>
        public static ErrorData AerParmSetSafetyFaultMasks(IntPtr hAerCtrl_, int iAxis_, int dwMode_, int dwFaultMask_)
        {
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerParmSetSafetyFaultMasksx86(hAerCtrl_, iAxis_, dwMode_, dwFaultMask_);
            else if (IntPtr.Size == 8)
                ret = AerParmSetSafetyFaultMasksx64(hAerCtrl_, iAxis_, dwMode_, dwFaultMask_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The rate is a double passed by value. This wrapper applies no sign or range check to it.
        /// </summary>
        public static ErrorData AerParmSetSafetyAbortDecelRate(IntPtr hAerCtrl_, int iAxis_, double dAbortDecelRate_)
        {
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerParmSetSafetyAbortDecelRatex86(hAerCtrl_, iAxis_, dAbortDecelRate_);
            else if (IntPtr.Size == 8)
                ret = AerParmSetSafetyAbortDecelRatex64(hAerCtrl_, iAxis_, dAbortDecelRate_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// This returns void, so whatever result the entry point produces is not surfaced to
        /// callers; only an unknown pointer width is reported, as an exception. The builder is
        /// passed directly, so any change made natively appears in pszFileName_ itself.
        /// </summary>
        public static void aerAddAbsolutePath(StringBuilder pszFileName_)
        {
            
            if (IntPtr.Size == 4)
                aerAddAbsolutePathx86(pszFileName_);
            else if (IntPtr.Size == 8)
                aerAddAbsolutePathx64(pszFileName_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

        }
        /// <summary>
        /// No controller handle is involved, so this works from the file name alone. The detected
        /// type comes back through pdwCalibrationType_.
        /// </summary>
        public static ErrorData AerAxisCalGetFileType(string pszFileName_, ref int pdwCalibrationType_)
        {
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCalGetFileTypex86(pszFileName_, ref pdwCalibrationType_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCalGetFileTypex64(pszFileName_, ref pdwCalibrationType_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The table number is by ref, which allows the entry point to write a value back into
        /// pdwTable_ that later table-based calls such as AerAxisCalGetPoint can be given.
        /// </summary>
        public static ErrorData AerAxisCalFileDownload(IntPtr hAerCtrl_, string pszFileName_, ref int pdwTable_)
        {

            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCalFileDownloadx86(hAerCtrl_, pszFileName_, ref pdwTable_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCalFileDownloadx64(hAerCtrl_, pszFileName_, ref pdwTable_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The status packet struct is passed by ref, so the caller's own instance is the one
        /// handed to the entry point to fill.
        /// </summary>
        public static ErrorData AerAxisCalGetStatusPacket(IntPtr hAerCtrl_, int dwTable_, ref tagAER_AXISCAL_STATUS_PACKET pStatus_)
        {

            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCalGetStatusPacketx86(hAerCtrl_, dwTable_, ref pStatus_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCalGetStatusPacketx64(hAerCtrl_, dwTable_, ref pStatus_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// For one dwPoint_ in table dwTable_, three separate ref outputs carry a position, a
        /// correction and a status. The point index is not bounds-checked here.
        /// </summary>
        public static ErrorData AerAxisCalGetPoint(IntPtr hAerCtrl_, int dwTable_, int dwPoint_, ref double pdPosition_, ref double pdCorrection_, ref int pdwStatus_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCalGetPointx86(hAerCtrl_, dwTable_, dwPoint_, ref pdPosition_, ref pdCorrection_, ref pdwStatus_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCalGetPointx64(hAerCtrl_, dwTable_, dwPoint_, ref pdPosition_, ref pdCorrection_, ref pdwStatus_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// dwParmNumber_ is forwarded unchecked, and the value comes back in pdParameter_.
        /// </summary>
        public static ErrorData AerAxisCalGetAxisCalParameter(IntPtr hAerCtrl_, int dwTable_, int dwParmNumber_, ref double pdParameter_)
        {

            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCalGetAxisCalParameterx86(hAerCtrl_, dwTable_, dwParmNumber_, ref pdParameter_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCalGetAxisCalParameterx64(hAerCtrl_, dwTable_, dwParmNumber_, ref pdParameter_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// Only a file name is passed, with no controller handle. This method and its
        /// text-to-binary counterpart below are independent wrappers that share no state.
        /// </summary>
        public static ErrorData AerAxisCalConvert1DBinaryFileToTextFile(string pszFileName_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCalConvert1DBinaryFileToTextFilex86(pszFileName_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCalConvert1DBinaryFileToTextFilex64(pszFileName_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// This mirrors AerAxisCalConvert1DBinaryFileToTextFile in shape: one path in, and an
        /// ErrorData out.
        /// </summary>
        public static ErrorData AerAxisCalConvert1DTextFileToBinaryFile(string pszFileName_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCalConvert1DTextFileToBinaryFilex86(pszFileName_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCalConvert1DTextFileToBinaryFilex64(pszFileName_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// Two ref ints carry the outputs, and dwTable_ is forwarded unchecked.
        /// </summary>
        public static ErrorData AerAxisCal2DGetStatus(IntPtr hAerCtrl_, int dwTable_, ref int pdwAllocated_, ref int pdwMode_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCal2DGetStatusx86(hAerCtrl_, dwTable_, ref pdwAllocated_, ref pdwMode_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCal2DGetStatusx64(hAerCtrl_, dwTable_, ref pdwAllocated_, ref pdwMode_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// dwMode_ is passed by value and is not validated here.
        /// </summary>
        public static ErrorData AerAxisCal2DSetMode(IntPtr hAerCtrl_, int dwTable_, int dwMode_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCal2DSetModex86(hAerCtrl_, dwTable_, dwMode_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCal2DSetModex64(hAerCtrl_, dwTable_, dwMode_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// Row and column are separate ints that are forwarded unchecked. The three corrections
        /// come back through three by-ref doubles, one per output axis.
        /// </summary>
        public static ErrorData AerAxisCal2DGetPoint(IntPtr hAerCtrl_, int dwTable_, int dwRow_, int dwColumn_, ref double pdCorrectionAxis1_, ref double pdCorrectionAxis2_, ref double pdCorrectionAxis3_)
        {
            
            ErrorData ret = new ErrorData();


            if (IntPtr.Size == 4)
                ret = AerAxisCal2DGetPointx86(hAerCtrl_, dwTable_, dwRow_, dwColumn_, ref pdCorrectionAxis1_, ref pdCorrectionAxis2_, ref pdCorrectionAxis3_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCal2DGetPointx64(hAerCtrl_, dwTable_, dwRow_, dwColumn_, ref pdCorrectionAxis1_, ref pdCorrectionAxis2_, ref pdCorrectionAxis3_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// Fourteen ref arguments follow dwTable_: four doubles, then ten ints. Because many of
        /// them share a type, swapping two in this list still compiles but silently mixes up the
        /// outputs, so their order must match the entry points exactly.
        /// </summary>
        public static ErrorData AerAxisCal2DGetData(IntPtr hAerCtrl_, int dwTable_, ref double pdRowSampDist_, ref double pdColumnSampDist_, ref double pdRowOffset_, ref double pdColumnOffset_, ref int pdwNumRows_, ref int pdwNumColumns_, ref int piRowAxis_, ref int piColumnAxis_, ref int piOutputAxis1_, ref int piOutputAxis2_, ref int piOutputAxis3_, ref int pdwCorrectAxis1Enable_, ref int pdwCorrectAxis2Enable_, ref int pdwCorrectAxis3Enable_)
        {
            ErrorData ret = new ErrorData();
            
            if (IntPtr.Size == 4)
                ret = AerAxisCal2DGetDatax86(hAerCtrl_, dwTable_, ref pdRowSampDist_, ref pdColumnSampDist_, ref pdRowOffset_, ref pdColumnOffset_, ref pdwNumRows_, ref pdwNumColumns_, ref piRowAxis_, ref piColumnAxis_, ref piOutputAxis1_, ref piOutputAxis2_, ref piOutputAxis3_, ref pdwCorrectAxis1Enable_, ref pdwCorrectAxis2Enable_, ref pdwCorrectAxis3Enable_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCal2DGetDatax64(hAerCtrl_, dwTable_, ref pdRowSampDist_, ref pdColumnSampDist_, ref pdRowOffset_, ref pdColumnOffset_, ref pdwNumRows_, ref pdwNumColumns_, ref piRowAxis_, ref piColumnAxis_, ref piOutputAxis1_, ref piOutputAxis2_, ref piOutputAxis3_, ref pdwCorrectAxis1Enable_, ref pdwCorrectAxis2Enable_, ref pdwCorrectAxis3Enable_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// This has the same shape as AerAxisCalFileDownload: a path in and a table number through
        /// the by-ref pdwTable_. The difference is the native routine it targets.
        /// </summary>
        public static ErrorData AerAxisCal2DFileDownload(IntPtr hAerCtrl_, string pszFileName_, ref int pdwTable_)
        {

            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCal2DFileDownloadx86(hAerCtrl_, pszFileName_, ref pdwTable_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCal2DFileDownloadx64(hAerCtrl_, pszFileName_, ref pdwTable_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// Only a file name is passed; no controller handle is needed for this conversion.
        /// </summary>
        public static ErrorData AerAxisCalConvert2DBinaryFileToTextFile(string pszFileName_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCalConvert2DBinaryFileToTextFilex86(pszFileName_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCalConvert2DBinaryFileToTextFilex64(pszFileName_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// This is the reverse-direction partner of AerAxisCalConvert2DBinaryFileToTextFile and has
        /// an identical argument shape.
        /// </summary>
        public static ErrorData AerAxisCalConvert2DTextFileToBinaryFile(string pszFileName_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerAxisCalConvert2DTextFileToBinaryFilex86(pszFileName_);
            else if (IntPtr.Size == 8)
                ret = AerAxisCalConvert2DTextFileToBinaryFilex64(pszFileName_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// A controller handle and a path are forwarded, and nothing is returned besides ErrorData.
        /// </summary>
        public static ErrorData AerGalvoCalFileDownloadFrom2D(IntPtr hAerCtrl_, string pszFileName_)
        {
           
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerGalvoCalFileDownloadFrom2Dx86(hAerCtrl_, pszFileName_);
            else if (IntPtr.Size == 8)
                ret = AerGalvoCalFileDownloadFrom2Dx64(hAerCtrl_, pszFileName_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// This takes the same two arguments as AerGalvoCalFileDownloadFrom2D but calls a different
        /// entry point.
        /// </summary>
        public static ErrorData AerGalvoPowerCorrectionFileDownload(IntPtr hAerCtrl_, string pszFileName_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerGalvoPowerCorrectionFileDownloadx86(hAerCtrl_, pszFileName_);
            else if (IntPtr.Size == 8)
                ret = AerGalvoPowerCorrectionFileDownloadx64(hAerCtrl_, pszFileName_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// pdwTable_ is by ref, so a table number can flow back to the caller for use with
        /// AerGainCalGetStatus and AerGainCalGetPoint.
        /// </summary>
        public static ErrorData AerGainCalFileDownload(IntPtr hAerCtrl_, string pszFileName_, ref int pdwTable_)
        {
            
            ErrorData ret = new ErrorData();


            if (IntPtr.Size == 4)
                ret = AerGainCalFileDownloadx86(hAerCtrl_, pszFileName_, ref pdwTable_);
            else if (IntPtr.Size == 8)
                ret = AerGainCalFileDownloadx64(hAerCtrl_, pszFileName_, ref pdwTable_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// Four by-ref ints report back for the table given in dwTable_. None of them is read or
        /// checked on the managed side.
        /// </summary>
        public static ErrorData AerGainCalGetStatus(IntPtr hAerCtrl_, int dwTable_, ref int pdwSize_, ref int pdwStatus_, ref int piMasterAxis_, ref int piCorrectedAxis_)
        {
            
            ErrorData ret = new ErrorData();


            if (IntPtr.Size == 4)
                ret = AerGainCalGetStatusx86(hAerCtrl_, dwTable_, ref pdwSize_, ref pdwStatus_, ref piMasterAxis_, ref piCorrectedAxis_);
            else if (IntPtr.Size == 8)
                ret = AerGainCalGetStatusx64(hAerCtrl_, dwTable_, ref pdwSize_, ref pdwStatus_, ref piMasterAxis_, ref piCorrectedAxis_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// Ten by-ref outputs follow dwPoint_: a position, eight scale factors, then an int status.
        /// As with AerAxisCal2DGetData, their order must match the entry points exactly, since the
        /// doubles are interchangeable to the compiler.
        /// </summary>
        public static ErrorData AerGainCalGetPoint(IntPtr hAerCtrl_, int dwTable_, int dwPoint_, ref double pdPosition_, ref double pdKposScale_, ref double pdKiScale_, ref double pdKpScale_, ref double pdKpiScale_, ref double pdKd1Scale_, ref double pdKp1Scale_, ref double pdAffScale_, ref double pdVffScale_, ref int pdwStatus_)
        {
            
            ErrorData ret = new ErrorData();


            if (IntPtr.Size == 4)
                ret = AerGainCalGetPointx86(hAerCtrl_, dwTable_, dwPoint_, ref pdPosition_, ref pdKposScale_, ref pdKiScale_, ref pdKpScale_, ref pdKpiScale_, ref pdKd1Scale_, ref pdKp1Scale_, ref pdAffScale_, ref pdVffScale_, ref pdwStatus_);
            else if (IntPtr.Size == 8)
                ret = AerGainCalGetPointx64(hAerCtrl_, dwTable_, dwPoint_, ref pdPosition_, ref pdKposScale_, ref pdKiScale_, ref pdKpScale_, ref pdKpiScale_, ref pdKd1Scale_, ref pdKp1Scale_, ref pdAffScale_, ref pdVffScale_, ref pdwStatus_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// dwReserved_ is forwarded exactly as supplied. iAxis_ is passed without a range check.
        /// </summary>
        public static ErrorData AerGalvoCalFileDownload(IntPtr hAerCtrl_, string pszFileName_, int iAxis_, int dwReserved_)
        {

            ErrorData ret = new ErrorData();


            if (IntPtr.Size == 4)
                ret = AerGalvoCalFileDownloadx86(hAerCtrl_, pszFileName_, iAxis_, dwReserved_);
            else if (IntPtr.Size == 8)
                ret = AerGalvoCalFileDownloadx64(hAerCtrl_, pszFileName_, iAxis_, dwReserved_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The byte array is marked [In, Out], so it is copied in and back by the marshaller. Its
        /// length is not compared with dwBinaryDataSize_. Any new handle arrives through
        /// phCalFile_, which is passed by ref.
        /// </summary>
        public static ErrorData AerCreateBinaryCalibrationFile1DFromFlashConfigData(ref IntPtr phCalFile_, [In, Out] byte[] pbyBinaryData_, int dwBinaryDataSize_, int dwOriginalAxisIndex_, int dwCurrentAxisIndex_)
        {
            ErrorData ret = new ErrorData();


            if (IntPtr.Size == 4)
                ret = AerCreateBinaryCalibrationFile1DFromFlashConfigDatax86(ref phCalFile_, pbyBinaryData_, dwBinaryDataSize_, dwOriginalAxisIndex_, dwCurrentAxisIndex_);
            else if (IntPtr.Size == 8)
                ret = AerCreateBinaryCalibrationFile1DFromFlashConfigDatax64(ref phCalFile_, pbyBinaryData_, dwBinaryDataSize_, dwOriginalAxisIndex_, dwCurrentAxisIndex_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// This has the same handle-out pattern as the flash-config variant but without the two
        /// axis indices. The data size is a separate argument that is not checked against the
        /// array.
        /// </summary>
        public static ErrorData AerCreateBinaryCalibrationFile1DFromBinaryFileData(ref IntPtr phCalFile_, [In, Out] byte[] pbBinaryData_, int dwBinaryDataSize_)
        {
            
            ErrorData ret = new ErrorData();


            if (IntPtr.Size == 4)
                ret = AerCreateBinaryCalibrationFile1DFromBinaryFileDatax86(ref phCalFile_, pbBinaryData_, dwBinaryDataSize_);
            else if (IntPtr.Size == 8)
                ret = AerCreateBinaryCalibrationFile1DFromBinaryFileDatax64(ref phCalFile_, pbBinaryData_, dwBinaryDataSize_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The text content is supplied as raw bytes plus an explicit size. No string encoding is
        /// applied on the managed side.
        /// </summary>
        public static ErrorData AerCreateBinaryCalibrationFile1DFromTextData(ref IntPtr phCalFile_, [In, Out] byte[] pbTextData_, int dwTextDataSize_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerCreateBinaryCalibrationFile1DFromTextDatax86(ref phCalFile_, pbTextData_, dwTextDataSize_);
            else if (IntPtr.Size == 8)
                ret = AerCreateBinaryCalibrationFile1DFromTextDatax64(ref phCalFile_, pbTextData_, dwTextDataSize_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// No input data is passed; only the by-ref handle slot is, so the caller's IntPtr is what
        /// the entry point can set.
        /// </summary>
        public static ErrorData AerCreateBinaryCalibrationFile1DEmpty(ref IntPtr phCalFile_)
        {

            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerCreateBinaryCalibrationFile1DEmptyx86(ref phCalFile_);
            else if (IntPtr.Size == 8)
                ret = AerCreateBinaryCalibrationFile1DEmptyx64(ref phCalFile_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The handle is passed by value, so the caller's variable still holds the old IntPtr
        /// afterwards. Nothing here tracks open handles, so any pairing of the create calls with
        /// this close is up to the caller.
        /// </summary>
        public static ErrorData AerCloseBinaryCalibrationFile1D(IntPtr hCalFile_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerCloseBinaryCalibrationFile1Dx86(hCalFile_);
            else if (IntPtr.Size == 8)
                ret = AerCloseBinaryCalibrationFile1Dx64(hCalFile_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
        /// <summary>
        /// The version is a 16-bit short written through pwFileVersion_. hCalFile_ is the same kind
        /// of opaque handle that the create methods hand back.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile1DGetFileVersion(IntPtr hCalFile_, ref short pwFileVersion_)
        {
            
            ErrorData ret = new ErrorData();

            if (IntPtr.Size == 4)
                ret = AerBinaryCalibrationFile1DGetFileVersionx86(hCalFile_, ref pwFileVersion_);
            else if (IntPtr.Size == 8)
                ret = AerBinaryCalibrationFile1DGetFileVersionx64(hCalFile_, ref pwFileVersion_);
            else
                throw new System.BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));

            return ret;
        }
	}
}
