/*
 * Declares the P/Invoke bindings to the native controller library, with each entry point declared
 * twice: once against the 64-bit library file with the suffix x64, and once against the 32-bit
 * file with the suffix x86. Both declarations share the EntryPoint, the Cdecl convention and the
 * parameter list. The runtime resolves a DllImport library only on the first call to one of its
 * functions, so the file for the other bitness is never loaded as long as only the matching suffix
 * is called. Most functions return an ErrorData status and hand results back through ref
 * parameters, caller-sized StringBuilder or array buffers, or IntPtr handles that later calls here
 * take back by value. No default CharSet is set, so string, StringBuilder and char parameters
 * cross as ANSI text and bool as a four-byte Win32 BOOL.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Garvaren.A3200.SystemDLLWrapper
{
	/// <summary>
	/// The entry points of the native controller library, one declaration for each process
	/// bitness. The wrappers pick the one that matches IntPtr.Size.
	/// </summary>
	internal static partial class Wrapper
	{
		/// <summary>
		/// The native controller library of a 32-bit process.
		/// </summary>
		private const string DllNamex86 = "Garvaren.SystemDLL.dll";

		/// <summary>
		/// The native controller library of a 64-bit process.
		/// </summary>
		private const string DllNamex64 = "Garvaren.SystemDLL64.dll";

		/// <summary>
		/// Message of the exception thrown when the process is neither 32-bit nor 64-bit; {0} is
		/// IntPtr.Size.
		/// </summary>
		internal const string UnknownPlatformErrorFormat = "Unknown platform: a pointer is {0} bytes; only 4 and 8 are supported.";

		/// <summary>
		/// path_ crosses as a native ANSI character buffer, and its contents are copied back after
		/// the call, so any character the native code appends shows up in the builder. pathChars_
		/// is the only size the native side learns. Keep path_.Capacity at least that large,
		/// because the marshaller sizes the native buffer from Capacity and never from this number.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AddTrailingBackslash", CallingConvention = CallingConvention.Cdecl)]
		private static extern void AddTrailingBackslashx64(StringBuilder path_, int pathChars_);

		/// <summary>
		/// In a 32-bit process Cdecl matters: the caller pops the arguments after the call, and a
		/// convention that disagreed with the export would leave the stack unbalanced. The 64-bit
		/// declarations carry the same attribute, but x64 Windows has a single calling convention,
		/// so there it has no effect.
		/// </summary>
		[DllImport(DllNamex86, EntryPoint = "AddTrailingBackslash", CallingConvention = CallingConvention.Cdecl)]
		private static extern void AddTrailingBackslashx86(StringBuilder path_, int pathChars_);

		/// <summary>
		/// No length travels with the buffer, so whatever the native side writes has to fit in the
		/// StringBuilder's Capacity; size it for the longest path that can come back. The export
		/// name begins with a lowercase letter, and export lookup by name is case-sensitive, so the
		/// EntryPoint string must keep that exact spelling.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerAddAbsolutePath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void aerAddAbsolutePathx64(StringBuilder pszFileName_);

		[DllImport(DllNamex86, EntryPoint = "aerAddAbsolutePath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void aerAddAbsolutePathx86(StringBuilder pszFileName_);

		/// <summary>
		/// Unlike most entry points here, the result is the double itself, and the error code comes
		/// back through ierror_. Because ierror_ is ref rather than out, C# requires it to be
		/// assigned before the call, and the native side can read that starting value. Initialise
		/// it, then inspect it afterwards before trusting the returned number. bCheck_ goes in as a
		/// four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAtoDbl", CallingConvention = CallingConvention.Cdecl)]
		private static extern double AerAtoDblx64(StringBuilder iv_pString_, ref int ierror_, bool bCheck_);

		/// <summary>
		/// In this 32-bit variant a Cdecl double result is returned on the x87 floating-point stack
		/// rather than in a general register. The marshaller reads it from there, so the
		/// declaration needs nothing extra to receive it.
		/// </summary>
		[DllImport(DllNamex86, EntryPoint = "AerAtoDbl", CallingConvention = CallingConvention.Cdecl)]
		private static extern double AerAtoDblx86(StringBuilder iv_pString_, ref int ierror_, bool bCheck_);

		/// <summary>
		/// pszFileName_ is copied into a temporary null-terminated ANSI string that lives only for
		/// the call, and nothing the native side does to it comes back. The table number is written
		/// through pdwTable_, whose address is passed directly because int is blittable. The
		/// AerAxisCal2D calls that follow identify a table by an int dwTable_ of the same width.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCal2DFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCal2DFileDownloadx64(IntPtr hAerCtrl_, string pszFileName_, ref int pdwTable_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCal2DFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCal2DFileDownloadx86(IntPtr hAerCtrl_, string pszFileName_, ref int pdwTable_);

		/// <summary>
		/// Fourteen outputs come back through ref: four doubles for sample distances and offsets,
		/// then ten ints for row and column counts, axes and enable flags. The native side fills
		/// them strictly by position. Reordering these parameters, even two of the same type, would
		/// silently swap values rather than fail.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCal2DGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCal2DGetDatax64(IntPtr hAerCtrl_, int dwTable_, ref double pdRowSampDist_, ref double pdColumnSampDist_, ref double pdRowOffset_, ref double pdColumnOffset_, ref int pdwNumRows_, ref int pdwNumColumns_, ref int piRowAxis_, ref int piColumnAxis_, ref int piOutputAxis1_, ref int piOutputAxis2_, ref int piOutputAxis3_, ref int pdwCorrectAxis1Enable_, ref int pdwCorrectAxis2Enable_, ref int pdwCorrectAxis3Enable_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCal2DGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCal2DGetDatax86(IntPtr hAerCtrl_, int dwTable_, ref double pdRowSampDist_, ref double pdColumnSampDist_, ref double pdRowOffset_, ref double pdColumnOffset_, ref int pdwNumRows_, ref int pdwNumColumns_, ref int piRowAxis_, ref int piColumnAxis_, ref int piOutputAxis1_, ref int piOutputAxis2_, ref int piOutputAxis3_, ref int pdwCorrectAxis1Enable_, ref int pdwCorrectAxis2Enable_, ref int pdwCorrectAxis3Enable_);

		/// <summary>
		/// dwRow_ and dwColumn_ pick one grid cell by value, and three correction doubles come back
		/// through ref. All three must be assigned before the call, as ref demands, even though
		/// only their values afterwards matter.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCal2DGetPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCal2DGetPointx64(IntPtr hAerCtrl_, int dwTable_, int dwRow_, int dwColumn_, ref double pdCorrectionAxis1_, ref double pdCorrectionAxis2_, ref double pdCorrectionAxis3_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCal2DGetPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCal2DGetPointx86(IntPtr hAerCtrl_, int dwTable_, int dwRow_, int dwColumn_, ref double pdCorrectionAxis1_, ref double pdCorrectionAxis2_, ref double pdCorrectionAxis3_);

		/// <summary>
		/// Two int results arrive through ref next to the returned status. Check the status before
		/// reading them: if the native side writes nothing, a ref variable simply keeps the value
		/// the caller put in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCal2DGetStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCal2DGetStatusx64(IntPtr hAerCtrl_, int dwTable_, ref int pdwAllocated_, ref int pdwMode_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCal2DGetStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCal2DGetStatusx86(IntPtr hAerCtrl_, int dwTable_, ref int pdwAllocated_, ref int pdwMode_);

		/// <summary>
		/// Everything here goes in by value, so the returned status is the only thing that comes
		/// back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCal2DSetMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCal2DSetModex64(IntPtr hAerCtrl_, int dwTable_, int dwMode_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCal2DSetMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCal2DSetModex86(IntPtr hAerCtrl_, int dwTable_, int dwMode_);

		/// <summary>
		/// This converter takes only a file name and no controller handle, so no handle is needed
		/// to call it. The name goes in as a read-only ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCalConvert1DBinaryFileToTextFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalConvert1DBinaryFileToTextFilex64(string pszFileName_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCalConvert1DBinaryFileToTextFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalConvert1DBinaryFileToTextFilex86(string pszFileName_);

		/// <summary>
		/// This is the opposite direction of the conversion above. It has the same single read-only
		/// ANSI file-name argument and no controller handle.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCalConvert1DTextFileToBinaryFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalConvert1DTextFileToBinaryFilex64(string pszFileName_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCalConvert1DTextFileToBinaryFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalConvert1DTextFileToBinaryFilex86(string pszFileName_);

		/// <summary>
		/// This is the 2D counterpart of the 1D binary-to-text conversion, with the identical
		/// shape: a file name in and a status out.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCalConvert2DBinaryFileToTextFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalConvert2DBinaryFileToTextFilex64(string pszFileName_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCalConvert2DBinaryFileToTextFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalConvert2DBinaryFileToTextFilex86(string pszFileName_);

		/// <summary>
		/// This is the 2D text-to-binary conversion. Like the other three converters, it returns
		/// only the status and leaves its results on disk under names derived by the native side.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCalConvert2DTextFileToBinaryFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalConvert2DTextFileToBinaryFilex64(string pszFileName_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCalConvert2DTextFileToBinaryFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalConvert2DTextFileToBinaryFilex86(string pszFileName_);

		/// <summary>
		/// It has the same shape as AerAxisCal2DFileDownload but binds a different export. The int
		/// written through pdwTable_ has the width of the dwTable_ that
		/// AerAxisCalGetAxisCalParameter, AerAxisCalGetPoint and AerAxisCalGetStatusPacket take.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCalFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalFileDownloadx64(IntPtr hAerCtrl_, string pszFileName_, ref int pdwTable_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCalFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalFileDownloadx86(IntPtr hAerCtrl_, string pszFileName_, ref int pdwTable_);

		/// <summary>
		/// dwTable_ and dwParmNumber_ select the value by number. The double comes back through
		/// pdParameter_, whose address is passed straight to the native side because double is
		/// blittable.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCalGetAxisCalParameter", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalGetAxisCalParameterx64(IntPtr hAerCtrl_, int dwTable_, int dwParmNumber_, ref double pdParameter_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCalGetAxisCalParameter", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalGetAxisCalParameterx86(IntPtr hAerCtrl_, int dwTable_, int dwParmNumber_, ref double pdParameter_);

		/// <summary>
		/// It takes no controller handle: the file is named only by its ANSI path, and the
		/// calibration type lands in pdwCalibrationType_ as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCalGetFileType", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalGetFileTypex64(string pszFileName_, ref int pdwCalibrationType_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCalGetFileType", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalGetFileTypex86(string pszFileName_, ref int pdwCalibrationType_);

		/// <summary>
		/// dwPoint_ picks one entry of table dwTable_. Position and correction come back as
		/// doubles, and pdwStatus_ as an int. If pdwStatus_ holds flags and bit 31 is set, the int
		/// reads negative, so test bits with masks rather than comparing against zero.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCalGetPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalGetPointx64(IntPtr hAerCtrl_, int dwTable_, int dwPoint_, ref double pdPosition_, ref double pdCorrection_, ref int pdwStatus_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCalGetPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalGetPointx86(IntPtr hAerCtrl_, int dwTable_, int dwPoint_, ref double pdPosition_, ref double pdCorrection_, ref int pdwStatus_);

		/// <summary>
		/// The packet struct is passed by reference. If tagAER_AXISCAL_STATUS_PACKET is blittable,
		/// the native side writes straight into the caller's variable; otherwise the marshaller
		/// copies it out before the call and back afterwards. Either way the managed layout must
		/// match the native struct byte for byte, or every field after the first mismatch is read
		/// from the wrong offset.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerAxisCalGetStatusPacket", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalGetStatusPacketx64(IntPtr hAerCtrl_, int dwTable_, ref tagAER_AXISCAL_STATUS_PACKET pStatus_);

		[DllImport(DllNamex86, EntryPoint = "AerAxisCalGetStatusPacket", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerAxisCalGetStatusPacketx86(IntPtr hAerCtrl_, int dwTable_, ref tagAER_AXISCAL_STATUS_PACKET pStatus_);

		/// <summary>
		/// hCalFileText_ goes in by value. phCalFileFlashConfig_ is a ref IntPtr, so the native
		/// side receives the address of one IntPtr variable. pActions_ is copied to native memory
		/// and back because of [In, Out], with pdwNumActions_ as a ref count beside it.
		/// phCalFileResult_ receives a new handle. The action array keeps the length the caller
		/// gave it, because the marshaller never resizes arrays.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibration1DResolveConflicts", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibration1DResolveConflictsx64(IntPtr hCalFileText_, ref IntPtr phCalFileFlashConfig_, int dwNumFlashConfigFiles_, int dwUserFlashConfigMask_, [In, Out] BINARY_CALIBRATION_ACTION[] pActions_, ref int pdwNumActions_, ref IntPtr phCalFileResult_);

		/// <summary>
		/// In this 32-bit variant every IntPtr, including the three handles, is four bytes wide.
		/// The marshaller lays out BINARY_CALIBRATION_ACTION for the running process, so one
		/// managed element type serves both declarations.
		/// </summary>
		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibration1DResolveConflicts", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibration1DResolveConflictsx86(IntPtr hCalFileText_, ref IntPtr phCalFileFlashConfig_, int dwNumFlashConfigFiles_, int dwUserFlashConfigMask_, [In, Out] BINARY_CALIBRATION_ACTION[] pActions_, ref int pdwNumActions_, ref IntPtr phCalFileResult_);

		/// <summary>
		/// This is the 2D counterpart of the 1D resolver, with an identical parameter list. The
		/// handles it takes and returns belong to the 2D file family, created by the
		/// AerCreateBinaryCalibrationFile2D calls.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibration2DResolveConflicts", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibration2DResolveConflictsx64(IntPtr hCalFileText_, ref IntPtr phCalFileFlashConfig_, int dwNumFlashConfigFiles_, int dwUserFlashConfigMask_, [In, Out] BINARY_CALIBRATION_ACTION[] pActions_, ref int pdwNumActions_, ref IntPtr phCalFileResult_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibration2DResolveConflicts", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibration2DResolveConflictsx86(IntPtr hCalFileText_, ref IntPtr phCalFileFlashConfig_, int dwNumFlashConfigFiles_, int dwUserFlashConfigMask_, [In, Out] BINARY_CALIBRATION_ACTION[] pActions_, ref int pdwNumActions_, ref IntPtr phCalFileResult_);

		/// <summary>
		/// Both handles go in by value and only the status comes back. The table handle is the same
		/// kind of IntPtr that AerBinaryCalibrationFile1DGetTable writes out through phCalTable_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile1DAddTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DAddTablex64(IntPtr hCalFile_, IntPtr hCalTable_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile1DAddTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DAddTablex86(IntPtr hCalFile_, IntPtr hCalTable_);

		/// <summary>
		/// The byte array is blittable, so it is pinned and its address passed, and [In, Out] adds
		/// no extra copying. The native side sees only that address and the number in
		/// pdwBinaryDataSize_. The array must therefore be at least as long as the value placed
		/// there before the call, and the ref lets a different size be reported back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile1DConvertToBinaryAxisData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DConvertToBinaryAxisDatax64(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryData_, ref int pdwBinaryDataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile1DConvertToBinaryAxisData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DConvertToBinaryAxisDatax86(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryData_, ref int pdwBinaryDataSize_);

		/// <summary>
		/// This has the same buffer-and-size contract as the axis-data conversion above: the pinned
		/// array must be at least pdwBinaryDataSize_ bytes long on entry. The size variable may
		/// hold a different number on return.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile1DConvertToBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DConvertToBinaryFileDatax64(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryFileData_, ref int pdwBinaryDataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile1DConvertToBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DConvertToBinaryFileDatax86(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryFileData_, ref int pdwBinaryDataSize_);

		/// <summary>
		/// The text form also comes back as raw bytes rather than a StringBuilder, so no character
		/// conversion happens. Decoding pbyTextData_ up to the returned size is left to the caller.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile1DConvertToTextData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DConvertToTextDatax64(IntPtr hCalFile_, [In, Out] byte[] pbyTextData_, ref int pdwTextDataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile1DConvertToTextData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DConvertToTextDatax86(IntPtr hCalFile_, [In, Out] byte[] pbyTextData_, ref int pdwTextDataSize_);

		/// <summary>
		/// dwAxisIndex_ selects an axis inside the file handle, and a separate handle for that axis
		/// comes back through phCalFileAxis_. The native side can read the IntPtr's starting value
		/// too, so start it at IntPtr.Zero.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile1DGetAxisFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DGetAxisFilex64(IntPtr hCalFile_, int dwAxisIndex_, ref IntPtr phCalFileAxis_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile1DGetAxisFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DGetAxisFilex86(IntPtr hCalFile_, int dwAxisIndex_, ref IntPtr phCalFileAxis_);

		/// <summary>
		/// The version arrives as a 16-bit short. A WORD value above 32767 shows up negative, so
		/// convert it with unchecked((ushort)value) when it is treated as unsigned.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile1DGetFileVersion", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DGetFileVersionx64(IntPtr hCalFile_, ref short pwFileVersion_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile1DGetFileVersion", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DGetFileVersionx86(IntPtr hCalFile_, ref short pwFileVersion_);

		/// <summary>
		/// pwNumTables_ is a 16-bit short, so a WORD count of 40000 would read back as -25536
		/// (40000 − 65536). Casting to ushort restores the unsigned value before it is used as a
		/// loop bound.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile1DGetNumTables", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DGetNumTablesx64(IntPtr hCalFile_, ref short pwNumTables_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile1DGetNumTables", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DGetNumTablesx86(IntPtr hCalFile_, ref short pwNumTables_);

		/// <summary>
		/// dwTableIndex_ goes in by value and a table handle comes out through phCalTable_. That
		/// IntPtr is the kind the AerBinaryCalibrationTable1D calls and
		/// AerBinaryCalibrationFile1DRemoveTable take as hCalTable_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile1DGetTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DGetTablex64(IntPtr hCalFile_, int dwTableIndex_, ref IntPtr phCalTable_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile1DGetTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DGetTablex86(IntPtr hCalFile_, int dwTableIndex_, ref IntPtr phCalTable_);

		/// <summary>
		/// It takes the same two handles as AerBinaryCalibrationFile1DAddTable. The caller's table
		/// IntPtr still holds its old value after the call because it was passed by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile1DRemoveTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DRemoveTablex64(IntPtr hCalFile_, IntPtr hCalTable_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile1DRemoveTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile1DRemoveTablex86(IntPtr hCalFile_, IntPtr hCalTable_);

		/// <summary>
		/// This is the 2D mirror of AerBinaryCalibrationFile1DAddTable: a file handle and a table
		/// handle in, a status out. Mixing a 1D handle into a 2D call is not caught by the
		/// marshaller, since both are plain IntPtr.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile2DAddTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DAddTablex64(IntPtr hCalFile_, IntPtr hCalTable_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile2DAddTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DAddTablex86(IntPtr hCalFile_, IntPtr hCalTable_);

		/// <summary>
		/// It follows the same pinned-buffer and ref-size contract as the 1D axis-data conversion,
		/// but for a 2D file handle.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile2DConvertToBinaryAxisData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DConvertToBinaryAxisDatax64(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryData_, ref int pdwBinaryDataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile2DConvertToBinaryAxisData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DConvertToBinaryAxisDatax86(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryData_, ref int pdwBinaryDataSize_);

		/// <summary>
		/// This is the 2D binary-file serialisation, with the byte array pinned and
		/// pdwBinaryDataSize_ as the in/out size.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile2DConvertToBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DConvertToBinaryFileDatax64(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryFileData_, ref int pdwBinaryDataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile2DConvertToBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DConvertToBinaryFileDatax86(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryFileData_, ref int pdwBinaryDataSize_);

		/// <summary>
		/// It is the 2D text serialisation into raw bytes. As with the 1D form, no ANSI conversion
		/// takes place on the way back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile2DConvertToTextData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DConvertToTextDatax64(IntPtr hCalFile_, [In, Out] byte[] pbyTextData_, ref int pdwTextDataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile2DConvertToTextData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DConvertToTextDatax86(IntPtr hCalFile_, [In, Out] byte[] pbyTextData_, ref int pdwTextDataSize_);

		/// <summary>
		/// This is the 2D per-axis file lookup. The new handle lands in phCalFileAxis_, and the
		/// index goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile2DGetAxisFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DGetAxisFilex64(IntPtr hCalFile_, int dwAxisIndex_, ref IntPtr phCalFileAxis_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile2DGetAxisFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DGetAxisFilex86(IntPtr hCalFile_, int dwAxisIndex_, ref IntPtr phCalFileAxis_);

		/// <summary>
		/// The 2D file version also comes back as a 16-bit short and needs an unsigned cast for
		/// values above 32767.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile2DGetFileVersion", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DGetFileVersionx64(IntPtr hCalFile_, ref short pwFileVersion_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile2DGetFileVersion", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DGetFileVersionx86(IntPtr hCalFile_, ref short pwFileVersion_);

		/// <summary>
		/// The 2D table count is a 16-bit short written through ref, read the same way as the 1D
		/// count.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile2DGetNumTables", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DGetNumTablesx64(IntPtr hCalFile_, ref short pwNumTables_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile2DGetNumTables", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DGetNumTablesx86(IntPtr hCalFile_, ref short pwNumTables_);

		/// <summary>
		/// It is the 2D table lookup by index, returning a handle of the kind the
		/// AerBinaryCalibrationTable2D calls take.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile2DGetTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DGetTablex64(IntPtr hCalFile_, int dwTableIndex_, ref IntPtr phCalTable_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile2DGetTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DGetTablex86(IntPtr hCalFile_, int dwTableIndex_, ref IntPtr phCalTable_);

		/// <summary>
		/// This is the 2D removal. Both handles go in by value, and the caller's IntPtr variables
		/// are not changed by the call.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationFile2DRemoveTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DRemoveTablex64(IntPtr hCalFile_, IntPtr hCalTable_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationFile2DRemoveTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationFile2DRemoveTablex86(IntPtr hCalFile_, IntPtr hCalTable_);

		/// <summary>
		/// The point count comes back as a 32-bit int through ref. Only the table handle is needed,
		/// not the file that holds it.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable1DGetNumPoints", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable1DGetNumPointsx64(IntPtr hCalTable_, ref int pdwNumPoints_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable1DGetNumPoints", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable1DGetNumPointsx86(IntPtr hCalTable_, ref int pdwNumPoints_);

		/// <summary>
		/// pTableStorageFormat_ is declared int rather than an enum type, so the caller compares it
		/// against numeric codes; the native side writes it through the passed address.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable1DGetStorageFormat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable1DGetStorageFormatx64(IntPtr hCalTable_, ref int pTableStorageFormat_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable1DGetStorageFormat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable1DGetStorageFormatx86(IntPtr hCalTable_, ref int pTableStorageFormat_);

		/// <summary>
		/// Two axis numbers come back, master first, then slave. The order follows the native
		/// prototype and the marshaller cannot check it.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable1DGetTableAxes", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable1DGetTableAxesx64(IntPtr hCalTable_, ref int pdwMasterAxis_, ref int pdwSlaveAxis_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable1DGetTableAxes", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable1DGetTableAxesx86(IntPtr hCalTable_, ref int pdwMasterAxis_, ref int pdwSlaveAxis_);

		/// <summary>
		/// The table format arrives as a plain int, like the storage format above.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable1DGetTableFormat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable1DGetTableFormatx64(IntPtr hCalTable_, ref int pTableFormat_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable1DGetTableFormat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable1DGetTableFormatx86(IntPtr hCalTable_, ref int pTableFormat_);

		/// <summary>
		/// The precision code arrives as an int through ref; the table handle is the only input.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable1DGetTablePrecision", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable1DGetTablePrecisionx64(IntPtr hCalTable_, ref int pTablePrecision_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable1DGetTablePrecision", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable1DGetTablePrecisionx86(IntPtr hCalTable_, ref int pTablePrecision_);

		/// <summary>
		/// A 2D table reports its size in two calls, this one for columns and the next for rows,
		/// each writing one int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable2DGetNumColumns", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetNumColumnsx64(IntPtr hCalTable_, ref int pdwNumCols_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable2DGetNumColumns", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetNumColumnsx86(IntPtr hCalTable_, ref int pdwNumCols_);

		/// <summary>
		/// The row count is written through ref as a 32-bit int, which is the companion to the
		/// column count above.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable2DGetNumRows", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetNumRowsx64(IntPtr hCalTable_, ref int pdwNumRows_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable2DGetNumRows", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetNumRowsx86(IntPtr hCalTable_, ref int pdwNumRows_);

		/// <summary>
		/// It is the 2D storage format, returned as an int code like its 1D counterpart.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable2DGetStorageFormat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetStorageFormatx64(IntPtr hCalTable_, ref int pTableStorageFormat_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable2DGetStorageFormat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetStorageFormatx86(IntPtr hCalTable_, ref int pTableStorageFormat_);

		/// <summary>
		/// Five axis numbers come back: the row axis, the column axis and three output axes. They
		/// have the same int width as the piRowAxis_, piColumnAxis_ and piOutputAxis outputs of
		/// AerAxisCal2DGetData.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable2DGetTableAxes", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetTableAxesx64(IntPtr hCalTable_, ref int pdwRowAxis_, ref int pdwColumnAxis_, ref int pdwOutputAxis1_, ref int pdwOutputAxis2_, ref int pdwOutputAxis3_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable2DGetTableAxes", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetTableAxesx86(IntPtr hCalTable_, ref int pdwRowAxis_, ref int pdwColumnAxis_, ref int pdwOutputAxis1_, ref int pdwOutputAxis2_, ref int pdwOutputAxis3_);

		/// <summary>
		/// The 2D table format comes back as an int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable2DGetTableFormat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetTableFormatx64(IntPtr hCalTable_, ref int pTableFormat_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable2DGetTableFormat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetTableFormatx86(IntPtr hCalTable_, ref int pTableFormat_);

		/// <summary>
		/// The 2D precision code comes back as an int through ref, which completes the set of 2D
		/// table queries.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerBinaryCalibrationTable2DGetTablePrecision", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetTablePrecisionx64(IntPtr hCalTable_, ref int pTablePrecision_);

		[DllImport(DllNamex86, EntryPoint = "AerBinaryCalibrationTable2DGetTablePrecision", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerBinaryCalibrationTable2DGetTablePrecisionx86(IntPtr hCalTable_, ref int pTablePrecision_);

		/// <summary>
		/// dwTask_ names the task whose callback arguments are queried, and the count lands in
		/// nArgs_. The AerCallbackArgsGet functions below each take an argNumber_ as a plain int
		/// next to the same task number.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackArgsGetCount", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetCountx64(IntPtr hAerCtrl_, int dwTask_, ref int nArgs_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackArgsGetCount", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetCountx86(IntPtr hAerCtrl_, int dwTask_, ref int nArgs_);

		/// <summary>
		/// argNumber_ and dwTask_ go in by value, and the double comes back through value_, whose
		/// address is passed directly.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackArgsGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetDoublex64(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref double value_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackArgsGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetDoublex86(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref double value_);

		/// <summary>
		/// The DWORD arrives in a signed int. An argument of 3000000000 would read back as
		/// -1294967296 (3000000000 − 4294967296); unchecked((uint)value) recovers it.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackArgsGetDWORD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetDWORDx64(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref int value_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackArgsGetDWORD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetDWORDx86(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref int value_);

		/// <summary>
		/// It has the same shape as the DWORD getter but returns the signed integer form, so the
		/// int needs no reinterpretation.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackArgsGetInteger", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetIntegerx64(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref int value_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackArgsGetInteger", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetIntegerx86(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref int value_);

		/// <summary>
		/// argument4 is a blittable byte array, so it is pinned and whatever the native side writes
		/// into it is visible afterwards without an [Out] attribute. dwMaxSize_ is the only bound
		/// the native side learns, so it must not exceed argument4.Length. The bytes are not turned
		/// into a string, and decoding them is left to the caller.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackArgsGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetStringx64(IntPtr hAerCtrl_, int dwTask_, int argNumber_, byte[] argument4, int dwMaxSize_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackArgsGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetStringx86(IntPtr hAerCtrl_, int dwTask_, int argNumber_, byte[] argument4, int dwMaxSize_);

		/// <summary>
		/// type_ receives the argument's type as an int code, written through its address.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackArgsGetType", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetTypex64(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref int type_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackArgsGetType", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsGetTypex86(IntPtr hAerCtrl_, int dwTask_, int argNumber_, ref int type_);

		/// <summary>
		/// argument3 goes in as pinned bytes with dwBigStringLength_ and dwFlags_ beside it. No
		/// length other than dwBigStringLength_ reaches the native side, so it must not exceed
		/// argument3.Length.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackArgsMakeString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsMakeStringx64(IntPtr hAerCtrl_, int dwBlobIndex_, byte[] argument3, int dwBigStringLength_, int dwFlags_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackArgsMakeString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackArgsMakeStringx86(IntPtr hAerCtrl_, int dwBlobIndex_, byte[] argument3, int dwBigStringLength_, int dwFlags_);

		/// <summary>
		/// The native side writes a raw address into pCallbackData_. Managed code receives only
		/// that number and reads whatever lies behind it with Marshal methods, because no layout is
		/// declared for it here.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackGetDataPtr", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackGetDataPtrx64(IntPtr hAerCtrl_, ref IntPtr pCallbackData_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackGetDataPtr", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackGetDataPtrx86(IntPtr hAerCtrl_, ref IntPtr pCallbackData_);

		/// <summary>
		/// Registration is keyed by task and id, both by value. AerCallbackUnregister takes the
		/// same pair, so keep them to undo the registration.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackRegister", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackRegisterx64(IntPtr hAerCtrl_, int dwTask_, int dwID_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackRegister", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackRegisterx86(IntPtr hAerCtrl_, int dwTask_, int dwID_);

		/// <summary>
		/// TaskFault_ is an ErrorData passed by value, with the returned double and two info
		/// doubles beside it. All of them are copied onto the call, and only the status comes back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackReturnDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackReturnDoublex64(IntPtr hAerCtrl_, int dwTask_, double returnValue_, ErrorData TaskFault_, double dInfoVar0_, double dInfoVar1_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackReturnDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackReturnDoublex86(IntPtr hAerCtrl_, int dwTask_, double returnValue_, ErrorData TaskFault_, double dInfoVar0_, double dInfoVar1_);

		/// <summary>
		/// returnValue_ is marshalled as a temporary ANSI copy that is valid only while the call
		/// runs, so the native side cannot keep a pointer to it.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackReturnString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackReturnStringx64(IntPtr hAerCtrl_, int dwTask_, string returnValue_, ErrorData TaskFault_, double dInfoVar0_, double dInfoVar1_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackReturnString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackReturnStringx86(IntPtr hAerCtrl_, int dwTask_, string returnValue_, ErrorData TaskFault_, double dInfoVar0_, double dInfoVar1_);

		/// <summary>
		/// This is the void form of the callback return. It has no return value but the same fault
		/// and info arguments as the double and string forms.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackReturnVoid", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackReturnVoidx64(IntPtr hAerCtrl_, int dwTask_, ErrorData TaskFault_, double dInfoVar0_, double dInfoVar1_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackReturnVoid", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackReturnVoidx86(IntPtr hAerCtrl_, int dwTask_, ErrorData TaskFault_, double dInfoVar0_, double dInfoVar1_);

		/// <summary>
		/// It takes the same task and id pair as AerCallbackRegister, both by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackUnregister", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackUnregisterx64(IntPtr hAerCtrl_, int dwTask_, int dwID_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackUnregister", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackUnregisterx86(IntPtr hAerCtrl_, int dwTask_, int dwID_);

		/// <summary>
		/// dwTask_ and dwID_ are ref here, although AerCallbackRegister takes them by value, so the
		/// native side can write values back into both. timeout_ goes in by value, and the managed
		/// thread stays blocked for as long as the native call runs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackWaitx64(IntPtr hAerCtrl_, ref int dwTask_, ref int dwID_, int timeout_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackWaitx86(IntPtr hAerCtrl_, ref int dwTask_, ref int dwID_, int timeout_);

		/// <summary>
		/// It takes only the controller handle, the same kind of IntPtr given to AerCallbackWait,
		/// and has no output besides the status.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCallbackWaitCancel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackWaitCancelx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerCallbackWaitCancel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCallbackWaitCancelx86(IntPtr hAerCtrl_);

		/// <summary>
		/// dwIndexLastNonExtra_ is an int index passed by value next to the table number.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamFinalizeTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamFinalizeTablex64(IntPtr hAerCtrl_, int dwTable_, int dwIndexLastNonExtra_);

		[DllImport(DllNamex86, EntryPoint = "AerCamFinalizeTable", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamFinalizeTablex86(IntPtr hAerCtrl_, int dwTable_, int dwIndexLastNonExtra_);

		/// <summary>
		/// ulLineNumberInFile_ carries an unsigned long name but is declared int. A C long is 32
		/// bits on Windows in both 32-bit and 64-bit processes, so the width matches either
		/// library.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamSetWrap", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamSetWrapx64(IntPtr hAerCtrl_, int dwTable_, int ulLineNumberInFile_);

		[DllImport(DllNamex86, EntryPoint = "AerCamSetWrap", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamSetWrapx86(IntPtr hAerCtrl_, int dwTable_, int ulLineNumberInFile_);

		/// <summary>
		/// Allocation takes a table number and a size, both by value. AerCamTableFree releases by
		/// the same table number.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableAllocate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableAllocatex64(IntPtr hAerCtrl_, int dwTable_, int dwSize_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableAllocate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableAllocatex86(IntPtr hAerCtrl_, int dwTable_, int dwSize_);

		/// <summary>
		/// dwNumPoints_ is passed by value; nothing besides the status comes back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableCalcCoeff", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableCalcCoeffx64(IntPtr hAerCtrl_, int dwTable_, int dwNumPoints_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableCalcCoeff", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableCalcCoeffx86(IntPtr hAerCtrl_, int dwTable_, int dwNumPoints_);

		/// <summary>
		/// The table number and two axis numbers go in as ints, and the result is only the returned
		/// status.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableCheck", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableCheckx64(IntPtr hAerCtrl_, int dwTable_, int iMaster_, int iSlave_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableCheck", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableCheckx86(IntPtr hAerCtrl_, int dwTable_, int iMaster_, int iSlave_);

		/// <summary>
		/// pszFile_ carries an explicit LPStr, which is what the default ANSI marshalling gives the
		/// other string parameters too, so it behaves like them. bWrap_ travels as a four-byte
		/// BOOL, and the table, axes and type codes are plain ints.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableFileDownloadx64(IntPtr hAerCtrl_, int dwTable_, int iMasterAxis_, int iSlaveAxis_, int dwInterpolationType_, int dwCommandType_, [MarshalAs(UnmanagedType.LPStr)] string pszFile_, bool bWrap_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableFileDownloadx86(IntPtr hAerCtrl_, int dwTable_, int iMasterAxis_, int iSlaveAxis_, int dwInterpolationType_, int dwCommandType_, [MarshalAs(UnmanagedType.LPStr)] string pszFile_, bool bWrap_);

		/// <summary>
		/// It takes the same table number as AerCamTableAllocate; the number is passed by value and
		/// nothing else is released.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableFree", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableFreex64(IntPtr hAerCtrl_, int dwTable_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableFree", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableFreex86(IntPtr hAerCtrl_, int dwTable_);

		/// <summary>
		/// iSlaveAxis_ goes in, and the master axis and command type come out through ref.
		/// AerCamTableSetMasterConfig is the reverse and takes all three by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableGetMasterConfig", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetMasterConfigx64(IntPtr hAerCtrl_, int iSlaveAxis_, ref int piMasterAxis_, ref int pdwCommandType_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableGetMasterConfig", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetMasterConfigx86(IntPtr hAerCtrl_, int iSlaveAxis_, ref int piMasterAxis_, ref int pdwCommandType_);

		/// <summary>
		/// Given an axis, the table number and mode come back through ref, the table number in the
		/// same int form that dwTable_ takes elsewhere.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableGetMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetModex64(IntPtr hAerCtrl_, int iAxis_, ref int pdwTable_, ref int pdwMode_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableGetMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetModex86(IntPtr hAerCtrl_, int iAxis_, ref int pdwTable_, ref int pdwMode_);

		/// <summary>
		/// pPoint_ is a ref to a single tagAER_CAM_GETPOINT. The native side receives the address
		/// of that one struct, or of a marshalled copy of it, together with dwStart_ and dwCount_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableGetMultPoints", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetMultPointsx64(IntPtr hAerCtrl_, int dwTable_, int dwStart_, int dwCount_, ref tagAER_CAM_GETPOINT pPoint_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableGetMultPoints", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetMultPointsx86(IntPtr hAerCtrl_, int dwTable_, int dwStart_, int dwCount_, ref tagAER_CAM_GETPOINT pPoint_);

		/// <summary>
		/// This getter names its inputs wTable_ and lPoint_ but declares both as int. Seven values
		/// come back through ref: the master and slave positions, four coefficients A to D, and the
		/// point type as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableGetPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetPointx64(IntPtr hAerCtrl_, int wTable_, int lPoint_, ref double pdMasterPos_, ref double pdSlavePos_, ref double pdCoeffA_, ref double pdCoeffB_, ref double pdCoeffC_, ref double pdCoeffD_, ref int pdwType_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableGetPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetPointx86(IntPtr hAerCtrl_, int wTable_, int lPoint_, ref double pdMasterPos_, ref double pdSlavePos_, ref double pdCoeffA_, ref double pdCoeffB_, ref double pdCoeffC_, ref double pdCoeffD_, ref int pdwType_);

		/// <summary>
		/// Size and status come back as two ints through ref for the table named by dwTable_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableGetStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetStatusx64(IntPtr hAerCtrl_, int dwTable_, ref int pdwSize_, ref int pdwStatus_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableGetStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetStatusx86(IntPtr hAerCtrl_, int dwTable_, ref int pdwSize_, ref int pdwStatus_);

		/// <summary>
		/// The export name starts with lowercase aer, unlike its neighbours. Lookup is
		/// case-sensitive, so the EntryPoint string has to keep that spelling. The packet struct is
		/// passed by reference and must match the native layout.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerCamTableGetStatusPacket", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerCamTableGetStatusPacketx64(IntPtr hAerCtrl_, int dwTable_, ref tagAER_CAM_STATUS_PACKET pStatus_);

		[DllImport(DllNamex86, EntryPoint = "aerCamTableGetStatusPacket", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerCamTableGetStatusPacketx86(IntPtr hAerCtrl_, int dwTable_, ref tagAER_CAM_STATUS_PACKET pStatus_);

		/// <summary>
		/// The master and slave unit types come back as two ints. AerCamTableSetUnits takes the
		/// same two values by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableGetUnits", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetUnitsx64(IntPtr hAerCtrl_, int dwTable_, ref int pdwMasterPosUnitType_, ref int pdwSlavePosUnitType_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableGetUnits", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableGetUnitsx86(IntPtr hAerCtrl_, int dwTable_, ref int pdwMasterPosUnitType_, ref int pdwSlavePosUnitType_);

		/// <summary>
		/// All three values go in by value here, in the order slave axis, master axis, command
		/// type, which differs from the getter's output order only in what is returned.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableSetMasterConfig", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableSetMasterConfigx64(IntPtr hAerCtrl_, int iSlaveAxis_, int iMasterAxis_, int dwCommandType_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableSetMasterConfig", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableSetMasterConfigx86(IntPtr hAerCtrl_, int iSlaveAxis_, int iMasterAxis_, int dwCommandType_);

		/// <summary>
		/// This is the mirror of AerCamTableGetMultPoints: one tagAER_CAM_SETPOINT is passed by
		/// reference, with dwStart_ and dwCount_ beside it.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableSetMultPoints", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableSetMultPointsx64(IntPtr hAerCtrl_, int dwTable_, int dwStart_, int dwCount_, ref tagAER_CAM_SETPOINT pPoint_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableSetMultPoints", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableSetMultPointsx86(IntPtr hAerCtrl_, int dwTable_, int dwStart_, int dwCount_, ref tagAER_CAM_SETPOINT pPoint_);

		/// <summary>
		/// Setting one point takes both positions as doubles by value and the point type as an int.
		/// Unlike the getter, it carries no coefficients.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableSetPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableSetPointx64(IntPtr hAerCtrl_, int dwTable_, int lPoint_, double dMasterPos_, double dSlavePos_, int dwType_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableSetPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableSetPointx86(IntPtr hAerCtrl_, int dwTable_, int lPoint_, double dMasterPos_, double dSlavePos_, int dwType_);

		/// <summary>
		/// The two unit types go in by value, matching what AerCamTableGetUnits reports.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCamTableSetUnits", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableSetUnitsx64(IntPtr hAerCtrl_, int dwTable_, int dwMasterPosUnitType_, int dwSlavePosUnitType_);

		[DllImport(DllNamex86, EntryPoint = "AerCamTableSetUnits", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCamTableSetUnitsx86(IntPtr hAerCtrl_, int dwTable_, int dwMasterPosUnitType_, int dwSlavePosUnitType_);

		/// <summary>
		/// iIndex_ picks the entry, and CANNEDFUNCTION_DATA comes back by reference. Its managed
		/// layout must match the native one field for field.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCannedFunctionGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCannedFunctionGetDatax64(IntPtr hAerCtrl_, int iIndex_, ref CANNEDFUNCTION_DATA pData_);

		[DllImport(DllNamex86, EntryPoint = "AerCannedFunctionGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCannedFunctionGetDatax86(IntPtr hAerCtrl_, int iIndex_, ref CANNEDFUNCTION_DATA pData_);

		/// <summary>
		/// pbIsRestartRequired_ is a four-byte BOOL written back through ref, and the file name is
		/// a read-only ANSI copy. P/Invoke binds parameters by position, so parameter names here
		/// play no part in the binding.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCardLoaderCheckVersion", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCardLoaderCheckVersionx64(IntPtr hAerCtrl_, string pszLodFiliename_, ref bool pbIsRestartRequired_);

		[DllImport(DllNamex86, EntryPoint = "AerCardLoaderCheckVersion", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCardLoaderCheckVersionx86(IntPtr hAerCtrl_, string pszLodFiliename_, ref bool pbIsRestartRequired_);

		/// <summary>
		/// Two outputs come back: a BOOL marshalled to bool and a double percentage, both through
		/// ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCardLoaderGetProgress", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCardLoaderGetProgressx64(IntPtr hAerCtrl_, ref bool pbIsLoading_, ref double pdProgressPercent_);

		[DllImport(DllNamex86, EntryPoint = "AerCardLoaderGetProgress", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCardLoaderGetProgressx86(IntPtr hAerCtrl_, ref bool pbIsLoading_, ref double pdProgressPercent_);

		/// <summary>
		/// It has the same parameter shape as AerCardLoaderCheckVersion: an ANSI file name in and a
		/// BOOL flag back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCardLoaderLoadAndBurn", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCardLoaderLoadAndBurnx64(IntPtr hAerCtrl_, string pszLodFilename_, ref bool pbIsRestartRequired_);

		[DllImport(DllNamex86, EntryPoint = "AerCardLoaderLoadAndBurn", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCardLoaderLoadAndBurnx86(IntPtr hAerCtrl_, string pszLodFilename_, ref bool pbIsRestartRequired_);

		/// <summary>
		/// dwOperation_ selects the test by value, and an int result comes back through
		/// pdwReturnValue_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCardLoaderTestHyperWire", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCardLoaderTestHyperWirex64(IntPtr hAerCtrl_, int dwOperation_, ref int pdwReturnValue_);

		[DllImport(DllNamex86, EntryPoint = "AerCardLoaderTestHyperWire", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCardLoaderTestHyperWirex86(IntPtr hAerCtrl_, int dwOperation_, ref int pdwReturnValue_);

		/// <summary>
		/// A single int result comes back through ref, and the only input is the controller handle.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCardLoaderTestMemory", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCardLoaderTestMemoryx64(IntPtr hAerCtrl_, ref int pdwMemoryResult_);

		[DllImport(DllNamex86, EntryPoint = "AerCardLoaderTestMemory", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCardLoaderTestMemoryx86(IntPtr hAerCtrl_, ref int pdwMemoryResult_);

		/// <summary>
		/// It takes the file handle by value, so the caller's IntPtr still holds the old value
		/// after the call. Reset it to IntPtr.Zero so it is not passed again.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCloseBinaryCalibrationFile1D", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCloseBinaryCalibrationFile1Dx64(IntPtr hCalFile_);

		[DllImport(DllNamex86, EntryPoint = "AerCloseBinaryCalibrationFile1D", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCloseBinaryCalibrationFile1Dx86(IntPtr hCalFile_);

		/// <summary>
		/// This is the 2D close, with the same by-value handle contract as the 1D close above.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCloseBinaryCalibrationFile2D", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCloseBinaryCalibrationFile2Dx64(IntPtr hCalFile_);

		[DllImport(DllNamex86, EntryPoint = "AerCloseBinaryCalibrationFile2D", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCloseBinaryCalibrationFile2Dx86(IntPtr hCalFile_);

		/// <summary>
		/// iAxis_ selects the axis by value, and only the status comes back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCommandFlashParamCommit", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandFlashParamCommitx64(IntPtr hAerCtrl_, int iAxis_);

		[DllImport(DllNamex86, EntryPoint = "AerCommandFlashParamCommit", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandFlashParamCommitx86(IntPtr hAerCtrl_, int iAxis_);

		/// <summary>
		/// dwParamId_ selects the parameter, and its value comes back as a double through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCommandFlashParamGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandFlashParamGetx64(IntPtr hAerCtrl_, int iAxis_, int dwParamId_, ref double pdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerCommandFlashParamGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandFlashParamGetx86(IntPtr hAerCtrl_, int iAxis_, int dwParamId_, ref double pdValue_);

		/// <summary>
		/// It is the setter for the same parameter id, with the value passed by value as a double.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCommandFlashParamSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandFlashParamSetx64(IntPtr hAerCtrl_, int iAxis_, int dwParamId_, double dValue_);

		[DllImport(DllNamex86, EntryPoint = "AerCommandFlashParamSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandFlashParamSetx86(IntPtr hAerCtrl_, int iAxis_, int dwParamId_, double dValue_);

		/// <summary>
		/// The command code and subcode cross as single bytes, followed by seven int parameters and
		/// a 16-bit size. pbReturnData_ is ref byte. Because byte is blittable, passing ref
		/// buffer[0] hands the native side the address of the array's first element, and the array
		/// must be at least wReturnSizeBytes_ long.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCommandSendCommandRaw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandSendCommandRawx64(IntPtr hAerCtrl_, int iAxis_, byte byCommandCode_, byte byCommandSubcode_, int dwCmdParameter0_, int dwCmdParameter1_, int dwCmdParameter2_, int dwCmdParameter3_, int dwCmdParameter4_, int dwCmdParameter5_, int dwCmdParameter6_, short wReturnSizeBytes_, ref byte pbReturnData_);

		/// <summary>
		/// wReturnSizeBytes_ is a signed short in both variants, so sizes above 32767 cannot be
		/// expressed without wrapping to negative values.
		/// </summary>
		[DllImport(DllNamex86, EntryPoint = "AerCommandSendCommandRaw", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandSendCommandRawx86(IntPtr hAerCtrl_, int iAxis_, byte byCommandCode_, byte byCommandSubcode_, int dwCmdParameter0_, int dwCmdParameter1_, int dwCmdParameter2_, int dwCmdParameter3_, int dwCmdParameter4_, int dwCmdParameter5_, int dwCmdParameter6_, short wReturnSizeBytes_, ref byte pbReturnData_);

		/// <summary>
		/// dwStartIndex_ goes in, and four doubles come back through ref, one for each of pdTimer0_
		/// to pdTimer3_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCommandSendGetDriveTimers", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandSendGetDriveTimersx64(IntPtr hAerCtrl_, int iAxis_, int dwStartIndex_, ref double pdTimer0_, ref double pdTimer1_, ref double pdTimer2_, ref double pdTimer3_);

		[DllImport(DllNamex86, EntryPoint = "AerCommandSendGetDriveTimers", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandSendGetDriveTimersx86(IntPtr hAerCtrl_, int iAxis_, int dwStartIndex_, ref double pdTimer0_, ref double pdTimer1_, ref double pdTimer2_, ref double pdTimer3_);

		/// <summary>
		/// dwType_ and dwAddress_ select the word to read, and the result lands in pdwValue_ as a
		/// 32-bit int. AerSysSendReadDSPMem further down has exactly the same parameter list under
		/// another export name.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCommandSendReadDSPMem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandSendReadDSPMemx64(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, ref int pdwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerCommandSendReadDSPMem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandSendReadDSPMemx86(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, ref int pdwValue_);

		/// <summary>
		/// This is the write counterpart: the value goes in by value as an int.
		/// AerSysSendWriteDSPMem has the same shape.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCommandSendWriteDSPMem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandSendWriteDSPMemx64(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, int dwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerCommandSendWriteDSPMem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCommandSendWriteDSPMemx86(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, int dwValue_);

		/// <summary>
		/// hCompile_ is a compiler handle IntPtr, and the defines file name goes in as a read-only
		/// ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerAddDefinesFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerAddDefinesFilex64(IntPtr hCompile_, string pszFile_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerAddDefinesFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerAddDefinesFilex86(IntPtr hCompile_, string pszFile_);

		/// <summary>
		/// It takes the compiler handle by value. The caller's IntPtr is left unchanged and should
		/// not be used after this call.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerClose", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerClosex64(IntPtr hCompile_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerClose", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerClosex86(IntPtr hCompile_);

		/// <summary>
		/// The file name is an ANSI copy, and dwMode_ goes in as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerCompileFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerCompileFilex64(IntPtr hCompile_, string pszFile_, int dwMode_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerCompileFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerCompileFilex86(IntPtr hCompile_, string pszFile_, int dwMode_);

		/// <summary>
		/// Two ANSI strings go in, the source text and a name for it. Both are temporary copies
		/// freed when the call returns.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerCompileString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerCompileStringx64(IntPtr hCompile_, string szString_, int dwMode_, string szName_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerCompileString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerCompileStringx86(IntPtr hCompile_, string szString_, int dwMode_, string szName_);

		/// <summary>
		/// dwErrNum_ selects one entry, and AER_COMPILE_ERROR_DATA comes back by reference. The
		/// managed layout must match the native struct.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerErrGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerErrGetDatax64(IntPtr hCompile_, int dwErrNum_, ref AER_COMPILE_ERROR_DATA eData_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerErrGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerErrGetDatax86(IntPtr hCompile_, int dwErrNum_, ref AER_COMPILE_ERROR_DATA eData_);

		/// <summary>
		/// Unlike its neighbours, this returns an IntPtr rather than ErrorData and takes no
		/// compiler handle. The marshaller leaves the returned pointer as a raw address. Text
		/// written into pStr_ is copied back, so keep its Capacity at least wStrLen_. bLongForm_ is
		/// a four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerErrGetMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr AerCompilerErrGetMessagex64(int dwCompilerError_, StringBuilder pStr_, int wStrLen_, bool bLongForm_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerErrGetMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr AerCompilerErrGetMessagex86(int dwCompilerError_, StringBuilder pStr_, int wStrLen_, bool bLongForm_);

		/// <summary>
		/// pszBuffer_ is bounded by dwBufferSize_, so keep the StringBuilder's Capacity at least
		/// that size.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerErrGetText", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerErrGetTextx64(IntPtr hCompile_, int dwErrNum_, StringBuilder pszBuffer_, int dwBufferSize_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerErrGetText", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerErrGetTextx86(IntPtr hCompile_, int dwErrNum_, StringBuilder pszBuffer_, int dwBufferSize_);

		/// <summary>
		/// dwLowestSeverityOf_ filters by severity, and the count comes back through ref as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerErrsGetNumOf", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerErrsGetNumOfx64(IntPtr hCompile_, int dwLowestSeverityOf_, ref int pdwNErrs_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerErrsGetNumOf", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerErrsGetNumOfx86(IntPtr hCompile_, int dwLowestSeverityOf_, ref int pdwNErrs_);

		/// <summary>
		/// No buffer length goes with pszHandle_, so its Capacity must already cover the longest
		/// result the native side can write.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerFileNameToHandle", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerFileNameToHandlex64(string pszName_, StringBuilder pszHandle_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerFileNameToHandle", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerFileNameToHandlex86(string pszName_, StringBuilder pszHandle_);

		/// <summary>
		/// pszDefNames_ is bounded by DefNamesSize_. pActualCount_ and pbBufferOverflow_ both come
		/// back through ref, the second as a four-byte BOOL, and both are read after the call
		/// alongside the buffer.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetAutoIncludeDefines", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetAutoIncludeDefinesx64(IntPtr hCompile_, string pszFilePath_, StringBuilder pszDefNames_, int DefNamesSize_, ref int pActualCount_, ref bool pbBufferOverflow_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetAutoIncludeDefines", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetAutoIncludeDefinesx86(IntPtr hCompile_, string pszFilePath_, StringBuilder pszDefNames_, int DefNamesSize_, ref int pActualCount_, ref bool pbBufferOverflow_);

		/// <summary>
		/// ulAxisNameBytes_ is a byte count for an ANSI buffer. Keep pszAxisName_.Capacity at least
		/// that large so the native side cannot write past the marshalled buffer.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetAxisNameFromAxisIndex", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetAxisNameFromAxisIndexx64(IntPtr hCompile_, int iAxisIndex_, StringBuilder pszAxisName_, int ulAxisNameBytes_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetAxisNameFromAxisIndex", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetAxisNameFromAxisIndexx86(IntPtr hCompile_, int iAxisIndex_, StringBuilder pszAxisName_, int ulAxisNameBytes_);

		/// <summary>
		/// tagAER_PROG_HANDLE comes back by reference. The same struct type is later passed by
		/// reference to the AerSysProgram and AerTaskProgramAssociate calls.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetHandle", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetHandlex64(IntPtr hCompile_, ref tagAER_PROG_HANDLE pHandle_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetHandle", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetHandlex86(IntPtr hCompile_, ref tagAER_PROG_HANDLE pHandle_);

		/// <summary>
		/// The header struct is filled by reference, and its managed layout must match the native
		/// one.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetHeader", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetHeaderx64(IntPtr hCompile_, ref tagAER_PROG_HEADER pHeader_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetHeader", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetHeaderx86(IntPtr hCompile_, ref tagAER_PROG_HEADER pHeader_);

		/// <summary>
		/// iLabel_ selects one label, and its information comes back in tagAER_PROG_LABEL_INFO by
		/// reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetLabel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetLabelx64(IntPtr hCompile_, int iLabel_, ref tagAER_PROG_LABEL_INFO pCodeLabel_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetLabel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetLabelx86(IntPtr hCompile_, int iLabel_, ref tagAER_PROG_LABEL_INFO pCodeLabel_);

		/// <summary>
		/// The label total comes back as an int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetLabelTotal", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetLabelTotalx64(IntPtr hCompile_, ref int pdwLabels_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetLabelTotal", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetLabelTotalx86(IntPtr hCompile_, ref int pdwLabels_);

		/// <summary>
		/// The line count comes back through ref as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetNumOfLines", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetNumOfLinesx64(IntPtr hCompile_, ref int nLines_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetNumOfLines", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetNumOfLinesx86(IntPtr hCompile_, ref int nLines_);

		/// <summary>
		/// The variable count comes back through ref, and the handle is the only input.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetNumProgVariables", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetNumProgVariablesx64(IntPtr hCompile_, ref int pdwNumVars_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetNumProgVariables", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetNumProgVariablesx86(IntPtr hCompile_, ref int pdwNumVars_);

		/// <summary>
		/// ulSizeBytes_ bounds the path buffer, so keep ogmPath_.Capacity at least that size.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetOgmPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetOgmPathx64(IntPtr hCompile_, StringBuilder ogmPath_, int ulSizeBytes_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetOgmPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetOgmPathx86(IntPtr hCompile_, StringBuilder ogmPath_, int ulSizeBytes_);

		/// <summary>
		/// pCodePacket_ is a ref IntPtr. The native side receives the address of one IntPtr
		/// variable and can store a pointer in it, and what that pointer refers to stays in native
		/// memory.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetPacket", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetPacketx64(IntPtr hCompile_, int iPacket_, ref IntPtr pCodePacket_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetPacket", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetPacketx86(IntPtr hCompile_, int iPacket_, ref IntPtr pCodePacket_);

		/// <summary>
		/// iPacketFirst_ and iNumPackets_ describe a range, while pCodePacketBuffer_ is a ref to
		/// one IntPtr, so the native side receives only that variable's address.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetPackets", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetPacketsx64(IntPtr hCompiler_, int iPacketFirst_, ref IntPtr pCodePacketBuffer_, int iNumPackets_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetPackets", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetPacketsx86(IntPtr hCompiler_, int iPacketFirst_, ref IntPtr pCodePacketBuffer_, int iNumPackets_);

		/// <summary>
		/// The packet total comes back as an int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetPacketTotal", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetPacketTotalx64(IntPtr hCompile_, ref int pdwPackets_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetPacketTotal", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetPacketTotalx86(IntPtr hCompile_, ref int pdwPackets_);

		/// <summary>
		/// It has the same managed shape as AerCompilerGetPacket above, a packet index and a ref
		/// IntPtr, but binds a different export.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetpPacket", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetpPacketx64(IntPtr hCompile_, int iPacket_, ref IntPtr ppCodePacket_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetpPacket", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetpPacketx86(IntPtr hCompile_, int iPacket_, ref IntPtr ppCodePacket_);

		/// <summary>
		/// pszCode_ is a plain string, so it is marshalled as an input-only ANSI copy, and any
		/// change the native side makes to that buffer is not copied back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetProgramText", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetProgramTextx64(IntPtr hCompile_, string pszCode_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetProgramText", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetProgramTextx86(IntPtr hCompile_, string pszCode_);

		/// <summary>
		/// The variable name goes in as ANSI text, and its number and size come back through two
		/// ref ints.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetProgVarByName", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetProgVarByNamex64(IntPtr hCompile_, string pszVarName_, ref int plProgVarNum_, ref int plProgVarSize_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetProgVarByName", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetProgVarByNamex86(IntPtr hCompile_, string pszVarName_, ref int plProgVarNum_, ref int plProgVarSize_);

		/// <summary>
		/// This is the reverse lookup: a number in, and the name written into pszVarName_ with no
		/// length argument, so Capacity has to cover the longest name.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetProgVarByNumber", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetProgVarByNumberx64(IntPtr hCompile_, int lProgVarNum_, StringBuilder pszVarName_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetProgVarByNumber", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetProgVarByNumberx86(IntPtr hCompile_, int lProgVarNum_, StringBuilder pszVarName_);

		/// <summary>
		/// The count comes back through ref, in the same int form that lProgVarNum_ takes in the
		/// lookup above.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetProgVarTotal", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetProgVarTotalx64(IntPtr hCompile_, ref int plNumProgVars_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetProgVarTotal", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetProgVarTotalx86(IntPtr hCompile_, ref int plNumProgVars_);

		/// <summary>
		/// AER_COMPILE_STATUS_DATA is filled by reference, and its field layout must match the
		/// native struct.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetStatusx64(IntPtr hCompile_, ref AER_COMPILE_STATUS_DATA sData_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetStatusx86(IntPtr hCompile_, ref AER_COMPILE_STATUS_DATA sData_);

		/// <summary>
		/// pszDefineName_ goes in as an ANSI copy, and the substitution text is bounded by
		/// dwSubstitutionTextCount_, which the StringBuilder's Capacity must cover.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerGetSubstitutionTextForDefine", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetSubstitutionTextForDefinex64(IntPtr hCompiler_, string pszDefineName_, StringBuilder pszSubstitutionText_, int dwSubstitutionTextCount_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerGetSubstitutionTextForDefine", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerGetSubstitutionTextForDefinex86(IntPtr hCompiler_, string pszDefineName_, StringBuilder pszSubstitutionText_, int dwSubstitutionTextCount_);

		/// <summary>
		/// The only input is the address of the caller's IntPtr, into which the native side writes
		/// a new compiler handle. The managed IntPtr does not track whether that handle is still
		/// open, so the caller stops using it once AerCompilerClose has been called.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerOpen", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerOpenx64(ref IntPtr phCompiler_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerOpen", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerOpenx86(ref IntPtr phCompiler_);

		/// <summary>
		/// _PTR_DATA is passed by reference and filled for the named variable. The same struct type
		/// is fed to the aerPtr getters and setters further down.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerParseVariableInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerParseVariableInfox64(IntPtr hCompile_, string pszVarName_, ref _PTR_DATA pVariableInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerParseVariableInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerParseVariableInfox86(IntPtr hCompile_, string pszVarName_, ref _PTR_DATA pVariableInfo_);

		/// <summary>
		/// The names arrive as one ANSI string, and the results go into a _PTR_DATA array marked
		/// [In, Out] so the marshaller copies the elements back. The array's length is not passed,
		/// so it must hold at least dwNumVars_ elements.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerParseVariablesInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerParseVariablesInfox64(IntPtr hCompile_, string pszVarNames_, [In, Out] _PTR_DATA[] pVariablesInfo_, int dwNumVars_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerParseVariablesInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerParseVariablesInfox86(IntPtr hCompile_, string pszVarNames_, [In, Out] _PTR_DATA[] pVariablesInfo_, int dwNumVars_);

		/// <summary>
		/// It takes the same handle and ANSI file name as AerCompilerAddDefinesFile.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerRemoveDefinesFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerRemoveDefinesFilex64(IntPtr hCompile_, string pszFile_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerRemoveDefinesFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerRemoveDefinesFilex86(IntPtr hCompile_, string pszFile_);

		/// <summary>
		/// The answer comes back as a four-byte BOOL through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCompilerReturnVarDetected", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerReturnVarDetectedx64(IntPtr hCompiler_, ref bool pbReturnVarDetected_);

		[DllImport(DllNamex86, EntryPoint = "AerCompilerReturnVarDetected", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCompilerReturnVarDetectedx86(IntPtr hCompiler_, ref bool pbReturnVarDetected_);

		/// <summary>
		/// It writes a new empty 1D calibration file handle through phCalFile_. That is the IntPtr
		/// that AerCloseBinaryCalibrationFile1D takes.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCreateBinaryCalibrationFile1DEmpty", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile1DEmptyx64(ref IntPtr phCalFile_);

		[DllImport(DllNamex86, EntryPoint = "AerCreateBinaryCalibrationFile1DEmpty", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile1DEmptyx86(ref IntPtr phCalFile_);

		/// <summary>
		/// pbBinaryData_ and dwBinaryDataSize_ describe the source bytes. The array is pinned, so
		/// no copy is made, and dwBinaryDataSize_ must not exceed its length.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCreateBinaryCalibrationFile1DFromBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile1DFromBinaryFileDatax64(ref IntPtr phCalFile_, [In, Out] byte[] pbBinaryData_, int dwBinaryDataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerCreateBinaryCalibrationFile1DFromBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile1DFromBinaryFileDatax86(ref IntPtr phCalFile_, [In, Out] byte[] pbBinaryData_, int dwBinaryDataSize_);

		/// <summary>
		/// The two axis indices, original and current, go in by value with the flash configuration
		/// bytes, and the resulting handle comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCreateBinaryCalibrationFile1DFromFlashConfigData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile1DFromFlashConfigDatax64(ref IntPtr phCalFile_, [In, Out] byte[] pbyBinaryData_, int dwBinaryDataSize_, int dwOriginalAxisIndex_, int dwCurrentAxisIndex_);

		[DllImport(DllNamex86, EntryPoint = "AerCreateBinaryCalibrationFile1DFromFlashConfigData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile1DFromFlashConfigDatax86(ref IntPtr phCalFile_, [In, Out] byte[] pbyBinaryData_, int dwBinaryDataSize_, int dwOriginalAxisIndex_, int dwCurrentAxisIndex_);

		/// <summary>
		/// Text content is passed as raw bytes with a size, not as a string, so the caller chooses
		/// the encoding when building pbTextData_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCreateBinaryCalibrationFile1DFromTextData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile1DFromTextDatax64(ref IntPtr phCalFile_, [In, Out] byte[] pbTextData_, int dwTextDataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerCreateBinaryCalibrationFile1DFromTextData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile1DFromTextDatax86(ref IntPtr phCalFile_, [In, Out] byte[] pbTextData_, int dwTextDataSize_);

		/// <summary>
		/// This is the 2D counterpart of the empty-file creator, writing its handle through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCreateBinaryCalibrationFile2DEmpty", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile2DEmptyx64(ref IntPtr phCalFile_);

		[DllImport(DllNamex86, EntryPoint = "AerCreateBinaryCalibrationFile2DEmpty", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile2DEmptyx86(ref IntPtr phCalFile_);

		/// <summary>
		/// It builds a 2D file from binary bytes under the same pinned-array and size contract as
		/// the 1D form.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCreateBinaryCalibrationFile2DFromBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile2DFromBinaryFileDatax64(ref IntPtr phCalFile_, [In, Out] byte[] pbBinaryData_, int dwBinaryDataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerCreateBinaryCalibrationFile2DFromBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile2DFromBinaryFileDatax86(ref IntPtr phCalFile_, [In, Out] byte[] pbBinaryData_, int dwBinaryDataSize_);

		/// <summary>
		/// It builds a 2D file from flash configuration bytes, with original and current axis
		/// indices by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCreateBinaryCalibrationFile2DFromFlashConfigData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile2DFromFlashConfigDatax64(ref IntPtr phCalFile_, [In, Out] byte[] pbyBinaryData_, int dwBinaryDataSize_, int dwOriginalAxisIndex_, int dwCurrentAxisIndex_);

		[DllImport(DllNamex86, EntryPoint = "AerCreateBinaryCalibrationFile2DFromFlashConfigData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile2DFromFlashConfigDatax86(ref IntPtr phCalFile_, [In, Out] byte[] pbyBinaryData_, int dwBinaryDataSize_, int dwOriginalAxisIndex_, int dwCurrentAxisIndex_);

		/// <summary>
		/// It builds a 2D file from text bytes; the handle comes back through phCalFile_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerCreateBinaryCalibrationFile2DFromTextData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile2DFromTextDatax64(ref IntPtr phCalFile_, [In, Out] byte[] pbTextData_, int dwTextDataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerCreateBinaryCalibrationFile2DFromTextData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerCreateBinaryCalibrationFile2DFromTextDatax86(ref IntPtr phCalFile_, [In, Out] byte[] pbTextData_, int dwTextDataSize_);

		/// <summary>
		/// _PTR_DATA is updated in place through ref: whatever the native side writes into it is
		/// visible in the caller's variable after the call. The next two declarations follow the
		/// same pattern with iCSParm_ and iTask_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerDataAddPtrAxisIndex", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDataAddPtrAxisIndexx64(ref _PTR_DATA pPtr_, int iAxis_);

		[DllImport(DllNamex86, EntryPoint = "AerDataAddPtrAxisIndex", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDataAddPtrAxisIndexx86(ref _PTR_DATA pPtr_, int iAxis_);

		/// <summary>
		/// The same struct is modified in place, with iCSParm_ as the added index.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerDataAddPtrCSParmIndex", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDataAddPtrCSParmIndexx64(ref _PTR_DATA pPtr_, int iCSParm_);

		[DllImport(DllNamex86, EntryPoint = "AerDataAddPtrCSParmIndex", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDataAddPtrCSParmIndexx86(ref _PTR_DATA pPtr_, int iCSParm_);

		/// <summary>
		/// The same in-place update, with iTask_ as the added value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerDataAddPtrTask", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDataAddPtrTaskx64(ref _PTR_DATA pPtr_, int iTask_);

		[DllImport(DllNamex86, EntryPoint = "AerDataAddPtrTask", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDataAddPtrTaskx86(ref _PTR_DATA pPtr_, int iTask_);

		/// <summary>
		/// dwType_ is the PtrType enum, which the marshaller passes as its underlying integer. The
		/// same enum appears as ptrType_ in AerVarGetDoubleArray and AerVarSetDoubleArray.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerDataSetPtr", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDataSetPtrx64(ref _PTR_DATA pPtr_, PtrType dwType_, int dwNum_);

		[DllImport(DllNamex86, EntryPoint = "AerDataSetPtr", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDataSetPtrx86(ref _PTR_DATA pPtr_, PtrType dwType_, int dwNum_);

		/// <summary>
		/// Only the controller handle goes in, and the status is the only result.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerDrvClearLastCmdErr", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDrvClearLastCmdErrx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerDrvClearLastCmdErr", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDrvClearLastCmdErrx86(IntPtr hAerCtrl_);

		/// <summary>
		/// tagAER_LASTCMD_INFO is filled by reference; the error variant below uses the same struct
		/// type.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerDrvGetLastCmd", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDrvGetLastCmdx64(IntPtr hAerCtrl_, ref tagAER_LASTCMD_INFO pLastCmd_);

		[DllImport(DllNamex86, EntryPoint = "AerDrvGetLastCmd", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDrvGetLastCmdx86(IntPtr hAerCtrl_, ref tagAER_LASTCMD_INFO pLastCmd_);

		/// <summary>
		/// It uses the same struct type as AerDrvGetLastCmd, so one managed definition serves both
		/// calls.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerDrvGetLastCmdErr", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDrvGetLastCmdErrx64(IntPtr hAerCtrl_, ref tagAER_LASTCMD_INFO pLastCmdErr_);

		[DllImport(DllNamex86, EntryPoint = "AerDrvGetLastCmdErr", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerDrvGetLastCmdErrx86(IntPtr hAerCtrl_, ref tagAER_LASTCMD_INFO pLastCmdErr_);

		/// <summary>
		/// iv_pInputString_ is a StringBuilder, so it is copied to native memory and back even
		/// though only pdwEncodedOutput_ carries the result. The encoded value comes back as a
		/// 32-bit int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerEncodePassword", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerEncodePasswordx64(StringBuilder iv_pInputString_, ref int pdwEncodedOutput_);

		[DllImport(DllNamex86, EntryPoint = "AerEncodePassword", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerEncodePasswordx86(StringBuilder iv_pInputString_, ref int pdwEncodedOutput_);

		/// <summary>
		/// It returns bool instead of ErrorData, with the native four-byte BOOL read as true when
		/// nonzero. The ErrorData to test goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerErrdoesErrorMeanSMCisDead", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool aerErrdoesErrorMeanSMCisDeadx64(ErrorData dwErr_);

		[DllImport(DllNamex86, EntryPoint = "aerErrdoesErrorMeanSMCisDead", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool aerErrdoesErrorMeanSMCisDeadx86(ErrorData dwErr_);

		/// <summary>
		/// wMsg_ is a 16-bit short, and pszMsg_ has no length beside it, so its Capacity must cover
		/// the longest message. The data collection and drive status variants that follow have the
		/// same shape.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerErrGetAxisStatusMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrGetAxisStatusMessagex64(IntPtr hAerCtrl_, short wMsg_, StringBuilder pszMsg_);

		[DllImport(DllNamex86, EntryPoint = "AerErrGetAxisStatusMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrGetAxisStatusMessagex86(IntPtr hAerCtrl_, short wMsg_, StringBuilder pszMsg_);

		/// <summary>
		/// It has the same shape as the axis status message call: a controller handle, a 16-bit
		/// message code and an unbounded StringBuilder.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerErrGetDataCollectionStatusMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrGetDataCollectionStatusMessagex64(IntPtr hAerCtrl_, short wMsg_, StringBuilder pszMsg_);

		[DllImport(DllNamex86, EntryPoint = "AerErrGetDataCollectionStatusMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrGetDataCollectionStatusMessagex86(IntPtr hAerCtrl_, short wMsg_, StringBuilder pszMsg_);

		/// <summary>
		/// The drive status variant has the same unbounded output buffer contract.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerErrGetDriveStatusMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrGetDriveStatusMessagex64(IntPtr hAerCtrl_, short wMsg_, StringBuilder pszMsg_);

		[DllImport(DllNamex86, EntryPoint = "AerErrGetDriveStatusMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrGetDriveStatusMessagex86(IntPtr hAerCtrl_, short wMsg_, StringBuilder pszMsg_);

		/// <summary>
		/// It takes no controller handle, only the 16-bit code and the output buffer, which again
		/// has no length argument.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerErrGetFaultMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrGetFaultMessagex64(short wMsg_, StringBuilder pszMsg_);

		[DllImport(DllNamex86, EntryPoint = "AerErrGetFaultMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrGetFaultMessagex86(short wMsg_, StringBuilder pszMsg_);

		/// <summary>
		/// It returns the severity as a plain int rather than ErrorData, so there is no separate
		/// status to check.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerErrGetSeverity", CallingConvention = CallingConvention.Cdecl)]
		private static extern int AerErrGetSeverityx64(ErrorData dwCode_);

		[DllImport(DllNamex86, EntryPoint = "AerErrGetSeverity", CallingConvention = CallingConvention.Cdecl)]
		private static extern int AerErrGetSeverityx86(ErrorData dwCode_);

		/// <summary>
		/// dwTextLen_ bounds the buffer, so keep pszText_.Capacity at least that size; no
		/// controller handle is needed.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerErrGetSysErrorString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrGetSysErrorStringx64(StringBuilder pszText_, int dwTextLen_);

		[DllImport(DllNamex86, EntryPoint = "AerErrGetSysErrorString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrGetSysErrorStringx86(StringBuilder pszText_, int dwTextLen_);

		/// <summary>
		/// mAxes_ packs an axis mask into one int. A mask that uses bit 31 must be written as
		/// unchecked((int)0x80000000), which is -2147483648.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerErrMSetUserFault", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrMSetUserFaultx64(IntPtr hAerCtrl_, int mAxes_, int dwFault_);

		[DllImport(DllNamex86, EntryPoint = "AerErrMSetUserFault", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerErrMSetUserFaultx86(IntPtr hAerCtrl_, int mAxes_, int dwFault_);

		/// <summary>
		/// The event id and number go in by value, and AerEventUnregister takes the same pair.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerEventRegister", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerEventRegisterx64(IntPtr hAerCtrl_, int dwEventID_, int dwEventNum_);

		[DllImport(DllNamex86, EntryPoint = "AerEventRegister", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerEventRegisterx86(IntPtr hAerCtrl_, int dwEventID_, int dwEventNum_);

		/// <summary>
		/// It takes the same id and number pair as AerEventRegister.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerEventUnregister", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerEventUnregisterx64(IntPtr hAerCtrl_, int dwEventID_, int dwEventNum_);

		[DllImport(DllNamex86, EntryPoint = "AerEventUnregister", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerEventUnregisterx86(IntPtr hAerCtrl_, int dwEventID_, int dwEventNum_);

		/// <summary>
		/// Both identifiers are ref here, so the native side can write back the event that was
		/// signalled. timeout_ goes in by value, and the managed thread stays blocked for as long
		/// as the native call runs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerEventWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerEventWaitx64(IntPtr hAerCtrl_, ref int pdwEventID_, ref int pdwEventNum_, int timeout_);

		[DllImport(DllNamex86, EntryPoint = "AerEventWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerEventWaitx86(IntPtr hAerCtrl_, ref int pdwEventID_, ref int pdwEventNum_, int timeout_);

		/// <summary>
		/// It takes only the controller handle used with AerEventWait.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerEventWaitCancel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerEventWaitCancelx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerEventWaitCancel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerEventWaitCancelx86(IntPtr hAerCtrl_);

		/// <summary>
		/// dwNodeNum_ selects the node by value, in place of the axis number used by
		/// AerCommandFlashParamCommit.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFiberAsyncFlashParamCommit", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFiberAsyncFlashParamCommitx64(IntPtr hAerCtrl_, int dwNodeNum_);

		[DllImport(DllNamex86, EntryPoint = "AerFiberAsyncFlashParamCommit", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFiberAsyncFlashParamCommitx86(IntPtr hAerCtrl_, int dwNodeNum_);

		/// <summary>
		/// It has the same shape as AerCommandFlashParamGet, with a node number in place of the
		/// axis.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFiberAsyncFlashParamGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFiberAsyncFlashParamGetx64(IntPtr hAerCtrl_, int dwNodeNum_, int dwParamId_, ref double pdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerFiberAsyncFlashParamGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFiberAsyncFlashParamGetx86(IntPtr hAerCtrl_, int dwNodeNum_, int dwParamId_, ref double pdValue_);

		/// <summary>
		/// The node-addressed setter, with the value passed as a double by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFiberAsyncFlashParamSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFiberAsyncFlashParamSetx64(IntPtr hAerCtrl_, int dwNodeNum_, int dwParamId_, double dValue_);

		[DllImport(DllNamex86, EntryPoint = "AerFiberAsyncFlashParamSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFiberAsyncFlashParamSetx86(IntPtr hAerCtrl_, int dwNodeNum_, int dwParamId_, double dValue_);

		/// <summary>
		/// The node number and blink mode go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFiberBlink", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFiberBlinkx64(IntPtr hAerCtrl_, int dwNodeNum_, int dwBlinkMode_);

		[DllImport(DllNamex86, EntryPoint = "AerFiberBlink", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFiberBlinkx86(IntPtr hAerCtrl_, int dwNodeNum_, int dwBlinkMode_);

		/// <summary>
		/// The node number and channel go in by value, and nothing but the status returns.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFiberSetCommunicationChannel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFiberSetCommunicationChannelx64(IntPtr hAerCtrl_, int dwNodeNum_, int dwCommChannel_);

		[DllImport(DllNamex86, EntryPoint = "AerFiberSetCommunicationChannel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFiberSetCommunicationChannelx86(IntPtr hAerCtrl_, int dwNodeNum_, int dwCommChannel_);

		/// <summary>
		/// wConnectionNum_ is a 16-bit short. The connection info struct is filled by reference and
		/// must match the native layout.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFieldbusGetDriveModbusMasterConnectionInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusGetDriveModbusMasterConnectionInfox64(IntPtr hAerCtrl_, short wConnectionNum_, ref _DriveModbusMasterConnectionInfo pConnInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerFieldbusGetDriveModbusMasterConnectionInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusGetDriveModbusMasterConnectionInfox86(IntPtr hAerCtrl_, short wConnectionNum_, ref _DriveModbusMasterConnectionInfo pConnInfo_);

		/// <summary>
		/// It uses the same short connection number and by-reference struct pattern, here with
		/// _HilscherConnectionInfo.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFieldbusGetHilscherConnectionInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusGetHilscherConnectionInfox64(IntPtr hAerCtrl_, short wConnectionNum_, ref _HilscherConnectionInfo pConnInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerFieldbusGetHilscherConnectionInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusGetHilscherConnectionInfox86(IntPtr hAerCtrl_, short wConnectionNum_, ref _HilscherConnectionInfo pConnInfo_);

		/// <summary>
		/// The PC master variant uses _PCModbusMasterConnectionInfo with the same 16-bit connection
		/// number.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFieldbusGetPCModbusMasterConnectionInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusGetPCModbusMasterConnectionInfox64(IntPtr hAerCtrl_, short wConnectionNum_, ref _PCModbusMasterConnectionInfo pConnInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerFieldbusGetPCModbusMasterConnectionInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusGetPCModbusMasterConnectionInfox86(IntPtr hAerCtrl_, short wConnectionNum_, ref _PCModbusMasterConnectionInfo pConnInfo_);

		/// <summary>
		/// The slave variant takes no connection number, only the struct by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFieldbusGetPCModbusSlaveConnectionInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusGetPCModbusSlaveConnectionInfox64(IntPtr hAerCtrl_, ref _PCModbusSlaveConnectionInfo pConnInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerFieldbusGetPCModbusSlaveConnectionInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusGetPCModbusSlaveConnectionInfox86(IntPtr hAerCtrl_, ref _PCModbusSlaveConnectionInfo pConnInfo_);

		/// <summary>
		/// It takes only a _FieldbusMapData by reference and no controller handle. This is the same
		/// struct type that UtilFieldbusMapDataRead and UtilFieldbusMapDataFree take.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFieldbusReset", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusResetx64(ref _FieldbusMapData pFieldbusMapData_);

		[DllImport(DllNamex86, EntryPoint = "AerFieldbusReset", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusResetx86(ref _FieldbusMapData pFieldbusMapData_);

		/// <summary>
		/// It has no parameters at all, so it acts on no handle passed from managed code.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFieldbusStop", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusStopx64();

		[DllImport(DllNamex86, EntryPoint = "AerFieldbusStop", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFieldbusStopx86();

		/// <summary>
		/// iAxis_ selects the axis by value, and the status is the only result.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFlashConfigCommit", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigCommitx64(IntPtr hAerCtrl_, int iAxis_);

		[DllImport(DllNamex86, EntryPoint = "AerFlashConfigCommit", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigCommitx86(IntPtr hAerCtrl_, int iAxis_);

		/// <summary>
		/// Each bool element crosses as a four-byte BOOL, so the array is not blittable and is
		/// copied rather than pinned. [In, Out] is what brings the native results back into it. No
		/// length is passed, so the array must already be long enough for every entry the native
		/// side writes.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFlashConfigGetSerialMismatch", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigGetSerialMismatchx64(IntPtr hAerCtrl_, [In, Out] bool[] serialMismatch_);

		[DllImport(DllNamex86, EntryPoint = "AerFlashConfigGetSerialMismatch", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigGetSerialMismatchx86(IntPtr hAerCtrl_, [In, Out] bool[] serialMismatch_);

		/// <summary>
		/// buffer_ is a pinned byte array, and bufferSize_ must not exceed its length, since the
		/// native side sees only the pointer and that number.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFlashConfigRead", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigReadx64(IntPtr hAerCtrl_, int iAxis_, [In, Out] byte[] buffer_, int bufferSize_);

		[DllImport(DllNamex86, EntryPoint = "AerFlashConfigRead", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigReadx86(IntPtr hAerCtrl_, int iAxis_, [In, Out] byte[] buffer_, int bufferSize_);

		/// <summary>
		/// iAxis_ goes in by value, and only the status comes back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFlashConfigRetrieve", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigRetrievex64(IntPtr hAerCtrl_, int iAxis_);

		[DllImport(DllNamex86, EntryPoint = "AerFlashConfigRetrieve", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigRetrievex86(IntPtr hAerCtrl_, int iAxis_);

		/// <summary>
		/// The byte array is pinned for the call, so [In, Out] adds no copying. bufferSize_ again
		/// must not exceed its length.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFlashConfigWrite", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigWritex64(IntPtr hAerCtrl_, int iAxis_, [In, Out] byte[] buffer_, int bufferSize_);

		[DllImport(DllNamex86, EntryPoint = "AerFlashConfigWrite", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigWritex86(IntPtr hAerCtrl_, int iAxis_, [In, Out] byte[] buffer_, int bufferSize_);

		/// <summary>
		/// The serial number goes in as a read-only ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerFlashConfigWriteSerialNumber", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigWriteSerialNumberx64(IntPtr hAerCtrl_, int iAxis_, string pcSerialNumber_);

		[DllImport(DllNamex86, EntryPoint = "AerFlashConfigWriteSerialNumber", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerFlashConfigWriteSerialNumberx86(IntPtr hAerCtrl_, int iAxis_, string pcSerialNumber_);

		/// <summary>
		/// It has the same shape as the axis calibration downloads: an ANSI file name in and a
		/// table number out through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerGainCalFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGainCalFileDownloadx64(IntPtr hAerCtrl_, string pszFileName_, ref int pdwTable_);

		[DllImport(DllNamex86, EntryPoint = "AerGainCalFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGainCalFileDownloadx86(IntPtr hAerCtrl_, string pszFileName_, ref int pdwTable_);

		/// <summary>
		/// Ten outputs come back through ref: nine doubles (the position and eight scale factors)
		/// and one status int, filled by position in the native prototype's order.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerGainCalGetPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGainCalGetPointx64(IntPtr hAerCtrl_, int dwTable_, int dwPoint_, ref double pdPosition_, ref double pdKposScale_, ref double pdKiScale_, ref double pdKpScale_, ref double pdKpiScale_, ref double pdKd1Scale_, ref double pdKp1Scale_, ref double pdAffScale_, ref double pdVffScale_, ref int pdwStatus_);

		[DllImport(DllNamex86, EntryPoint = "AerGainCalGetPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGainCalGetPointx86(IntPtr hAerCtrl_, int dwTable_, int dwPoint_, ref double pdPosition_, ref double pdKposScale_, ref double pdKiScale_, ref double pdKpScale_, ref double pdKpiScale_, ref double pdKd1Scale_, ref double pdKp1Scale_, ref double pdAffScale_, ref double pdVffScale_, ref int pdwStatus_);

		/// <summary>
		/// Four ints come back: size, status, master axis and corrected axis.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerGainCalGetStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGainCalGetStatusx64(IntPtr hAerCtrl_, int dwTable_, ref int pdwSize_, ref int pdwStatus_, ref int piMasterAxis_, ref int piCorrectedAxis_);

		[DllImport(DllNamex86, EntryPoint = "AerGainCalGetStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGainCalGetStatusx86(IntPtr hAerCtrl_, int dwTable_, ref int pdwSize_, ref int pdwStatus_, ref int piMasterAxis_, ref int piCorrectedAxis_);

		/// <summary>
		/// The file name, axis and a reserved int go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerGalvoCalFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGalvoCalFileDownloadx64(IntPtr hAerCtrl_, string pszFileName_, int iAxis_, int dwReserved_);

		[DllImport(DllNamex86, EntryPoint = "AerGalvoCalFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGalvoCalFileDownloadx86(IntPtr hAerCtrl_, string pszFileName_, int iAxis_, int dwReserved_);

		/// <summary>
		/// Only the file name goes in, with no axis argument unlike the call above.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerGalvoCalFileDownloadFrom2D", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGalvoCalFileDownloadFrom2Dx64(IntPtr hAerCtrl_, string pszFileName_);

		[DllImport(DllNamex86, EntryPoint = "AerGalvoCalFileDownloadFrom2D", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGalvoCalFileDownloadFrom2Dx86(IntPtr hAerCtrl_, string pszFileName_);

		/// <summary>
		/// It has the same single file-name shape as the 2D galvo download.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerGalvoPowerCorrectionFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGalvoPowerCorrectionFileDownloadx64(IntPtr hAerCtrl_, string pszFileName_);

		[DllImport(DllNamex86, EntryPoint = "AerGalvoPowerCorrectionFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGalvoPowerCorrectionFileDownloadx86(IntPtr hAerCtrl_, string pszFileName_);

		/// <summary>
		/// The memory size for the axis comes back as an int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerGetFlashConfigMemorySize", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGetFlashConfigMemorySizex64(IntPtr hAerCtrl_, int iAxis_, ref int memorySize_);

		[DllImport(DllNamex86, EntryPoint = "AerGetFlashConfigMemorySize", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGetFlashConfigMemorySizex86(IntPtr hAerCtrl_, int iAxis_, ref int memorySize_);

		/// <summary>
		/// A percentage comes back as a double, with no axis argument.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerGetFlashConfigProgress", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGetFlashConfigProgressx64(IntPtr hAerCtrl_, ref double operationPercentage_);

		[DllImport(DllNamex86, EntryPoint = "AerGetFlashConfigProgress", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGetFlashConfigProgressx86(IntPtr hAerCtrl_, ref double operationPercentage_);

		/// <summary>
		/// The per-axis status comes back as an int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerGetFlashConfigStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGetFlashConfigStatusx64(IntPtr hAerCtrl_, int iAxis_, ref int flashConfigstatus_);

		[DllImport(DllNamex86, EntryPoint = "AerGetFlashConfigStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerGetFlashConfigStatusx86(IntPtr hAerCtrl_, int iAxis_, ref int flashConfigstatus_);

		/// <summary>
		/// driveNumber_ selects the drive, and tagAER_DRIVE_INFO is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerInfoGetDriveInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetDriveInfox64(IntPtr hAerCtrl_, int driveNumber_, ref tagAER_DRIVE_INFO pDriveInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerInfoGetDriveInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetDriveInfox86(IntPtr hAerCtrl_, int driveNumber_, ref tagAER_DRIVE_INFO pDriveInfo_);

		/// <summary>
		/// It returns void and takes no controller handle. The name is written into pszDriveName_
		/// with no length argument, so Capacity must cover the longest name.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerInfoGetDriveNameByType", CallingConvention = CallingConvention.Cdecl)]
		private static extern void AerInfoGetDriveNameByTypex64(int dwDriveType_, StringBuilder pszDriveName_);

		[DllImport(DllNamex86, EntryPoint = "AerInfoGetDriveNameByType", CallingConvention = CallingConvention.Cdecl)]
		private static extern void AerInfoGetDriveNameByTypex86(int dwDriveType_, StringBuilder pszDriveName_);

		/// <summary>
		/// Six ints come back through ref, from hardware type to FPGA version, in the prototype's
		/// order.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerInfoGetDriveVersion", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetDriveVersionx64(IntPtr hAerCtrl_, int iAxis_, ref int pdwHardwareType_, ref int pdwMajorVersion_, ref int pdwMinorVersion_, ref int pdwPatchVersion_, ref int pdwBuildVersion_, ref int pdwFPGAVersion_);

		[DllImport(DllNamex86, EntryPoint = "AerInfoGetDriveVersion", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetDriveVersionx86(IntPtr hAerCtrl_, int iAxis_, ref int pdwHardwareType_, ref int pdwMajorVersion_, ref int pdwMinorVersion_, ref int pdwPatchVersion_, ref int pdwBuildVersion_, ref int pdwFPGAVersion_);

		/// <summary>
		/// pszVersion_ has no length argument, so its Capacity must cover the whole version text.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerInfoGetLibVersionString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetLibVersionStringx64(IntPtr hAerCtrl_, StringBuilder pszVersion_);

		[DllImport(DllNamex86, EntryPoint = "AerInfoGetLibVersionString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetLibVersionStringx86(IntPtr hAerCtrl_, StringBuilder pszVersion_);

		/// <summary>
		/// The drive count comes back through ref as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerInfoGetNumberDrives", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetNumberDrivesx64(IntPtr hAerCtrl_, ref int pNumDrives_);

		[DllImport(DllNamex86, EntryPoint = "AerInfoGetNumberDrives", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetNumberDrivesx86(IntPtr hAerCtrl_, ref int pNumDrives_);

		/// <summary>
		/// Four version parts come back as ints through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerInfoGetSMCVersionEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetSMCVersionExx64(IntPtr hAerCtrl_, ref int pdwMajor_, ref int pdwMinor_, ref int pdwPatch_, ref int pdwBuild_);

		[DllImport(DllNamex86, EntryPoint = "AerInfoGetSMCVersionEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetSMCVersionExx86(IntPtr hAerCtrl_, ref int pdwMajor_, ref int pdwMinor_, ref int pdwPatch_, ref int pdwBuild_);

		/// <summary>
		/// It has the same unbounded StringBuilder contract as AerInfoGetLibVersionString.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerInfoGetSMCVersionString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetSMCVersionStringx64(IntPtr hAerCtrl_, StringBuilder pszVersion_);

		[DllImport(DllNamex86, EntryPoint = "AerInfoGetSMCVersionString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerInfoGetSMCVersionStringx86(IntPtr hAerCtrl_, StringBuilder pszVersion_);

		/// <summary>
		/// tagCOMMSERVICE_CONNECTION_INFO is filled by reference, and its layout must match the
		/// native struct.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIntCommServiceGetConnectionInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIntCommServiceGetConnectionInfox64(IntPtr hAerCtrl_, ref tagCOMMSERVICE_CONNECTION_INFO pConnectionInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerIntCommServiceGetConnectionInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIntCommServiceGetConnectionInfox86(IntPtr hAerCtrl_, ref tagCOMMSERVICE_CONNECTION_INFO pConnectionInfo_);

		/// <summary>
		/// Three selectors go in by value, and the count comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIntCommServiceGetRegisteredInterruptCount", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIntCommServiceGetRegisteredInterruptCountx64(IntPtr hAerCtrl_, int dwIntType_, int dwIntId_, int dwIntTask_, ref int pdwCount_);

		[DllImport(DllNamex86, EntryPoint = "AerIntCommServiceGetRegisteredInterruptCount", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIntCommServiceGetRegisteredInterruptCountx86(IntPtr hAerCtrl_, int dwIntType_, int dwIntId_, int dwIntTask_, ref int pdwCount_);

		/// <summary>
		/// It has the same three selectors as the count call above, with the info struct filled by
		/// reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIntCommServiceGetRegisteredInterruptInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIntCommServiceGetRegisteredInterruptInfox64(IntPtr hAerCtrl_, int dwIntType_, int dwIntId_, int dwIntTask_, ref tagCOMMSERVICE_REGISTERED_INTERRUPT_INFO pInterruptInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerIntCommServiceGetRegisteredInterruptInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIntCommServiceGetRegisteredInterruptInfox86(IntPtr hAerCtrl_, int dwIntType_, int dwIntId_, int dwIntTask_, ref tagCOMMSERVICE_REGISTERED_INTERRUPT_INFO pInterruptInfo_);

		/// <summary>
		/// The connection flag comes back as a four-byte BOOL through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIntCommServiceIsConnected", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIntCommServiceIsConnectedx64(IntPtr hAerCtrl_, ref bool pbIsConnected_);

		[DllImport(DllNamex86, EntryPoint = "AerIntCommServiceIsConnected", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIntCommServiceIsConnectedx86(IntPtr hAerCtrl_, ref bool pbIsConnected_);

		/// <summary>
		/// dwNum_ picks the input on axis iAxis_, and the reading comes back as a double.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOGetAnalogInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetAnalogInputx64(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref double pdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOGetAnalogInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetAnalogInputx86(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref double pdValue_);

		/// <summary>
		/// The getter for analog outputs, with the same axis and channel arguments and a double
		/// result.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOGetAnalogOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetAnalogOutputx64(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref double pdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOGetAnalogOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetAnalogOutputx86(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref double pdValue_);

		/// <summary>
		/// The single bit comes back through a ref bool, marshalled as a four-byte BOOL and copied
		/// back. The word and double-word variants below return whole groups.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOGetDriveInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveInputx64(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref bool pbValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOGetDriveInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveInputx86(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref bool pbValue_);

		/// <summary>
		/// The whole input group comes back in one int. Bit 31, if set, makes the int negative.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOGetDriveInputDWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveInputDWordx64(IntPtr hAerCtrl_, int iAxis_, ref int pdwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOGetDriveInputDWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveInputDWordx86(IntPtr hAerCtrl_, int iAxis_, ref int pdwValue_);

		/// <summary>
		/// The 16-bit variant writes through ref short, so a word with bit 15 set reads as
		/// negative; 0x8000 arrives as -32768.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOGetDriveInputWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveInputWordx64(IntPtr hAerCtrl_, int iAxis_, ref short pwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOGetDriveInputWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveInputWordx86(IntPtr hAerCtrl_, int iAxis_, ref short pwValue_);

		/// <summary>
		/// It is the output-bit getter, with the same BOOL marshalling as the input-bit getter.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOGetDriveOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveOutputx64(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref bool pbValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOGetDriveOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveOutputx86(IntPtr hAerCtrl_, int iAxis_, int dwNum_, ref bool pbValue_);

		/// <summary>
		/// The output group comes back as one 32-bit int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOGetDriveOutputDWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveOutputDWordx64(IntPtr hAerCtrl_, int iAxis_, ref int pdwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOGetDriveOutputDWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveOutputDWordx86(IntPtr hAerCtrl_, int iAxis_, ref int pdwValue_);

		/// <summary>
		/// The output group comes back as a 16-bit short, with the same sign caveat as the input
		/// word.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOGetDriveOutputWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveOutputWordx64(IntPtr hAerCtrl_, int iAxis_, ref short pwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOGetDriveOutputWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOGetDriveOutputWordx86(IntPtr hAerCtrl_, int iAxis_, ref short pwValue_);

		/// <summary>
		/// The three axis selectors go in as ints after iMode_. They carry unsigned names but share
		/// the 32-bit width.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOModeEncoderSigOutHS", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOModeEncoderSigOutHSx64(IntPtr hAerCtrl_, int iAxis_, int iMode_, int uAxisSel1_, int uAxisSel2_, int uAxisSel3_);

		[DllImport(DllNamex86, EntryPoint = "AerIOModeEncoderSigOutHS", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOModeEncoderSigOutHSx86(IntPtr hAerCtrl_, int iAxis_, int iMode_, int uAxisSel1_, int uAxisSel2_, int uAxisSel3_);

		/// <summary>
		/// The value goes in by value as a double on the chosen axis and channel.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOSetAnalogOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOSetAnalogOutputx64(IntPtr hAerCtrl_, int iAxis_, int dwNum_, double dValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOSetAnalogOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOSetAnalogOutputx86(IntPtr hAerCtrl_, int iAxis_, int dwNum_, double dValue_);

		/// <summary>
		/// bValue_ is sent by value as a four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOSetDriveOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOSetDriveOutputx64(IntPtr hAerCtrl_, int iAxis_, int dwNum_, bool bValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOSetDriveOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOSetDriveOutputx86(IntPtr hAerCtrl_, int iAxis_, int dwNum_, bool bValue_);

		/// <summary>
		/// An output pattern with bit 31 set must be written as a negative int;
		/// unchecked((int)0xFFFFFFFF) is -1.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOSetDriveOutputDWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOSetDriveOutputDWordx64(IntPtr hAerCtrl_, int iAxis_, int dwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOSetDriveOutputDWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOSetDriveOutputDWordx86(IntPtr hAerCtrl_, int iAxis_, int dwValue_);

		/// <summary>
		/// wValue_ is a 16-bit short, so the pattern 0xFFFF is written as unchecked((short)0xFFFF),
		/// which is -1.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOSetDriveOutputWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOSetDriveOutputWordx64(IntPtr hAerCtrl_, int iAxis_, short wValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOSetDriveOutputWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOSetDriveOutputWordx86(IntPtr hAerCtrl_, int iAxis_, short wValue_);

		/// <summary>
		/// Virtual I/O entries take no axis, just dwNum_, and the bit comes back as a four-byte
		/// BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtGetBinaryInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetBinaryInputx64(IntPtr hAerCtrl_, int dwNum_, ref bool pbValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtGetBinaryInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetBinaryInputx86(IntPtr hAerCtrl_, int dwNum_, ref bool pbValue_);

		/// <summary>
		/// pwArray_ is a blittable short array, pinned for the call. Its length is not passed, so
		/// it must hold at least dwNumWords_ elements.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtGetBinaryInputWordArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetBinaryInputWordArrayx64(IntPtr hAerCtrl_, int dwStartWord_, [In] [Out] short[] pwArray_, int dwNumWords_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtGetBinaryInputWordArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetBinaryInputWordArrayx86(IntPtr hAerCtrl_, int dwStartWord_, [In] [Out] short[] pwArray_, int dwNumWords_);

		/// <summary>
		/// It is the virtual output-bit getter, with the same BOOL marshalling as the input form.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtGetBinaryOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetBinaryOutputx64(IntPtr hAerCtrl_, int dwNum_, ref bool pbValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtGetBinaryOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetBinaryOutputx86(IntPtr hAerCtrl_, int dwNum_, ref bool pbValue_);

		/// <summary>
		/// This has the same pinned short-array contract as the input word array: at least
		/// dwNumWords_ elements.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtGetBinaryOutputWordArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetBinaryOutputWordArrayx64(IntPtr hAerCtrl_, int dwStartWord_, [In] [Out] short[] pwArray_, int dwNumWords_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtGetBinaryOutputWordArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetBinaryOutputWordArrayx86(IntPtr hAerCtrl_, int dwStartWord_, [In] [Out] short[] pwArray_, int dwNumWords_);

		/// <summary>
		/// One register comes back as a double through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtGetRegisterInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetRegisterInputx64(IntPtr hAerCtrl_, int dwNum_, ref double pdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtGetRegisterInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetRegisterInputx86(IntPtr hAerCtrl_, int dwNum_, ref double pdValue_);

		/// <summary>
		/// pdArray_ is pinned, and its length must be at least dwNumReg_, since the native side
		/// sees only the pointer.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtGetRegisterInputArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetRegisterInputArrayx64(IntPtr hAerCtrl_, int dwStartReg_, [In] [Out] double[] pdArray_, int dwNumReg_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtGetRegisterInputArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetRegisterInputArrayx86(IntPtr hAerCtrl_, int dwStartReg_, [In] [Out] double[] pdArray_, int dwNumReg_);

		/// <summary>
		/// It is the output register getter, returning a double through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtGetRegisterOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetRegisterOutputx64(IntPtr hAerCtrl_, int dwNum_, ref double pdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtGetRegisterOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetRegisterOutputx86(IntPtr hAerCtrl_, int dwNum_, ref double pdValue_);

		/// <summary>
		/// It is the output register range, with the same array-length rule as the input range.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtGetRegisterOutputArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetRegisterOutputArrayx64(IntPtr hAerCtrl_, int dwStartReg_, [In, Out] double[] pdArray_, int dwNumReg_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtGetRegisterOutputArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtGetRegisterOutputArrayx86(IntPtr hAerCtrl_, int dwStartReg_, [In, Out] double[] pdArray_, int dwNumReg_);

		/// <summary>
		/// The bit goes in by value as a four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtSetBinaryInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetBinaryInputx64(IntPtr hAerCtrl_, int dwNum_, bool bValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtSetBinaryInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetBinaryInputx86(IntPtr hAerCtrl_, int dwNum_, bool bValue_);

		/// <summary>
		/// The array is only read here, yet it is marked [In] [Out]. Because short arrays are
		/// blittable and pinned, that causes no extra copying.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtSetBinaryInputWordArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetBinaryInputWordArrayx64(IntPtr hAerCtrl_, int dwStartWord_, [In] [Out] short[] pwArray_, int dwNumWords_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtSetBinaryInputWordArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetBinaryInputWordArrayx86(IntPtr hAerCtrl_, int dwStartWord_, [In] [Out] short[] pwArray_, int dwNumWords_);

		/// <summary>
		/// It sets a virtual output bit, sending a four-byte BOOL by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtSetBinaryOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetBinaryOutputx64(IntPtr hAerCtrl_, int dwNum_, bool bValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtSetBinaryOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetBinaryOutputx86(IntPtr hAerCtrl_, int dwNum_, bool bValue_);

		/// <summary>
		/// It has the same pinned short-array input as the binary input setter, at least
		/// dwNumWords_ elements long.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtSetBinaryOutputWordArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetBinaryOutputWordArrayx64(IntPtr hAerCtrl_, int dwStartWord_, [In] [Out] short[] pwArray_, int dwNumWords_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtSetBinaryOutputWordArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetBinaryOutputWordArrayx86(IntPtr hAerCtrl_, int dwStartWord_, [In] [Out] short[] pwArray_, int dwNumWords_);

		/// <summary>
		/// One register is set from a double passed by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtSetRegisterInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetRegisterInputx64(IntPtr hAerCtrl_, int dwNum_, double dValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtSetRegisterInput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetRegisterInputx86(IntPtr hAerCtrl_, int dwNum_, double dValue_);

		/// <summary>
		/// pdArray_ must hold at least dwNumReg_ doubles, and being pinned, it is read in place.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtSetRegisterInputArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetRegisterInputArrayx64(IntPtr hAerCtrl_, int dwStartReg_, [In, Out] double[] pdArray_, int dwNumReg_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtSetRegisterInputArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetRegisterInputArrayx86(IntPtr hAerCtrl_, int dwStartReg_, [In, Out] double[] pdArray_, int dwNumReg_);

		/// <summary>
		/// It sets one output register from a double passed by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtSetRegisterOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetRegisterOutputx64(IntPtr hAerCtrl_, int dwNum_, double dValue_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtSetRegisterOutput", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetRegisterOutputx86(IntPtr hAerCtrl_, int dwNum_, double dValue_);

		/// <summary>
		/// It sets an output register range from a pinned double array of at least dwNumReg_
		/// elements.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIOVirtSetRegisterOutputArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetRegisterOutputArrayx64(IntPtr hAerCtrl_, int dwStartReg_, [In, Out] double[] pdArray_, int dwNumReg_);

		[DllImport(DllNamex86, EntryPoint = "AerIOVirtSetRegisterOutputArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerIOVirtSetRegisterOutputArrayx86(IntPtr hAerCtrl_, int dwStartReg_, [In, Out] double[] pdArray_, int dwNumReg_);

		/// <summary>
		/// It returns an int straight from the native side with no ErrorData. iv_pString_ is copied
		/// in and back as a StringBuilder.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIsbadflt", CallingConvention = CallingConvention.Cdecl)]
		private static extern int AerIsbadfltx64(StringBuilder iv_pString_);

		[DllImport(DllNamex86, EntryPoint = "AerIsbadflt", CallingConvention = CallingConvention.Cdecl)]
		private static extern int AerIsbadfltx86(StringBuilder iv_pString_);

		/// <summary>
		/// It has the same shape as AerIsbadflt: an int result and a StringBuilder input.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIsBadLong", CallingConvention = CallingConvention.Cdecl)]
		private static extern int AerIsBadLongx64(StringBuilder iv_pString_);

		[DllImport(DllNamex86, EntryPoint = "AerIsBadLong", CallingConvention = CallingConvention.Cdecl)]
		private static extern int AerIsBadLongx86(StringBuilder iv_pString_);

		/// <summary>
		/// indx_ is an index into the text of iv_pString_, and the four-byte BOOL result is
		/// converted to bool.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIsSeperator", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool AerIsSeperatorx64(StringBuilder iv_pString_, int indx_);

		[DllImport(DllNamex86, EntryPoint = "AerIsSeperator", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool AerIsSeperatorx86(StringBuilder iv_pString_, int indx_);

		/// <summary>
		/// It has the same shape as AerIsSeperator, with a string and an index in and a bool out.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerIsTerminator", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool AerIsTerminatorx64(StringBuilder iv_pString_, int indx_);

		[DllImport(DllNamex86, EntryPoint = "AerIsTerminator", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool AerIsTerminatorx86(StringBuilder iv_pString_, int indx_);

		/// <summary>
		/// dwNodeMask_ packs the target nodes into one int, passed by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerLoaderFirmwareBurn", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerLoaderFirmwareBurnx64(IntPtr hAerCtrl_, int dwNodeMask_);

		[DllImport(DllNamex86, EntryPoint = "AerLoaderFirmwareBurn", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerLoaderFirmwareBurnx86(IntPtr hAerCtrl_, int dwNodeMask_);

		/// <summary>
		/// The node mask goes in with the file name as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerLoaderFirmwareLoad", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerLoaderFirmwareLoadx64(IntPtr hAerCtrl_, int dwNodeMask_, string pszLodFilename_);

		[DllImport(DllNamex86, EntryPoint = "AerLoaderFirmwareLoad", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerLoaderFirmwareLoadx86(IntPtr hAerCtrl_, int dwNodeMask_, string pszLodFilename_);

		/// <summary>
		/// A BOOL flag and a percentage come back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerLoaderGetFirmwareBurnProgress", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerLoaderGetFirmwareBurnProgressx64(IntPtr hAerCtrl_, ref bool pbIsBurning_, ref double pdProgressPercent_);

		[DllImport(DllNamex86, EntryPoint = "AerLoaderGetFirmwareBurnProgress", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerLoaderGetFirmwareBurnProgressx86(IntPtr hAerCtrl_, ref bool pbIsBurning_, ref double pdProgressPercent_);

		/// <summary>
		/// It is the load-progress twin of the burn-progress call, with the same two outputs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerLoaderGetFirmwareLoadProgress", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerLoaderGetFirmwareLoadProgressx64(IntPtr hAerCtrl_, ref bool pbIsLoading_, ref double pdProgressPercent_);

		[DllImport(DllNamex86, EntryPoint = "AerLoaderGetFirmwareLoadProgress", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerLoaderGetFirmwareLoadProgressx86(IntPtr hAerCtrl_, ref bool pbIsLoading_, ref double pdProgressPercent_);

		/// <summary>
		/// Two BOOL flags go in by value. LOADER_IDENTIFY and CARDLOADER_INFO come back by
		/// reference and must match the native layouts.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerLoaderResetAndIdentify", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerLoaderResetAndIdentifyx64(IntPtr hAerCtrl_, bool bDoDriveLoading_, bool bDoCardLoading_, ref LOADER_IDENTIFY pLoaderIdentify_, ref CARDLOADER_INFO pCardLoaderInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerLoaderResetAndIdentify", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerLoaderResetAndIdentifyx86(IntPtr hAerCtrl_, bool bDoDriveLoading_, bool bDoCardLoading_, ref LOADER_IDENTIFY pLoaderIdentify_, ref CARDLOADER_INFO pCardLoaderInfo_);

		/// <summary>
		/// It acts on one axis number passed by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerMoveAbort", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveAbortx64(IntPtr hAerCtrl_, int iAxis_);

		[DllImport(DllNamex86, EntryPoint = "AerMoveAbort", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveAbortx86(IntPtr hAerCtrl_, int iAxis_);

		/// <summary>
		/// It takes a task number rather than an axis.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerMoveFeedhold", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveFeedholdx64(IntPtr hAerCtrl_, int iTask_);

		[DllImport(DllNamex86, EntryPoint = "AerMoveFeedhold", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveFeedholdx86(IntPtr hAerCtrl_, int iTask_);

		/// <summary>
		/// mAxes_ is a mask, so one call can name several axes; bit 31 again needs an unchecked
		/// cast.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerMoveMAbort", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveMAbortx64(IntPtr hAerCtrl_, int mAxes_);

		[DllImport(DllNamex86, EntryPoint = "AerMoveMAbort", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveMAbortx86(IntPtr hAerCtrl_, int mAxes_);

		/// <summary>
		/// The axis mask, time-out and flag word all go in by value. The managed thread stays
		/// blocked for as long as the native call runs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerMoveMWaitDone", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveMWaitDonex64(IntPtr hAerCtrl_, int mAxis_, int dwTimeOutMsec_, int lflags_);

		[DllImport(DllNamex86, EntryPoint = "AerMoveMWaitDone", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveMWaitDonex86(IntPtr hAerCtrl_, int mAxis_, int dwTimeOutMsec_, int lflags_);

		/// <summary>
		/// It takes a task number by value, like AerMoveFeedhold.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerMoveRelease", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveReleasex64(IntPtr hAerCtrl_, int iTask_);

		[DllImport(DllNamex86, EntryPoint = "AerMoveRelease", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveReleasex86(IntPtr hAerCtrl_, int iTask_);

		/// <summary>
		/// It is the single-axis form of AerMoveMWaitDone, with the same time-out and flag
		/// arguments.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerMoveWaitDone", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveWaitDonex64(IntPtr hAerCtrl_, int iAxis_, int dwTimeOutMsec_, int lflags_);

		[DllImport(DllNamex86, EntryPoint = "AerMoveWaitDone", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerMoveWaitDonex86(IntPtr hAerCtrl_, int iAxis_, int dwTimeOutMsec_, int lflags_);

		/// <summary>
		/// It returns void, so there is no status to check. eRc_ is the ErrorData to describe and
		/// pszAdditionalInfo_ an input-only ANSI copy. argument3 is a pinned byte array the native
		/// side writes into, bounded by ulStrSize_, which must not exceed its length. LocaleCode_
		/// goes in as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerNewErrGetMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern void AerNewErrGetMessagex64(ErrorData eRc_, string pszAdditionalInfo_, byte[] argument3, int ulStrSize_, int LocaleCode_);

		[DllImport(DllNamex86, EntryPoint = "AerNewErrGetMessage", CallingConvention = CallingConvention.Cdecl)]
		private static extern void AerNewErrGetMessagex86(ErrorData eRc_, string pszAdditionalInfo_, byte[] argument3, int ulStrSize_, int LocaleCode_);

		/// <summary>
		/// It returns an int and reports a second index through pdwIndexWordStart_; indxStart_ is
		/// the index it begins from.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerNextWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern int AerNextWordx64(StringBuilder iv_pString_, int indxStart_, ref int pdwIndexWordStart_);

		[DllImport(DllNamex86, EntryPoint = "AerNextWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern int AerNextWordx86(StringBuilder iv_pString_, int indxStart_, ref int pdwIndexWordStart_);

		/// <summary>
		/// hXmlDoc_ is the handle written by AerParameterFileOpen or AerParameterFileGetDefaults.
		/// The caller's IntPtr is not cleared by this call.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileClose", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileClosex64(IntPtr hXmlDoc_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileClose", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileClosex86(IntPtr hXmlDoc_);

		/// <summary>
		/// The axis mask comes back through ref as one int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileGetAxisMask", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileGetAxisMaskx64(IntPtr hXmlDoc_, ref int axisMask_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileGetAxisMask", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileGetAxisMaskx86(IntPtr hXmlDoc_, ref int axisMask_);

		/// <summary>
		/// section_ goes in as an ANSI copy, and data_ is bounded by dataSize_, which its Capacity
		/// must cover.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileGetDatax64(IntPtr hXmlDoc_, string section_, StringBuilder data_, int dataSize_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileGetDatax86(IntPtr hXmlDoc_, string section_, StringBuilder data_, int dataSize_);

		/// <summary>
		/// It writes a new document handle into hXmlDoc_ through ref, whereas the other parameter
		/// file calls take the same name by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileGetDefaults", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileGetDefaultsx64(ref IntPtr hXmlDoc_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileGetDefaults", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileGetDefaultsx86(ref IntPtr hXmlDoc_);

		/// <summary>
		/// The parameter id and index go in by value, and the double comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileGetValuex64(IntPtr hXmlDoc_, int parameterID_, int index_, ref double value_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileGetValuex86(IntPtr hXmlDoc_, int parameterID_, int index_, ref double value_);

		/// <summary>
		/// It is the string form of the getter, bounded by valueSize_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileGetValueString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileGetValueStringx64(IntPtr hXmlDoc_, int parameterID_, int index_, StringBuilder value_, int valueSize_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileGetValueString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileGetValueStringx86(IntPtr hXmlDoc_, int parameterID_, int index_, StringBuilder value_, int valueSize_);

		/// <summary>
		/// The file name comes first and the handle second here, the opposite order from
		/// UtilMachineConfOpen, which takes the handle before the file name.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileOpen", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileOpenx64(string fileName_, ref IntPtr hXmlDoc_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileOpen", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileOpenx86(string fileName_, ref IntPtr hXmlDoc_);

		/// <summary>
		/// It takes the document handle and a target file name, which is copied in as ANSI.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileSave", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileSavex64(IntPtr hXmlDoc_, string fileName_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileSave", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileSavex86(IntPtr hXmlDoc_, string fileName_);

		/// <summary>
		/// The setter for the mask read by AerParameterFileGetAxisMask; the mask goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileSetAxisMask", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileSetAxisMaskx64(IntPtr hXmlDoc_, int axisMask_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileSetAxisMask", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileSetAxisMaskx86(IntPtr hXmlDoc_, int axisMask_);

		/// <summary>
		/// data_ is a plain string, so it crosses as an input-only ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileSetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileSetDatax64(IntPtr hXmlDoc_, string data_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileSetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileSetDatax86(IntPtr hXmlDoc_, string data_);

		/// <summary>
		/// The handle parameter is spelled hXmldDoc_. Parameter names play no part in marshalling,
		/// so it binds the same as the hXmlDoc_ of its neighbours.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileSetValuex64(IntPtr hXmldDoc_, int parameterID_, int index_, double value_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileSetValuex86(IntPtr hXmldDoc_, int parameterID_, int index_, double value_);

		/// <summary>
		/// value_ is a StringBuilder even though it serves as an input. It is still copied back
		/// after the call, so the caller's builder changes if the native side writes to it.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParameterFileSetValueString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileSetValueStringx64(IntPtr hXmlDoc_, int parameterID_, int index_, StringBuilder value_);

		[DllImport(DllNamex86, EntryPoint = "AerParameterFileSetValueString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParameterFileSetValueStringx86(IntPtr hXmlDoc_, int parameterID_, int index_, StringBuilder value_);

		/// <summary>
		/// Only a path goes in, with no handle, and the result is the returned status.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmCheckParameterFileAccess", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmCheckParameterFileAccessx64(string pszParameterFilePath_);

		[DllImport(DllNamex86, EntryPoint = "AerParmCheckParameterFileAccess", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmCheckParameterFileAccessx86(string pszParameterFilePath_);

		/// <summary>
		/// Two masks choose axes and tasks, and three ref ints report a parameter type, number and
		/// index. A four-byte BOOL goes last.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmDownloadFileAll", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmDownloadFileAllx64(IntPtr hAerCtrl_, string pszFile_, int dwAxisMask_, int dwTaskMask_, ref int pdwParmType_, ref int plParmNum_, ref int plParmIndex_, bool bReportErrorWhenParmNotFound_);

		[DllImport(DllNamex86, EntryPoint = "AerParmDownloadFileAll", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmDownloadFileAllx86(IntPtr hAerCtrl_, string pszFile_, int dwAxisMask_, int dwTaskMask_, ref int pdwParmType_, ref int plParmNum_, ref int plParmIndex_, bool bReportErrorWhenParmNotFound_);

		/// <summary>
		/// dwSubcode_ goes in by value, and nothing but the status returns.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmDownloadStartEnd", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmDownloadStartEndx64(IntPtr hAerCtrl_, int dwSubcode_);

		[DllImport(DllNamex86, EntryPoint = "AerParmDownloadStartEnd", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmDownloadStartEndx86(IntPtr hAerCtrl_, int dwSubcode_);

		/// <summary>
		/// It takes both a controller handle and a parameter document handle, which links the two
		/// families of calls; axisMask_ goes in as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmFileRetrieveFromController", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmFileRetrieveFromControllerx64(IntPtr hAerCtrl_, IntPtr hXmlDoc_, int axisMask_);

		[DllImport(DllNamex86, EntryPoint = "AerParmFileRetrieveFromController", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmFileRetrieveFromControllerx86(IntPtr hAerCtrl_, IntPtr hXmlDoc_, int axisMask_);

		/// <summary>
		/// It takes no controller handle: tagAER_PARM_INFO is filled from the type and parameter
		/// numbers alone.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmGetInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmGetInfox64(int dwParmType_, int dwParm_, ref tagAER_PARM_INFO pInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerParmGetInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmGetInfox86(int dwParmType_, int dwParm_, ref tagAER_PARM_INFO pInfo_);

		/// <summary>
		/// Parameter type, index and number go in that order, which differs from the parameter file
		/// calls that take the id before the index.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmGetValuex64(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, ref double pdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerParmGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmGetValuex86(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, ref double pdValue_);

		/// <summary>
		/// It has exactly the same parameter list as AerParmGetValue and binds a different export.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmGetValueFromDrive", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmGetValueFromDrivex64(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, ref double pdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerParmGetValueFromDrive", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmGetValueFromDrivex86(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, ref double pdValue_);

		/// <summary>
		/// argument5 is a pinned byte buffer bounded by ulValueBytes_, which must not exceed its
		/// length; the bytes are not decoded.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmGetValueString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmGetValueStringx64(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, byte[] argument5, int ulValueBytes_);

		[DllImport(DllNamex86, EntryPoint = "AerParmGetValueString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmGetValueStringx86(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, byte[] argument5, int ulValueBytes_);

		/// <summary>
		/// pdValues_ is a double array pinned for the call and read by the native side, and
		/// pdwIndexOfFirstError_ comes back through ref. Only dwMask_ accompanies the array, so its
		/// length must suit that mask.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmMSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmMSetValuex64(IntPtr hAerCtrl_, int dwParmType_, int dwMask_, int dwParm_, [In, Out] double[] pdValues_, ref int pdwIndexOfFirstError_);

		[DllImport(DllNamex86, EntryPoint = "AerParmMSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmMSetValuex86(IntPtr hAerCtrl_, int dwParmType_, int dwMask_, int dwParm_, [In, Out] double[] pdValues_, ref int pdwIndexOfFirstError_);

		/// <summary>
		/// The rate goes in by value as a double for one axis.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmSetSafetyAbortDecelRate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmSetSafetyAbortDecelRatex64(IntPtr hAerCtrl_, int iAxis_, double dAbortDecelRate_);

		[DllImport(DllNamex86, EntryPoint = "AerParmSetSafetyAbortDecelRate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmSetSafetyAbortDecelRatex86(IntPtr hAerCtrl_, int iAxis_, double dAbortDecelRate_);

		/// <summary>
		/// Mode and mask go in as ints for one axis.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmSetSafetyFaultMasks", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmSetSafetyFaultMasksx64(IntPtr hAerCtrl_, int iAxis_, int dwMode_, int dwFaultMask_);

		[DllImport(DllNamex86, EntryPoint = "AerParmSetSafetyFaultMasks", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmSetSafetyFaultMasksx86(IntPtr hAerCtrl_, int iAxis_, int dwMode_, int dwFaultMask_);

		/// <summary>
		/// The setter for the same type, index and parameter triple, with the value by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmSetValuex64(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, double dValue_);

		[DllImport(DllNamex86, EntryPoint = "AerParmSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmSetValuex86(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, double dValue_);

		/// <summary>
		/// pszValue_ is an input-only ANSI copy. ulValueBytes_ is passed separately and is not
		/// derived from the string by the marshaller.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerParmSetValueString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmSetValueStringx64(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, string pszValue_, int ulValueBytes_);

		[DllImport(DllNamex86, EntryPoint = "AerParmSetValueString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerParmSetValueStringx86(IntPtr hAerCtrl_, int dwParmType_, int dwIndex_, int dwParm_, string pszValue_, int ulValueBytes_);

		/// <summary>
		/// The program name goes in as a read-only ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerProgramAddFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerProgramAddFilex64(IntPtr hAerCtrl_, string szProgram_);

		[DllImport(DllNamex86, EntryPoint = "AerProgramAddFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerProgramAddFilex86(IntPtr hAerCtrl_, string szProgram_);

		/// <summary>
		/// It takes both a controller handle and a compiler handle, plus a name as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerProgramDownloadObject", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerProgramDownloadObjectx64(IntPtr hAerCtrl_, IntPtr hCompiler_, string szProgName_);

		[DllImport(DllNamex86, EntryPoint = "AerProgramDownloadObject", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerProgramDownloadObjectx86(IntPtr hAerCtrl_, IntPtr hCompiler_, string szProgName_);

		/// <summary>
		/// tagAER_PROG_INFO and pdwTaskState_ come back by reference. argument6 is a pinned byte
		/// buffer bounded by dwTaskErrorTextSize_, and dwLocaleCode_ goes in last.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerProgramGetStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerProgramGetStatusx64(IntPtr hAerCtrl_, IntPtr hCompiler_, int iTask_, ref tagAER_PROG_INFO pProgInfo_, ref int pdwTaskState_, byte[] argument6, int dwTaskErrorTextSize_, int dwLocaleCode_);

		[DllImport(DllNamex86, EntryPoint = "AerProgramGetStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerProgramGetStatusx86(IntPtr hAerCtrl_, IntPtr hCompiler_, int iTask_, ref tagAER_PROG_INFO pProgInfo_, ref int pdwTaskState_, byte[] argument6, int dwTaskErrorTextSize_, int dwLocaleCode_);

		/// <summary>
		/// This call has seventeen parameters: two handles and a task, seven ref ints, two
		/// StringBuilders each followed by its size, the argument15 byte buffer with its size, and
		/// a locale code. Each size must stay within its buffer's Capacity or length.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerProgramGetStatusEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerProgramGetStatusExx64(IntPtr hAerCtrl_, IntPtr hCompiler_, int iTask_, ref int pdwNumLinesSMC_, ref int pdwCurrentLineSMC_, ref int pdwCurrentLineUser_, ref int pdwCurrentQueueLines_, ref int pdwQueueBufferFull_, ref int pdwQueueBufferEmpty_, ref int pdwTaskState_, StringBuilder pszProgName_, int dwProgNameSize_, StringBuilder pszProgFilePath_, int dwProgFilePathSize_, byte[] argument15, int dwTaskErrorTextSize_, int dwLocaleCode_);

		[DllImport(DllNamex86, EntryPoint = "AerProgramGetStatusEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerProgramGetStatusExx86(IntPtr hAerCtrl_, IntPtr hCompiler_, int iTask_, ref int pdwNumLinesSMC_, ref int pdwCurrentLineSMC_, ref int pdwCurrentLineUser_, ref int pdwCurrentQueueLines_, ref int pdwQueueBufferFull_, ref int pdwQueueBufferEmpty_, ref int pdwTaskState_, StringBuilder pszProgName_, int dwProgNameSize_, StringBuilder pszProgFilePath_, int dwProgFilePathSize_, byte[] argument15, int dwTaskErrorTextSize_, int dwLocaleCode_);

		/// <summary>
		/// Both structs are passed by reference; tagAXISPOINT receives the value for the location
		/// _PTR_DATA describes.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrAPtGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrAPtGetValuex64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagAXISPOINT pPoint_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrAPtGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrAPtGetValuex86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagAXISPOINT pPoint_);

		/// <summary>
		/// The setter passes tagAXISPOINT by reference too, so a non-blittable struct is copied
		/// back after the call.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrAPtSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrAPtSetValuex64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagAXISPOINT pPoint_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrAPtSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrAPtSetValuex86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagAXISPOINT pPoint_);

		/// <summary>
		/// The same pattern applies with tagCSPARM: the location and value structs both go by
		/// reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrCSPGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrCSPGetValuex64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagCSPARM pCSParm_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrCSPGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrCSPGetValuex86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagCSPARM pCSParm_);

		/// <summary>
		/// It is the tagCSPARM setter, with the same by-reference pair.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrCSPSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrCSPSetValuex64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagCSPARM pCSParm_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrCSPSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrCSPSetValuex86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagCSPARM pCSParm_);

		/// <summary>
		/// The double comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrDblGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrDblGetValuex64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref double pfdValue_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrDblGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrDblGetValuex86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref double pfdValue_);

		/// <summary>
		/// The double goes in by value; the location struct is still passed by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrDblSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrDblSetValuex64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, double fdValue_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrDblSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrDblSetValuex86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, double fdValue_);

		/// <summary>
		/// offset_ is added as an int next to the value passed by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrDblSetValueWithOffset", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrDblSetValueWithOffsetx64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, double fdValue_, int offset_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrDblSetValueWithOffset", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrDblSetValueWithOffsetx86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, double fdValue_, int offset_);

		/// <summary>
		/// The validity flag comes back as a four-byte BOOL through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrIsValid", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrIsValidx64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref bool isValid_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrIsValid", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrIsValidx86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref bool isValid_);

		/// <summary>
		/// tagSTRING_LITERAL is filled by reference, and its layout must match the native one.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrStrGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrStrGetValuex64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagSTRING_LITERAL pStringLiteral_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrStrGetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrStrGetValuex86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, ref tagSTRING_LITERAL pStringLiteral_);

		/// <summary>
		/// argument3 is a pinned byte buffer, and dwStrLen_ must not exceed its length.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrStrGetValueBuffer", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrStrGetValueBufferx64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, byte[] argument3, int dwStrLen_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrStrGetValueBuffer", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrStrGetValueBufferx86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, byte[] argument3, int dwStrLen_);

		/// <summary>
		/// pStringLiteral_ is an explicit LPStr, the same ANSI form as the default, copied in only.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerPtrStrSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrStrSetValuex64(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, [MarshalAs(UnmanagedType.LPStr)] string pStringLiteral_);

		[DllImport(DllNamex86, EntryPoint = "aerPtrStrSetValue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerPtrStrSetValuex86(IntPtr hAerCtrl_, ref _PTR_DATA pPtr_, [MarshalAs(UnmanagedType.LPStr)] string pStringLiteral_);

		/// <summary>
		/// [In()] [Out()] tells the marshaller to copy _hardwareDevice elements in and back, which
		/// matters if the struct is not blittable. maxNum_ must not exceed the array length, and
		/// actualNum_ returns a count through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegEnumerateAllFirewireCards", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegEnumerateAllFirewireCardsx64([In()] [Out()] _hardwareDevice[] paoDevices_, int maxNum_, ref int actualNum_);

		[DllImport(DllNamex86, EntryPoint = "aerRegEnumerateAllFirewireCards", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegEnumerateAllFirewireCardsx86([In()] [Out()] _hardwareDevice[] paoDevices_, int maxNum_, ref int actualNum_);

		/// <summary>
		/// This has the same array, maximum and count contract as the Firewire enumeration.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegEnumerateAllHyperWireCards", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegEnumerateAllHyperWireCardsx64([In()] [Out()] _hardwareDevice[] paoDevices_, int maxNum_, ref int actualNum_);

		[DllImport(DllNamex86, EntryPoint = "aerRegEnumerateAllHyperWireCards", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegEnumerateAllHyperWireCardsx86([In()] [Out()] _hardwareDevice[] paoDevices_, int maxNum_, ref int actualNum_);

		/// <summary>
		/// It has the same contract, with bFiber_ added as a four-byte BOOL by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegEnumeratePCICardsConditional", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegEnumeratePCICardsConditionalx64([In()] [Out()] _hardwareDevice[] paoDevices_, int maxNum_, ref int actualNum_, bool bFiber_);

		[DllImport(DllNamex86, EntryPoint = "aerRegEnumeratePCICardsConditional", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegEnumeratePCICardsConditionalx86([In()] [Out()] _hardwareDevice[] paoDevices_, int maxNum_, ref int actualNum_, bool bFiber_);

		/// <summary>
		/// The options struct is filled by reference, with no controller handle.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegGetActiveOptions", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetActiveOptionsx64(ref tagAERINT_REG_ACTIVEOPTIONS pOptions_);

		[DllImport(DllNamex86, EntryPoint = "aerRegGetActiveOptions", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetActiveOptionsx86(ref tagAERINT_REG_ACTIVEOPTIONS pOptions_);

		/// <summary>
		/// Two ints come back through ref, with no handle.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegGetCommServiceTimeoutDefault", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetCommServiceTimeoutDefaultx64(ref int pdwCommServiceTimeoutMsec_, ref int pdwCommServiceTimeoutNumTimes_);

		[DllImport(DllNamex86, EntryPoint = "aerRegGetCommServiceTimeoutDefault", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetCommServiceTimeoutDefaultx86(ref int pdwCommServiceTimeoutMsec_, ref int pdwCommServiceTimeoutNumTimes_);

		/// <summary>
		/// szControllerId_ is bounded by dwControllerIdBytes_, which its Capacity must cover.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegGetControllerInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetControllerInfox64(StringBuilder szControllerId_, int dwControllerIdBytes_);

		[DllImport(DllNamex86, EntryPoint = "aerRegGetControllerInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetControllerInfox86(StringBuilder szControllerId_, int dwControllerIdBytes_);

		/// <summary>
		/// This binds aerRegGetDeviceInfo with a lowercase prefix. It is a different export from
		/// AerRegGetDeviceInfo below, since names are matched case-sensitively, and it takes a
		/// different struct type.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegGetDeviceInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetDeviceInfox64(ref tagAERINT_REG_DEVICE_INFO pInfo_);

		[DllImport(DllNamex86, EntryPoint = "aerRegGetDeviceInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetDeviceInfox86(ref tagAERINT_REG_DEVICE_INFO pInfo_);

		/// <summary>
		/// This uppercase export takes a device id and card number by value and fills
		/// tagAER_REG_DEVICE_INFO. The two inputs carry the names of AerSysGetDeviceID's two
		/// outputs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerRegGetDeviceInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerRegGetDeviceInfox64(int dwDeviceID_, int dwCard_, ref tagAER_REG_DEVICE_INFO pInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerRegGetDeviceInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerRegGetDeviceInfox86(int dwDeviceID_, int dwCard_, ref tagAER_REG_DEVICE_INFO pInfo_);

		/// <summary>
		/// pszAccess_ is bounded by dwAccessBytes_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegGetDiagnosticAccess", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetDiagnosticAccessx64(StringBuilder pszAccess_, int dwAccessBytes_);

		[DllImport(DllNamex86, EntryPoint = "aerRegGetDiagnosticAccess", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetDiagnosticAccessx86(StringBuilder pszAccess_, int dwAccessBytes_);

		/// <summary>
		/// This lowercase export and AerRegGetInstallDirPath below have identical managed
		/// signatures but are distinct exports, chosen only by the EntryPoint spelling.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegGetInstallDirPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetInstallDirPathx64(StringBuilder pszFile_, int dwStringSize_);

		[DllImport(DllNamex86, EntryPoint = "aerRegGetInstallDirPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetInstallDirPathx86(StringBuilder pszFile_, int dwStringSize_);

		/// <summary>
		/// This is the uppercase twin of the declaration above, with the same buffer and size
		/// arguments.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerRegGetInstallDirPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerRegGetInstallDirPathx64(StringBuilder pszFile_, int dwStringSize_);

		[DllImport(DllNamex86, EntryPoint = "AerRegGetInstallDirPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerRegGetInstallDirPathx86(StringBuilder pszFile_, int dwStringSize_);

		/// <summary>
		/// szProductKey_ is bounded by len_, which the StringBuilder's Capacity must cover.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegGetProductKey", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetProductKeyx64(StringBuilder szProductKey_, int len_);

		[DllImport(DllNamex86, EntryPoint = "aerRegGetProductKey", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetProductKeyx86(StringBuilder szProductKey_, int len_);

		/// <summary>
		/// The watchdog struct is filled by reference, with no handle.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegGetWatchdogInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetWatchdogInfox64(ref tagAERINT_REG_WATCHDOG_INFO pInfo_);

		[DllImport(DllNamex86, EntryPoint = "aerRegGetWatchdogInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegGetWatchdogInfox86(ref tagAERINT_REG_WATCHDOG_INFO pInfo_);

		/// <summary>
		/// pszAutoloadKey_ is a StringBuilder copied in and back, and the flag comes back as a
		/// four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegIsINtimeAutoloadActive", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegIsINtimeAutoloadActivex64(StringBuilder pszAutoloadKey_, ref bool pbAutoloadActive_);

		[DllImport(DllNamex86, EntryPoint = "aerRegIsINtimeAutoloadActive", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegIsINtimeAutoloadActivex86(StringBuilder pszAutoloadKey_, ref bool pbAutoloadActive_);

		/// <summary>
		/// Only a BOOL comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegIsINtimeISTACKConfigured", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegIsINtimeISTACKConfiguredx64(ref bool pbStackConfigured_);

		[DllImport(DllNamex86, EntryPoint = "aerRegIsINtimeISTACKConfigured", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegIsINtimeISTACKConfiguredx86(ref bool pbStackConfigured_);

		/// <summary>
		/// The struct goes by value here, copied onto the call, while aerRegGetDeviceInfo takes the
		/// same tagAERINT_REG_DEVICE_INFO by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerRegSetDeviceInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegSetDeviceInfox64(tagAERINT_REG_DEVICE_INFO Device_);

		[DllImport(DllNamex86, EntryPoint = "aerRegSetDeviceInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerRegSetDeviceInfox86(tagAERINT_REG_DEVICE_INFO Device_);

		/// <summary>
		/// The client type goes in by value as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSetClientType", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSetClientTypex64(IntPtr hAerCtrl_, int dwClientType_);

		[DllImport(DllNamex86, EntryPoint = "AerSetClientType", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSetClientTypex86(IntPtr hAerCtrl_, int dwClientType_);

		/// <summary>
		/// tagSIGNALLOG_CONFIGURATION is filled by reference, and the data call below takes the
		/// same struct.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSignalLogGetConfiguration", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSignalLogGetConfigurationx64(IntPtr hAerCtrl_, ref tagSIGNALLOG_CONFIGURATION pSignalLogConfiguration_);

		[DllImport(DllNamex86, EntryPoint = "AerSignalLogGetConfiguration", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSignalLogGetConfigurationx86(IntPtr hAerCtrl_, ref tagSIGNALLOG_CONFIGURATION pSignalLogConfiguration_);

		/// <summary>
		/// The configuration struct goes by reference together with a pinned double array whose
		/// length is not passed. The array must be allocated for all the data the configuration
		/// implies.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSignalLogGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSignalLogGetDatax64(IntPtr hAerCtrl_, ref tagSIGNALLOG_CONFIGURATION pSignalLogConfiguration_, [In, Out] double[] pData_);

		[DllImport(DllNamex86, EntryPoint = "AerSignalLogGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSignalLogGetDatax86(IntPtr hAerCtrl_, ref tagSIGNALLOG_CONFIGURATION pSignalLogConfiguration_, [In, Out] double[] pData_);

		/// <summary>
		/// Only the controller handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSignalLogReset", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSignalLogResetx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSignalLogReset", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSignalLogResetx86(IntPtr hAerCtrl_);

		/// <summary>
		/// The mask comes back as one int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetAliveMask", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAliveMaskx64(IntPtr hAerCtrl_, ref int pMask_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetAliveMask", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAliveMaskx86(IntPtr hAerCtrl_, ref int pMask_);

		/// <summary>
		/// The AER_ALL_TASK_DATA array has no count beside it, so it must already be long enough
		/// for every entry the native side writes; [In, Out] brings the elements back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetAllTaskStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAllTaskStatusx64(IntPtr hAerCtrl_, [In, Out] AER_ALL_TASK_DATA[] pData_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetAllTaskStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAllTaskStatusx86(IntPtr hAerCtrl_, [In, Out] AER_ALL_TASK_DATA[] pData_);

		/// <summary>
		/// The peak rating arrives as a four-byte float, although the native parameter name starts
		/// with pdw.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetAmpPeakRating", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAmpPeakRatingx64(IntPtr hAerCtrl_, int iAxis_, ref float pdwPeakRating_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetAmpPeakRating", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAmpPeakRatingx86(IntPtr hAerCtrl_, int iAxis_, ref float pdwPeakRating_);

		/// <summary>
		/// mAxis_ is a mask, and the struct array must have room for every axis it selects, since
		/// no length is passed.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetAxisInfoD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAxisInfoDx64(IntPtr hAerCtrl_, int mAxis_, [In, Out] tagAER_AXIS_DATAD[] pData_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetAxisInfoD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAxisInfoDx86(IntPtr hAerCtrl_, int mAxis_, [In, Out] tagAER_AXIS_DATAD[] pData_);

		/// <summary>
		/// Four arrays come back for the axes in the mask: two double arrays and two int arrays,
		/// each pinned and none with a length argument.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetAxisInfoIOEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAxisInfoIOExx64(IntPtr hAerCtrl_, int mAxis_, [In, Out] double[] pdAnalogIn0_, [In, Out] double[] pdAnalogIn1_, [In, Out] int[] pdwDigitalIn_, [In, Out] int[] pdwDigitalOut_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetAxisInfoIOEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAxisInfoIOExx86(IntPtr hAerCtrl_, int mAxis_, [In, Out] double[] pdAnalogIn0_, [In, Out] double[] pdAnalogIn1_, [In, Out] int[] pdwDigitalIn_, [In, Out] int[] pdwDigitalOut_);

		/// <summary>
		/// dwUnits_ goes in with nine double arrays, from pdPosition_ to pdAvgVelocityUserUnits_.
		/// Each one is pinned and passed as a bare pointer, so each must be allocated for every
		/// axis the mask selects.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetAxisInfoPosition", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAxisInfoPositionx64(IntPtr hAerCtrl_, int mAxis_, int dwUnits_, [In, Out] double[] pdPosition_, [In, Out] double[] pdPositionCmd_, [In, Out] double[] pdPositionCal_, [In, Out] double[] pdAuxEncoderPos_, [In, Out] double[] pdAvgVelocity_, [In, Out] double[] pdPosProgCmdUserUnits_, [In, Out] double[] pdFixtureOffsetUserUnits_, [In, Out] double[] pdTargetPosUserUnits_, [In, Out] double[] pdAvgVelocityUserUnits_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetAxisInfoPosition", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAxisInfoPositionx86(IntPtr hAerCtrl_, int mAxis_, int dwUnits_, [In, Out] double[] pdPosition_, [In, Out] double[] pdPositionCmd_, [In, Out] double[] pdPositionCal_, [In, Out] double[] pdAuxEncoderPos_, [In, Out] double[] pdAvgVelocity_, [In, Out] double[] pdPosProgCmdUserUnits_, [In, Out] double[] pdFixtureOffsetUserUnits_, [In, Out] double[] pdTargetPosUserUnits_, [In, Out] double[] pdAvgVelocityUserUnits_);

		/// <summary>
		/// Three int arrays come back, for drive status, axis status and fault, sized by the caller
		/// for the masked axes.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetAxisInfoStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAxisInfoStatusx64(IntPtr hAerCtrl_, int mAxis_, [In, Out] int[] pdwDriveStatus_, [In, Out] int[] pdwAxisStatus_, [In, Out] int[] pdwFault_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetAxisInfoStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAxisInfoStatusx86(IntPtr hAerCtrl_, int mAxis_, [In, Out] int[] pdwDriveStatus_, [In, Out] int[] pdwAxisStatus_, [In, Out] int[] pdwFault_);

		/// <summary>
		/// The servo rate comes back as an int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetAxisServoRate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAxisServoRatex64(IntPtr hAerCtrl_, int iAxis_, ref int pdwServoRate_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetAxisServoRate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetAxisServoRatex86(IntPtr hAerCtrl_, int iAxis_, ref int pdwServoRate_);

		/// <summary>
		/// It returns an int directly, with no ErrorData to check.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetDriveCmdPend", CallingConvention = CallingConvention.Cdecl)]
		private static extern int AerStatusGetDriveCmdPendx64(IntPtr hAerCtrl_, int iAxis_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetDriveCmdPend", CallingConvention = CallingConvention.Cdecl)]
		private static extern int AerStatusGetDriveCmdPendx86(IntPtr hAerCtrl_, int iAxis_);

		/// <summary>
		/// DriveCommunicationType is an enum passed by reference, so the native side writes its
		/// underlying integer into the caller's variable.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetDriveCommunicationType", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetDriveCommunicationTypex64(IntPtr hAerCtrl_, ref DriveCommunicationType pDriveCommunicationType_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetDriveCommunicationType", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetDriveCommunicationTypex86(IntPtr hAerCtrl_, ref DriveCommunicationType pDriveCommunicationType_);

		/// <summary>
		/// The block number and axis go in, and tagDIG_DRIVE_INFO_BLOCK comes back by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetDriveInfoBlock", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetDriveInfoBlockx64(IntPtr hAerCtrl_, int dwDriveInfoBlockNum_, int iAxis_, ref tagDIG_DRIVE_INFO_BLOCK pInfoBlock_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetDriveInfoBlock", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetDriveInfoBlockx86(IntPtr hAerCtrl_, int dwDriveInfoBlockNum_, int iAxis_, ref tagDIG_DRIVE_INFO_BLOCK pInfoBlock_);

		/// <summary>
		/// The Ex form returns the block as four ints through ref instead of a struct.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetDriveInfoBlockEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetDriveInfoBlockExx64(IntPtr hAerCtrl_, int dwDriveInfoBlockNum_, int iAxis_, ref int pdwOne_, ref int pdwTwo_, ref int pdwThree_, ref int pdwFour_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetDriveInfoBlockEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetDriveInfoBlockExx86(IntPtr hAerCtrl_, int dwDriveInfoBlockNum_, int iAxis_, ref int pdwOne_, ref int pdwTwo_, ref int pdwThree_, ref int pdwFour_);

		/// <summary>
		/// The item code and extra data go in, and the value comes back as a double.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetDriveInfoItem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetDriveInfoItemx64(IntPtr hAerCtrl_, int iAxis_, int dwItemCode_, int dwAdditionalData_, ref double pdItemValue_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetDriveInfoItem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetDriveInfoItemx86(IntPtr hAerCtrl_, int iAxis_, int dwItemCode_, int dwAdditionalData_, ref double pdItemValue_);

		/// <summary>
		/// It is the multi-axis form: mAxes_ selects axes and pdItemValues_ must have room for
		/// each, since its length is not passed.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetDriveInfoItems", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetDriveInfoItemsx64(IntPtr hAerCtrl_, int mAxes_, int dwItemCode_, int dwAdditionalData_, [In, Out] double[] pdItemValues_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetDriveInfoItems", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetDriveInfoItemsx86(IntPtr hAerCtrl_, int mAxes_, int dwItemCode_, int dwAdditionalData_, [In, Out] double[] pdItemValues_);

		/// <summary>
		/// Both wAxis_ and wItemCode_ are 16-bit shorts, unlike the int axis numbers elsewhere.
		/// dwItemExtra_ is an int, and the value comes back as a double.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetItem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetItemx64(IntPtr hAerCtrl_, short wAxis_, short wItemCode_, int dwItemExtra_, ref double pdItemValue_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetItem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetItemx86(IntPtr hAerCtrl_, short wAxis_, short wItemCode_, int dwItemExtra_, ref double pdItemValue_);

		/// <summary>
		/// nItems_ accompanies four parallel arrays: axes and codes as shorts, extras as ints and
		/// values as doubles. Each array is passed as a bare pointer, so each must hold at least
		/// nItems_ elements.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetItems", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetItemsx64(IntPtr hAerCtrl_, int nItems_, [In, Out] short[] wItemAxes_, [In, Out] short[] wItemCodes_, [In, Out] int[] dwItemExtras_, [In, Out] double[] dItemValues_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetItems", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetItemsx86(IntPtr hAerCtrl_, int nItems_, [In, Out] short[] wItemAxes_, [In, Out] short[] wItemCodes_, [In, Out] int[] dwItemExtras_, [In, Out] double[] dItemValues_);

		/// <summary>
		/// The node count comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetNumAliveNodes", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetNumAliveNodesx64(IntPtr hAerCtrl_, ref int pdwNum_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetNumAliveNodes", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetNumAliveNodesx86(IntPtr hAerCtrl_, ref int pdwNum_);

		/// <summary>
		/// There are two StringBuilders, each with its own byte count, so keep each Capacity at
		/// least the count given with it.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetProgAssociated", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetProgAssociatedx64(IntPtr hAerCtrl_, int iTask_, StringBuilder pszFileName_, int ulFileNameBytes_, StringBuilder pszFilePath_, int ulFilePathBytes_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetProgAssociated", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetProgAssociatedx86(IntPtr hAerCtrl_, int iTask_, StringBuilder pszFileName_, int ulFileNameBytes_, StringBuilder pszFilePath_, int ulFilePathBytes_);

		/// <summary>
		/// pszName_ has no length argument, so its Capacity must cover the longest program name.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetProgRunning", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetProgRunningx64(IntPtr hAerCtrl_, int iTask_, StringBuilder pszName_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetProgRunning", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetProgRunningx86(IntPtr hAerCtrl_, int iTask_, StringBuilder pszName_);

		/// <summary>
		/// dwStatusWord_ selects the word, and the value comes back as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetStatusWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetStatusWordx64(IntPtr hAerCtrl_, int iAxis_, int dwStatusWord_, ref int pdwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetStatusWord", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetStatusWordx86(IntPtr hAerCtrl_, int iAxis_, int dwStatusWord_, ref int pdwValue_);

		/// <summary>
		/// Four int arrays come back with no length argument, so each must already be large enough.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetStopWatchData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetStopWatchDatax64(IntPtr hAerCtrl_, [In, Out] int[] pdwLast_, [In, Out] int[] pdwMax_, [In, Out] int[] pdwMin_, [In, Out] int[] pdwAvg_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetStopWatchData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetStopWatchDatax86(IntPtr hAerCtrl_, [In, Out] int[] pdwLast_, [In, Out] int[] pdwMax_, [In, Out] int[] pdwMin_, [In, Out] int[] pdwAvg_);

		/// <summary>
		/// mTask_ is a task mask, and the tagAER_TASK_DATA array must have room for every task it
		/// selects.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetTaskInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetTaskInfox64(IntPtr hAerCtrl_, int mTask_, [In, Out] tagAER_TASK_DATA[] pData_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetTaskInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetTaskInfox86(IntPtr hAerCtrl_, int mTask_, [In, Out] tagAER_TASK_DATA[] pData_);

		/// <summary>
		/// Four int arrays and two ErrorData outputs come back. The arrays are pinned, and the two
		/// ref ErrorData values are written through their addresses.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetTaskInfoEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetTaskInfoExx64(IntPtr hAerCtrl_, int mTask_, [In, Out] int[] pdwStatus_, [In, Out] int[] pdwStatus2_, [In, Out] int[] pdwStatus3_, [In, Out] int[] pdwMode_, ref ErrorData pFault_, ref ErrorData pdwWarning_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetTaskInfoEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetTaskInfoExx86(IntPtr hAerCtrl_, int mTask_, [In, Out] int[] pdwStatus_, [In, Out] int[] pdwStatus2_, [In, Out] int[] pdwStatus3_, [In, Out] int[] pdwMode_, ref ErrorData pFault_, ref ErrorData pdwWarning_);

		/// <summary>
		/// It has the same array shape as AerStatusGetTaskInfo, taking dwMask_ instead of mTask_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetTaskInfoInternal", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetTaskInfoInternalx64(IntPtr hAerCtrl_, int dwMask_, [In, Out] tagAER_TASK_DATA[] pData_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetTaskInfoInternal", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetTaskInfoInternalx86(IntPtr hAerCtrl_, int dwMask_, [In, Out] tagAER_TASK_DATA[] pData_);

		/// <summary>
		/// Five int arrays come back for the masked tasks, each passed as a bare pointer.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetTaskInfoProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetTaskInfoProgramx64(IntPtr hAerCtrl_, int mTask_, [In, Out] int[] pdwCallStackDepth_, [In, Out] int[] pdwCurrentProgNumber_, [In, Out] int[] pdwCurrentLine960_, [In, Out] int[] pdwCurrentLineUser_, [In, Out] int[] pdwCurrentPriorityLevel_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetTaskInfoProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetTaskInfoProgramx86(IntPtr hAerCtrl_, int mTask_, [In, Out] int[] pdwCallStackDepth_, [In, Out] int[] pdwCurrentProgNumber_, [In, Out] int[] pdwCurrentLine960_, [In, Out] int[] pdwCurrentLineUser_, [In, Out] int[] pdwCurrentPriorityLevel_);

		/// <summary>
		/// Five int arrays and two ref ErrorData outputs come back, in the prototype's order.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetTaskInfoStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetTaskInfoStatusx64(IntPtr hAerCtrl_, int mTask_, [In, Out] int[] pdwTaskStatus0_, [In, Out] int[] pdwTaskStatus1_, [In, Out] int[] pdwTaskStatus2_, [In, Out] int[] pdwTaskMode_, [In, Out] int[] pdwTaskState_, ref ErrorData pFault_, ref ErrorData pdwWarning_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetTaskInfoStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetTaskInfoStatusx86(IntPtr hAerCtrl_, int mTask_, [In, Out] int[] pdwTaskStatus0_, [In, Out] int[] pdwTaskStatus1_, [In, Out] int[] pdwTaskStatus2_, [In, Out] int[] pdwTaskMode_, [In, Out] int[] pdwTaskState_, ref ErrorData pFault_, ref ErrorData pdwWarning_);

		/// <summary>
		/// The variable name goes in as ANSI text. Two shorts, an int and a _PTR_DATA come back
		/// through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetVariableSignalData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetVariableSignalDatax64(IntPtr hAerCtrl_, string pszVariableName_, int iTask_, ref short pwSignal_, ref short pwIndex_, ref int pdwArgument_, ref _PTR_DATA pVarInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetVariableSignalData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetVariableSignalDatax86(IntPtr hAerCtrl_, string pszVariableName_, int iTask_, ref short pwSignal_, ref short pwIndex_, ref int pdwArgument_, ref _PTR_DATA pVarInfo_);

		/// <summary>
		/// All names travel in one ANSI string with dwVariableNamesCount_. Five arrays follow, and
		/// each must have room for that many entries.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusGetVariablesSignalData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetVariablesSignalDatax64(IntPtr hAerCtrl_, string pszVariableNames_, int dwVariableNamesCount_, [In, Out] int[] iTasks_, [In, Out] short[] pwSignals_, [In, Out] short[] pwIndexes_, [In, Out] int[] pdwArguments_, [In, Out] _PTR_DATA[] pVarInfos_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusGetVariablesSignalData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusGetVariablesSignalDatax86(IntPtr hAerCtrl_, string pszVariableNames_, int dwVariableNamesCount_, [In, Out] int[] iTasks_, [In, Out] short[] pwSignals_, [In, Out] short[] pwIndexes_, [In, Out] int[] pdwArguments_, [In, Out] _PTR_DATA[] pVarInfos_);

		/// <summary>
		/// Only the controller handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusTestGetItemsMax", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusTestGetItemsMaxx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusTestGetItemsMax", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusTestGetItemsMaxx86(IntPtr hAerCtrl_);

		/// <summary>
		/// Only the handle goes in, and the status is the only result.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerStatusUpdateStaticDriveInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusUpdateStaticDriveInfox64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerStatusUpdateStaticDriveInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerStatusUpdateStaticDriveInfox86(IntPtr hAerCtrl_);

		/// <summary>
		/// Only the controller handle is passed; the result is the status.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysAbortAndDisableAllAxes", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysAbortAndDisableAllAxesx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysAbortAndDisableAllAxes", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysAbortAndDisableAllAxesx86(IntPtr hAerCtrl_);

		/// <summary>
		/// The transmit and receive buffers are raw IntPtrs, so the marshaller does nothing for
		/// them. The caller allocates or pins that memory, keeps it alive for the call and passes
		/// matching lengths in dwTranLen_ and dwRecvLen_. The opcode and subcode are 16-bit shorts.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerSysCommand", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerSysCommandx64(IntPtr hAerCtrl_, short wOpCode_, short wSubCode_, IntPtr pvTran_, int dwTranLen_, IntPtr pvRecv_, int dwRecvLen_);

		[DllImport(DllNamex86, EntryPoint = "aerSysCommand", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerSysCommandx86(IntPtr hAerCtrl_, short wOpCode_, short wSubCode_, IntPtr pvTran_, int dwTranLen_, IntPtr pvRecv_, int dwRecvLen_);

		/// <summary>
		/// It writes a new controller handle into phAerCtrl_ and a configuration mode into
		/// pdwConfigMode_. The hAerCtrl_ parameters throughout this class take an IntPtr of this
		/// kind.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysConnect", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysConnectx64(ref IntPtr phAerCtrl_, ref int pdwConfigMode_);

		[DllImport(DllNamex86, EntryPoint = "AerSysConnect", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysConnectx86(ref IntPtr phAerCtrl_, ref int pdwConfigMode_);

		/// <summary>
		/// It has the same shape as AerSysConnect under a different export, and
		/// AerSysDisconnectSimple matches it by name.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysConnectSimple", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysConnectSimplex64(ref IntPtr phAerCtrl_, ref int pdwConfigMode_);

		[DllImport(DllNamex86, EntryPoint = "AerSysConnectSimple", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysConnectSimplex86(ref IntPtr phAerCtrl_, ref int pdwConfigMode_);

		/// <summary>
		/// Only the controller handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysDisableAll", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDisableAllx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysDisableAll", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDisableAllx86(IntPtr hAerCtrl_);

		/// <summary>
		/// The handle goes in by value, so the caller's IntPtr keeps its old value and should be
		/// cleared afterwards.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysDisconnect", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDisconnectx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysDisconnect", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDisconnectx86(IntPtr hAerCtrl_);

		/// <summary>
		/// It takes the same by-value handle as AerSysDisconnect but binds the Simple export.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysDisconnectSimple", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDisconnectSimplex64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysDisconnectSimple", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDisconnectSimplex86(IntPtr hAerCtrl_);

		/// <summary>
		/// pszFileWithError_ has no length argument, so its Capacity must cover the longest file
		/// path.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysDoProgramAutomation", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDoProgramAutomationx64(IntPtr hAerCtrl_, StringBuilder pszFileWithError_);

		[DllImport(DllNamex86, EntryPoint = "AerSysDoProgramAutomation", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDoProgramAutomationx86(IntPtr hAerCtrl_, StringBuilder pszFileWithError_);

		/// <summary>
		/// The time-out comes back as an int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysDrvGetTimeOut", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDrvGetTimeOutx64(IntPtr hAerCtrl_, ref int pdwTimeOut_);

		[DllImport(DllNamex86, EntryPoint = "AerSysDrvGetTimeOut", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDrvGetTimeOutx86(IntPtr hAerCtrl_, ref int pdwTimeOut_);

		/// <summary>
		/// The setter takes the time-out by value, in the same int form the getter returns.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysDrvSetTimeOut", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDrvSetTimeOutx64(IntPtr hAerCtrl_, int dwTimeOut_);

		[DllImport(DllNamex86, EntryPoint = "AerSysDrvSetTimeOut", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysDrvSetTimeOutx86(IntPtr hAerCtrl_, int dwTimeOut_);

		/// <summary>
		/// It has no parameters, and it returns only the status.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysFullResetUnLockedWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysFullResetUnLockedWaitx64();

		[DllImport(DllNamex86, EntryPoint = "AerSysFullResetUnLockedWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysFullResetUnLockedWaitx86();

		/// <summary>
		/// The feature mask comes back as one int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysGetActiveFeatures", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysGetActiveFeaturesx64(IntPtr hAerCtrl_, ref int pdwActiveFeatureMask_);

		[DllImport(DllNamex86, EntryPoint = "AerSysGetActiveFeatures", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysGetActiveFeaturesx86(IntPtr hAerCtrl_, ref int pdwActiveFeatureMask_);

		/// <summary>
		/// The device id and card number come back as two ints. They carry the names of
		/// AerRegGetDeviceInfo's two inputs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysGetDeviceID", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysGetDeviceIDx64(IntPtr hAerCtrl_, ref int pdwDeviceID_, ref int pdwCard_);

		[DllImport(DllNamex86, EntryPoint = "AerSysGetDeviceID", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysGetDeviceIDx86(IntPtr hAerCtrl_, ref int pdwDeviceID_, ref int pdwCard_);

		/// <summary>
		/// A compiler handle is written into phCompiler_ through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysGetStoredCompilerHandle", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysGetStoredCompilerHandlex64(IntPtr hAerCtrl_, ref IntPtr phCompiler_);

		[DllImport(DllNamex86, EntryPoint = "AerSysGetStoredCompilerHandle", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysGetStoredCompilerHandlex86(IntPtr hAerCtrl_, ref IntPtr phCompiler_);

		/// <summary>
		/// pszFile_ and bResetFieldbus_ go in, and pdwInitErrorState_ and peRcWarning_ come back
		/// through ref. pszErrorInfo_ is a StringBuilder with no length, so its Capacity must cover
		/// the longest text.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysInitialize", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysInitializex64(IntPtr hAerCtrl_, string pszFile_, bool bResetFieldbus_, ref int pdwInitErrorState_, ref ErrorData peRcWarning_, StringBuilder pszErrorInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerSysInitialize", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysInitializex86(IntPtr hAerCtrl_, string pszFile_, bool bResetFieldbus_, ref int pdwInitErrorState_, ref ErrorData peRcWarning_, StringBuilder pszErrorInfo_);

		/// <summary>
		/// It takes no controller handle, and the answer comes back as an int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysIsSystemInitialized", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysIsSystemInitializedx64(ref int pdwInitialized_);

		[DllImport(DllNamex86, EntryPoint = "AerSysIsSystemInitialized", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysIsSystemInitializedx86(ref int pdwInitialized_);

		/// <summary>
		/// dwType_ goes in, and the extended memory packet comes back by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysMemGetExtendedInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysMemGetExtendedInfox64(IntPtr hAerCtrl_, int dwType_, ref tagAER_UTIL_EXTENDEDMEMINFO_PACKET pMemInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerSysMemGetExtendedInfo", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysMemGetExtendedInfox86(IntPtr hAerCtrl_, int dwType_, ref tagAER_UTIL_EXTENDEDMEMINFO_PACKET pMemInfo_);

		/// <summary>
		/// Two ints come back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysMemGetFree", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysMemGetFreex64(IntPtr hAerCtrl_, ref int pdwSpare_, ref int pdwLargest_);

		[DllImport(DllNamex86, EntryPoint = "AerSysMemGetFree", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysMemGetFreex86(IntPtr hAerCtrl_, ref int pdwSpare_, ref int pdwLargest_);

		/// <summary>
		/// Two ints come back through ref, local and shared.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysMemGetUsed", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysMemGetUsedx64(IntPtr hAerCtrl_, ref int pdwLocal_, ref int pdwShared_);

		[DllImport(DllNamex86, EntryPoint = "AerSysMemGetUsed", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysMemGetUsedx86(IntPtr hAerCtrl_, ref int pdwLocal_, ref int pdwShared_);

		/// <summary>
		/// Three structs are passed by reference with a type and a queue size by value.
		/// tagAER_PROG_HANDLE is then passed by reference to the other AerSysProgram calls, so its
		/// managed copy carries the identity between them.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramAllocate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramAllocatex64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_HEADER pHeader_, ref tagAER_CODETYPE_COUNT pCodeTypeCount_, int dwType_, int dwQueueSize_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramAllocate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramAllocatex86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_HEADER pHeader_, ref tagAER_CODETYPE_COUNT pCodeTypeCount_, int dwType_, int dwQueueSize_);

		/// <summary>
		/// The program handle struct goes by reference again.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramFree", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramFreex64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramFree", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramFreex86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_);

		/// <summary>
		/// dwLineUser_ goes in, and the breakpoint state comes back as a four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramGetBreakPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetBreakPointx64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLineUser_, ref bool pbOn_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramGetBreakPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetBreakPointx86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLineUser_, ref bool pbOn_);

		/// <summary>
		/// The handle and header structs both go by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramGetHeader", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetHeaderx64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_HEADER pHeader_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramGetHeader", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetHeaderx86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_HEADER pHeader_);

		/// <summary>
		/// tagAER_PROG_INFO comes back by reference for the handle given.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramGetInfoFromHandle", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetInfoFromHandlex64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_INFO pInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramGetInfoFromHandle", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetInfoFromHandlex86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_INFO pInfo_);

		/// <summary>
		/// It uses the same info struct, looked up by number instead of by handle.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramGetInfoFromNumber", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetInfoFromNumberx64(IntPtr hAerCtrl_, int dwNum_, ref tagAER_PROG_INFO pInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramGetInfoFromNumber", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetInfoFromNumberx86(IntPtr hAerCtrl_, int dwNum_, ref tagAER_PROG_INFO pInfo_);

		/// <summary>
		/// dwIndex_ selects the label, and the info struct comes back by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramGetLabel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetLabelx64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwIndex_, ref tagAER_PROG_LABEL_INFO pLabelInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramGetLabel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetLabelx86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwIndex_, ref tagAER_PROG_LABEL_INFO pLabelInfo_);

		/// <summary>
		/// pCode_ receives a raw pointer, and the line it points to stays in native memory.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramGetLine", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetLinex64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLine960_, ref IntPtr pCode_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramGetLine", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetLinex86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLine960_, ref IntPtr pCode_);

		/// <summary>
		/// The start and end lines go in, and a raw pointer comes back through pCodes_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramGetLineArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetLineArrayx64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLine960Start_, int dwLine960End_, ref IntPtr pCodes_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramGetLineArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetLineArrayx86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLine960Start_, int dwLine960End_, ref IntPtr pCodes_);

		/// <summary>
		/// The program number comes back as an int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramGetNumber", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetNumberx64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref int pdw960ProgNum_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramGetNumber", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramGetNumberx86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref int pdw960ProgNum_);

		/// <summary>
		/// Both the handle and label info structs go by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramLoadLabel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramLoadLabelx64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_LABEL_INFO pLabelInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramLoadLabel", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramLoadLabelx86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, ref tagAER_PROG_LABEL_INFO pLabelInfo_);

		/// <summary>
		/// dwOn_Off_ is an int rather than a marshalled bool, so the numeric value is passed as
		/// given.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysProgramSetBreakPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramSetBreakPointx64(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLineUser_, int dwOn_Off_);

		[DllImport(DllNamex86, EntryPoint = "AerSysProgramSetBreakPoint", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysProgramSetBreakPointx86(IntPtr hAerCtrl_, ref tagAER_PROG_HANDLE pHandle_, int dwLineUser_, int dwOn_Off_);

		/// <summary>
		/// Only the controller handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysReset", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysResetx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysReset", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysResetx86(IntPtr hAerCtrl_);

		/// <summary>
		/// There are three DSP memory readers that differ only in the output type: int here, double
		/// and float in the next two. The address and type arguments are the same.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysSendReadDSPMem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendReadDSPMemx64(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, ref int pdwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerSysSendReadDSPMem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendReadDSPMemx86(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, ref int pdwValue_);

		/// <summary>
		/// The double variant writes eight bytes through pdValue_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysSendReadDSPMemDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendReadDSPMemDoublex64(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, ref double pdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerSysSendReadDSPMemDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendReadDSPMemDoublex86(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, ref double pdValue_);

		/// <summary>
		/// The float variant writes four bytes through pfValue_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysSendReadDSPMemFloat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendReadDSPMemFloatx64(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, ref float pfValue_);

		[DllImport(DllNamex86, EntryPoint = "AerSysSendReadDSPMemFloat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendReadDSPMemFloatx86(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, ref float pfValue_);

		/// <summary>
		/// There are three writers, mirroring the readers: int here, then double and float.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysSendWriteDSPMem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendWriteDSPMemx64(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, int dwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerSysSendWriteDSPMem", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendWriteDSPMemx86(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, int dwValue_);

		/// <summary>
		/// The double variant passes eight bytes by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysSendWriteDSPMemDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendWriteDSPMemDoublex64(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, double dValue_);

		[DllImport(DllNamex86, EntryPoint = "AerSysSendWriteDSPMemDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendWriteDSPMemDoublex86(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, double dValue_);

		/// <summary>
		/// The float variant passes four bytes by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysSendWriteDSPMemFloat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendWriteDSPMemFloatx64(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, float fValue_);

		[DllImport(DllNamex86, EntryPoint = "AerSysSendWriteDSPMemFloat", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSendWriteDSPMemFloatx86(IntPtr hAerCtrl_, int iAxis_, int dwType_, int dwAddress_, float fValue_);

		/// <summary>
		/// tagAERSOFT_SERVERDATA is filled by reference, and its layout must match the native one.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysServerGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerGetDatax64(IntPtr hAerCtrl_, ref tagAERSOFT_SERVERDATA pServerData_);

		[DllImport(DllNamex86, EntryPoint = "AerSysServerGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerGetDatax86(IntPtr hAerCtrl_, ref tagAERSOFT_SERVERDATA pServerData_);

		/// <summary>
		/// Two ErrorData values come back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysServerGetDataEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerGetDataExx64(IntPtr hAerCtrl_, ref ErrorData dwErr_, ref ErrorData dwWarn_);

		[DllImport(DllNamex86, EntryPoint = "AerSysServerGetDataEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerGetDataExx86(IntPtr hAerCtrl_, ref ErrorData dwErr_, ref ErrorData dwWarn_);

		/// <summary>
		/// _SYS_INIT_INFO is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysServerIsInitialized", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerIsInitializedx64(IntPtr hAerCtrl_, ref _SYS_INIT_INFO pSysInitInfo_);

		[DllImport(DllNamex86, EntryPoint = "AerSysServerIsInitialized", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerIsInitializedx86(IntPtr hAerCtrl_, ref _SYS_INIT_INFO pSysInitInfo_);

		/// <summary>
		/// It returns bool, read from a four-byte BOOL, rather than ErrorData.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysServerIsOpen", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool AerSysServerIsOpenx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysServerIsOpen", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool AerSysServerIsOpenx86(IntPtr hAerCtrl_);

		/// <summary>
		/// Only the handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysServerKill", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerKillx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysServerKill", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerKillx86(IntPtr hAerCtrl_);

		/// <summary>
		/// Only the handle goes in, and the status is the only result.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysServerResetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerResetDatax64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysServerResetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerResetDatax86(IntPtr hAerCtrl_);

		/// <summary>
		/// The mode goes in by value as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysServerSetErrorLogMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerSetErrorLogModex64(IntPtr hAerCtrl_, int dwErrLogMode_);

		[DllImport(DllNamex86, EntryPoint = "AerSysServerSetErrorLogMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerSetErrorLogModex86(IntPtr hAerCtrl_, int dwErrLogMode_);

		/// <summary>
		/// Only the controller handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysServerStart", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerStartx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysServerStart", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerStartx86(IntPtr hAerCtrl_);

		/// <summary>
		/// It has the same single-handle shape as AerSysServerStart but binds another export.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysServerStartAsyncOnly", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerStartAsyncOnlyx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysServerStartAsyncOnly", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysServerStartAsyncOnlyx86(IntPtr hAerCtrl_);

		/// <summary>
		/// The code goes in by value as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysSetDemoMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSetDemoModex64(IntPtr hAerCtrl_, int dwDemoCode_);

		[DllImport(DllNamex86, EntryPoint = "AerSysSetDemoMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSetDemoModex86(IntPtr hAerCtrl_, int dwDemoCode_);

		/// <summary>
		/// Only the handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysSetFullResetComplete", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSetFullResetCompletex64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysSetFullResetComplete", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSetFullResetCompletex86(IntPtr hAerCtrl_);

		/// <summary>
		/// Both passwords go in as temporary ANSI copies that live only for the call.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysSetPassword", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSetPasswordx64(IntPtr hAerCtrl_, string pszPasswordOld_, string pszPasswordNew_);

		[DllImport(DllNamex86, EntryPoint = "AerSysSetPassword", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysSetPasswordx86(IntPtr hAerCtrl_, string pszPasswordOld_, string pszPasswordNew_);

		/// <summary>
		/// bStopFieldbus_ is a four-byte BOOL passed by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysStop", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysStopx64(IntPtr hAerCtrl_, bool bStopFieldbus_);

		[DllImport(DllNamex86, EntryPoint = "AerSysStop", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysStopx86(IntPtr hAerCtrl_, bool bStopFieldbus_);

		/// <summary>
		/// The task number goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysTaskErrorClear", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysTaskErrorClearx64(IntPtr hAerCtrl_, int iTask_);

		[DllImport(DllNamex86, EntryPoint = "AerSysTaskErrorClear", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysTaskErrorClearx86(IntPtr hAerCtrl_, int iTask_);

		/// <summary>
		/// dwTranLen_ and dwRecvLen_ are lengths only, with no buffers passed. bDoAxes_ and
		/// bCheckResults_ are four-byte BOOLs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysTestDriverCommun", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysTestDriverCommunx64(IntPtr hAerCtrl_, int dwTranLen_, int dwRecvLen_, bool bDoAxes_, bool bCheckResults_);

		[DllImport(DllNamex86, EntryPoint = "AerSysTestDriverCommun", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysTestDriverCommunx86(IntPtr hAerCtrl_, int dwTranLen_, int dwRecvLen_, bool bDoAxes_, bool bCheckResults_);

		/// <summary>
		/// Only the handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysTestDriverCommun2", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysTestDriverCommun2x64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerSysTestDriverCommun2", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysTestDriverCommun2x86(IntPtr hAerCtrl_);

		/// <summary>
		/// dwNum_ selects the register, and its value comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerSysTestGetOHCIRegister", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysTestGetOHCIRegisterx64(IntPtr hAerCtrl_, int dwNum_, ref int dwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerSysTestGetOHCIRegister", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerSysTestGetOHCIRegisterx86(IntPtr hAerCtrl_, int dwNum_, ref int dwValue_);

		/// <summary>
		/// tagCALLBACK_VALUE is passed by reference, with an ErrorData and three doubles by value.
		/// The struct is copied back if it is not blittable.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackContinue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackContinuex64(IntPtr hAerCtrl_, int iTask_, ref tagCALLBACK_VALUE pValue_, ErrorData taskError_, double dInfoVar0_, double dInfoVar1_, double dCNCReturnValue_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackContinue", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackContinuex86(IntPtr hAerCtrl_, int iTask_, ref tagCALLBACK_VALUE pValue_, ErrorData taskError_, double dInfoVar0_, double dInfoVar1_, double dCNCReturnValue_);

		/// <summary>
		/// The Ex form drops the callback value struct and the CNC return double.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackContinueEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackContinueExx64(IntPtr hAerCtrl_, int iTask_, ErrorData taskError_, double dInfoVar0_, double dInfoVar1_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackContinueEx", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackContinueExx86(IntPtr hAerCtrl_, int iTask_, ErrorData taskError_, double dInfoVar0_, double dInfoVar1_);

		/// <summary>
		/// The callback value struct is filled by reference for the task.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackGetDatax64(IntPtr hAerCtrl_, int iTask_, ref tagCALLBACK_VALUE pValue_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackGetDatax86(IntPtr hAerCtrl_, int iTask_, ref tagCALLBACK_VALUE pValue_);

		/// <summary>
		/// It takes no controller handle, only the struct by reference and the count output.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackNumArgs", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackNumArgsx64(ref tagCALLBACK_VALUE pValue_, ref int dwNumArgs_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackNumArgs", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackNumArgsx86(ref tagCALLBACK_VALUE pValue_, ref int dwNumArgs_);

		/// <summary>
		/// The struct goes by reference, and the double goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackReturnSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackReturnSetDoublex64(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, double dCNCReturnValue_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackReturnSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackReturnSetDoublex86(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, double dCNCReturnValue_);

		/// <summary>
		/// pszCNCReturnValue_ is an ANSI copy valid only during the call.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackReturnSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackReturnSetStringx64(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, string pszCNCReturnValue_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackReturnSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackReturnSetStringx86(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, string pszCNCReturnValue_);

		/// <summary>
		/// dwArg_ selects the argument, and the double comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackValueGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueGetDoublex64(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, ref double pdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackValueGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueGetDoublex86(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, ref double pdValue_);

		/// <summary>
		/// The DWORD comes back in a signed int, so cast it unchecked to uint for values above
		/// int.MaxValue.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackValueGetDWORD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueGetDWORDx64(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, ref int pdwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackValueGetDWORD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueGetDWORDx86(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, ref int pdwValue_);

		/// <summary>
		/// argument4 is a pinned byte buffer bounded by dwMaxBytes_, which must not exceed its
		/// length.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackValueGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueGetStringx64(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, byte[] argument4, int dwMaxBytes_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackValueGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueGetStringx86(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, byte[] argument4, int dwMaxBytes_);

		/// <summary>
		/// dwBlobIndex_, the byte buffer, its length and flags go in. The length must not exceed
		/// argument4.Length.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackValueMakeString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueMakeStringx64(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwBlobIndex_, byte[] argument4, int dwBigStringLength_, int dwFlags_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackValueMakeString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueMakeStringx86(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwBlobIndex_, byte[] argument4, int dwBigStringLength_, int dwFlags_);

		/// <summary>
		/// dwArg_ selects the argument, and the double goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackValueSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueSetDoublex64(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, double dValue_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackValueSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueSetDoublex86(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, double dValue_);

		/// <summary>
		/// The DWORD goes in as an int, so values above int.MaxValue need an unchecked cast.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackValueSetDWORD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueSetDWORDx64(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, int dwValue_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackValueSetDWORD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueSetDWORDx86(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, int dwValue_);

		/// <summary>
		/// pszString_ is an ANSI copy valid only during the call.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallBackValueSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueSetStringx64(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, string pszString_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallBackValueSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallBackValueSetStringx86(IntPtr hAerCtrl_, ref tagCALLBACK_VALUE pValue_, int dwArg_, string pszString_);

		/// <summary>
		/// It takes no handle; the bounds go in by value next to the struct reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskCallDllValidateNumArgs", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallDllValidateNumArgsx64(ref tagCALLBACK_VALUE pValue_, int dwMin_, int dwMax_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskCallDllValidateNumArgs", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskCallDllValidateNumArgsx86(ref tagCALLBACK_VALUE pValue_, int dwMin_, int dwMax_);

		/// <summary>
		/// Two raw pointers come back through ref IntPtr. The blob header and container stay in
		/// native memory and are read with Marshal methods.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "aerTaskGetBlobValuePointers", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerTaskGetBlobValuePointersx64(ref tagCALLBACK_VALUE pBlobs_, int dwBlobIndex_, ref IntPtr ppBlobHeader_, ref IntPtr pBlobContainer_);

		[DllImport(DllNamex86, EntryPoint = "aerTaskGetBlobValuePointers", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData aerTaskGetBlobValuePointersx86(ref tagCALLBACK_VALUE pBlobs_, int dwBlobIndex_, ref IntPtr ppBlobHeader_, ref IntPtr pBlobContainer_);

		/// <summary>
		/// The task state comes back as an int through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskGetTaskState", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskGetTaskStatex64(IntPtr hAerCtrl_, int iTask_, ref int pdwTaskState_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskGetTaskState", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskGetTaskStatex86(IntPtr hAerCtrl_, int iTask_, ref int pdwTaskState_);

		/// <summary>
		/// pszName_ is bounded by ulNameBytes_, which its Capacity must cover.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskGetTaskStateName", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskGetTaskStateNamex64(IntPtr hAerCtrl_, int dwTaskState_, StringBuilder pszName_, int ulNameBytes_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskGetTaskStateName", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskGetTaskStateNamex86(IntPtr hAerCtrl_, int dwTaskState_, StringBuilder pszName_, int ulNameBytes_);

		/// <summary>
		/// pCodePackets_ is a ref to one IntPtr while dwNumLines_ gives a line count, so the native
		/// side receives the address of that IntPtr variable.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskImmediateExecuteLines", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskImmediateExecuteLinesx64(IntPtr hAerCtrl_, int iTask_, ref IntPtr pCodePackets_, int dwNumLines_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskImmediateExecuteLines", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskImmediateExecuteLinesx86(IntPtr hAerCtrl_, int iTask_, ref IntPtr pCodePackets_, int dwNumLines_);

		/// <summary>
		/// pszCommand_ goes in as an ANSI copy, and the managed thread blocks for as long as the
		/// native call runs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskImmediateExecuteStringWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskImmediateExecuteStringWaitx64(IntPtr hAerCtrl_, int iTask_, string pszCommand_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskImmediateExecuteStringWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskImmediateExecuteStringWaitx86(IntPtr hAerCtrl_, int iTask_, string pszCommand_);

		/// <summary>
		/// pCode_ and dwNumLines_ both come back through ref: a raw pointer and a count.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskImmediateGetLines", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskImmediateGetLinesx64(IntPtr hAerCtrl_, int iTask_, ref IntPtr pCode_, ref int dwNumLines_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskImmediateGetLines", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskImmediateGetLinesx86(IntPtr hAerCtrl_, int iTask_, ref IntPtr pCode_, ref int dwNumLines_);

		/// <summary>
		/// The mode goes in by value as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskImmediateRegularSetMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskImmediateRegularSetModex64(IntPtr hAerCtrl_, int iTask_, int dwMode_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskImmediateRegularSetMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskImmediateRegularSetModex86(IntPtr hAerCtrl_, int iTask_, int dwMode_);

		/// <summary>
		/// The task goes in by value, and the managed thread blocks until the native call returns.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskImmediateStopWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskImmediateStopWaitx64(IntPtr hAerCtrl_, int iTask_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskImmediateStopWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskImmediateStopWaitx86(IntPtr hAerCtrl_, int iTask_);

		/// <summary>
		/// The validity flag comes back as a four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskIsTaskStateValid", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskIsTaskStateValidx64(IntPtr hAerCtrl_, int dwTaskState_, ref bool pbIsValid_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskIsTaskStateValid", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskIsTaskStateValidx86(IntPtr hAerCtrl_, int dwTaskState_, ref bool pbIsValid_);

		/// <summary>
		/// It takes no controller handle and has no length argument, so pszName_.Capacity must
		/// cover the longest name.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskModeGetName", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskModeGetNamex64(int dwBit_, StringBuilder pszName_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskModeGetName", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskModeGetNamex86(int dwBit_, StringBuilder pszName_);

		/// <summary>
		/// iIndex_ selects the entry, and tagMONITOR_DATA comes back by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskMonitorGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskMonitorGetDatax64(IntPtr hAerCtrl_, int iTask_, int iIndex_, ref tagMONITOR_DATA pData_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskMonitorGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskMonitorGetDatax86(IntPtr hAerCtrl_, int iTask_, int iIndex_, ref tagMONITOR_DATA pData_);

		/// <summary>
		/// This has the same pattern as the monitor getter, with tagONGOSUB_DATA.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskOnGosubGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskOnGosubGetDatax64(IntPtr hAerCtrl_, int iTask_, int iIndex_, ref tagONGOSUB_DATA pData_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskOnGosubGetData", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskOnGosubGetDatax86(IntPtr hAerCtrl_, int iTask_, int iIndex_, ref tagONGOSUB_DATA pData_);

		/// <summary>
		/// The program handle struct goes by reference, as returned by the compiler or
		/// AerSysProgramAllocate.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramAssociate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramAssociatex64(IntPtr hAerCtrl_, int iTask_, ref tagAER_PROG_HANDLE pHandle_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramAssociate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramAssociatex86(IntPtr hAerCtrl_, int iTask_, ref tagAER_PROG_HANDLE pHandle_);

		/// <summary>
		/// Only the task goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramDisassociate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramDisassociatex64(IntPtr hAerCtrl_, int iTask_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramDisassociate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramDisassociatex86(IntPtr hAerCtrl_, int iTask_);

		/// <summary>
		/// dwType_ goes in by value as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramExecute", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramExecutex64(IntPtr hAerCtrl_, int iTask_, int dwType_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramExecute", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramExecutex86(IntPtr hAerCtrl_, int iTask_, int dwType_);

		/// <summary>
		/// The line number comes back as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramGetLastQueuedLineNumber", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramGetLastQueuedLineNumberx64(IntPtr hAerCtrl_, int iTask_, ref int pdwLineNumber_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramGetLastQueuedLineNumber", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramGetLastQueuedLineNumberx86(IntPtr hAerCtrl_, int iTask_, ref int pdwLineNumber_);

		/// <summary>
		/// The current user line comes back as an int; AerTaskProgramSetLineUser is the setter.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramGetLineUser", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramGetLineUserx64(IntPtr hAerCtrl_, int iTask_, ref int pdwLineUser_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramGetLineUser", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramGetLineUserx86(IntPtr hAerCtrl_, int iTask_, ref int pdwLineUser_);

		/// <summary>
		/// The answer comes back as an int rather than a bool, so the caller compares it
		/// numerically.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramIsExecuting", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramIsExecutingx64(IntPtr hAerCtrl_, int iTask_, ref int pIsExecuting_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramIsExecuting", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramIsExecutingx86(IntPtr hAerCtrl_, int iTask_, ref int pIsExecuting_);

		/// <summary>
		/// szProgram_ goes in as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramLoadFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramLoadFilex64(IntPtr hAerCtrl_, int iTask_, string szProgram_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramLoadFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramLoadFilex86(IntPtr hAerCtrl_, int iTask_, string szProgram_);

		/// <summary>
		/// mTasks_ is a task mask in one int, and AerTaskProgramMStopWait adds a time-out to the
		/// same mask.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramMStop", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramMStopx64(IntPtr hAerCtrl_, int mTasks_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramMStop", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramMStopx86(IntPtr hAerCtrl_, int mTasks_);

		/// <summary>
		/// The mask and time-out go in by value, and the managed thread stays blocked for as long
		/// as the native call runs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramMStopWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramMStopWaitx64(IntPtr hAerCtrl_, int mTasks_, int dwTimeoutMsec_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramMStopWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramMStopWaitx86(IntPtr hAerCtrl_, int mTasks_, int dwTimeoutMsec_);

		/// <summary>
		/// Only the task goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramPause", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramPausex64(IntPtr hAerCtrl_, int iTask_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramPause", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramPausex86(IntPtr hAerCtrl_, int iTask_);

		/// <summary>
		/// It adds a time-out to the pause, and the managed thread blocks for as long as the native
		/// call runs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramPauseWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramPauseWaitx64(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramPauseWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramPauseWaitx86(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_);

		/// <summary>
		/// Only the task goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramResetSafe", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramResetSafex64(IntPtr hAerCtrl_, int iTask_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramResetSafe", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramResetSafex86(IntPtr hAerCtrl_, int iTask_);

		/// <summary>
		/// The path is an ANSI copy, and bRunAsLargeProgram_ is a four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramRunFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramRunFilex64(IntPtr hAerCtrl_, int iTask_, string szProgramPath_, bool bRunAsLargeProgram_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramRunFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramRunFilex86(IntPtr hAerCtrl_, int iTask_, string szProgramPath_, bool bRunAsLargeProgram_);

		/// <summary>
		/// szCode_ goes in as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramRunString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramRunStringx64(IntPtr hAerCtrl_, int iTask_, string szCode_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramRunString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramRunStringx86(IntPtr hAerCtrl_, int iTask_, string szCode_);

		/// <summary>
		/// pdReturnValue_ and pbReturnValueDetected_ both come back: a double and a four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramSendCommand", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramSendCommandx64(IntPtr hAerCtrl_, int iTask_, string szCommand_, ref double pdReturnValue_, ref bool pbReturnValueDetected_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramSendCommand", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramSendCommandx86(IntPtr hAerCtrl_, int iTask_, string szCommand_, ref double pdReturnValue_, ref bool pbReturnValueDetected_);

		/// <summary>
		/// szTextLine_ goes in as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramSendQueueCommand", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramSendQueueCommandx64(IntPtr hAerCtrl_, int iTask_, string szTextLine_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramSendQueueCommand", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramSendQueueCommandx86(IntPtr hAerCtrl_, int iTask_, string szTextLine_);

		/// <summary>
		/// The line number goes in by value, and AerTaskProgramGetLineUser reads it back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramSetLineUser", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramSetLineUserx64(IntPtr hAerCtrl_, int iTask_, int dwLineUser_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramSetLineUser", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramSetLineUserx86(IntPtr hAerCtrl_, int iTask_, int dwLineUser_);

		/// <summary>
		/// bQueueModeOn_ is a four-byte BOOL, with a time-out by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramSetQueueMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramSetQueueModex64(IntPtr hAerCtrl_, int iTask_, bool bQueueModeOn_, int dwTimeoutMsec_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramSetQueueMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramSetQueueModex86(IntPtr hAerCtrl_, int iTask_, bool bQueueModeOn_, int dwTimeoutMsec_);

		/// <summary>
		/// Only the task goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramStop", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramStopx64(IntPtr hAerCtrl_, int iTask_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramStop", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramStopx86(IntPtr hAerCtrl_, int iTask_);

		/// <summary>
		/// A time-out goes in by value with the task.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramStopWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramStopWaitx64(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramStopWait", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramStopWaitx86(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_);

		/// <summary>
		/// A time-out goes in by value with the task, and the managed thread blocks until the
		/// native call returns.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramWaitDone", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramWaitDonex64(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramWaitDone", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramWaitDonex86(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_);

		/// <summary>
		/// It has the same task and time-out shape as the stop and done waits.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskProgramWaitForQueueEmpty", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramWaitForQueueEmptyx64(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskProgramWaitForQueueEmpty", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskProgramWaitForQueueEmptyx86(IntPtr hAerCtrl_, int iTask_, int dwTimeoutMsec_);

		/// <summary>
		/// The text line is an ANSI copy, and the line count comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskQueueCompileCommand", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskQueueCompileCommandx64(IntPtr hAerCtrl_, int iTask_, string szTextLine_, ref int pulNumLinesInBuffer_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskQueueCompileCommand", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskQueueCompileCommandx86(IntPtr hAerCtrl_, int iTask_, string szTextLine_, ref int pulNumLinesInBuffer_);

		/// <summary>
		/// The mode goes in by value as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskSetExecuteMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskSetExecuteModex64(IntPtr hAerCtrl_, int iTask_, int dwMode_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskSetExecuteMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskSetExecuteModex86(IntPtr hAerCtrl_, int iTask_, int dwMode_);

		/// <summary>
		/// bIsActive_ is a four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskSetLargeProgramExecutionActive", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskSetLargeProgramExecutionActivex64(IntPtr hAerCtrl_, int iTask_, bool bIsActive_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskSetLargeProgramExecutionActive", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskSetLargeProgramExecutionActivex86(IntPtr hAerCtrl_, int iTask_, bool bIsActive_);

		/// <summary>
		/// The mode goes in by value as an int.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskSetRetraceMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskSetRetraceModex64(IntPtr hAerCtrl_, int iTask_, int dwMode_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskSetRetraceMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskSetRetraceModex86(IntPtr hAerCtrl_, int iTask_, int dwMode_);

		/// <summary>
		/// It takes no controller handle: a status word index and bit number go in, and the name is
		/// written to pszName_ with no length argument.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskStatusGetName", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskStatusGetNamex64(int dwTaskStatusWord_, int dwBit_, StringBuilder pszName_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskStatusGetName", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskStatusGetNamex86(int dwTaskStatusWord_, int dwBit_, StringBuilder pszName_);

		/// <summary>
		/// taskError_ is an ErrorData passed by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerTaskThrowError", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskThrowErrorx64(IntPtr hAerCtrl_, int iTask_, ErrorData taskError_);

		[DllImport(DllNamex86, EntryPoint = "AerTaskThrowError", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerTaskThrowErrorx86(IntPtr hAerCtrl_, int iTask_, ErrorData taskError_);

		/// <summary>
		/// Only the handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerToolFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolFileDownloadx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerToolFileDownload", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolFileDownloadx86(IntPtr hAerCtrl_);

		/// <summary>
		/// dwNumTools_ goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerToolTableAllocate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolTableAllocatex64(IntPtr hAerCtrl_, int dwNumTools_);

		[DllImport(DllNamex86, EntryPoint = "AerToolTableAllocate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolTableAllocatex86(IntPtr hAerCtrl_, int dwNumTools_);

		/// <summary>
		/// Only the handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerToolTableFree", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolTableFreex64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerToolTableFree", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolTableFreex86(IntPtr hAerCtrl_);

		/// <summary>
		/// The tool count comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerToolTableGetNumTools", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolTableGetNumToolsx64(IntPtr hAerCtrl_, ref int pdwNumTools_);

		[DllImport(DllNamex86, EntryPoint = "AerToolTableGetNumTools", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolTableGetNumToolsx86(IntPtr hAerCtrl_, ref int pdwNumTools_);

		/// <summary>
		/// tagAER_TOOL is filled by reference for dwTool_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerToolTableGetTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolTableGetToolx64(IntPtr hAerCtrl_, int dwTool_, ref tagAER_TOOL pTool_);

		[DllImport(DllNamex86, EntryPoint = "AerToolTableGetTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolTableGetToolx86(IntPtr hAerCtrl_, int dwTool_, ref tagAER_TOOL pTool_);

		/// <summary>
		/// tagAER_TOOL goes by reference even when setting. A ref input is still copied back after
		/// the call if the struct is not blittable.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerToolTableSetTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolTableSetToolx64(IntPtr hAerCtrl_, int dwTool_, ref tagAER_TOOL pTool_);

		[DllImport(DllNamex86, EntryPoint = "AerToolTableSetTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerToolTableSetToolx86(IntPtr hAerCtrl_, int dwTool_, ref tagAER_TOOL pTool_);

		/// <summary>
		/// ptrType_ selects the variable kind through the PtrType enum. iTask_, dwStart_ and
		/// dwNumVars_ are ints, and pdArray_ is a pinned double array that must hold at least
		/// dwNumVars_ values.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarGetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGetDoubleArrayx64(IntPtr hAerCtrl_, PtrType ptrType_, int iTask_, int dwStart_, [In] [Out] double[] pdArray_, int dwNumVars_);

		[DllImport(DllNamex86, EntryPoint = "AerVarGetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGetDoubleArrayx86(IntPtr hAerCtrl_, PtrType ptrType_, int iTask_, int dwStart_, [In] [Out] double[] pdArray_, int dwNumVars_);

		/// <summary>
		/// pAxisMask_ comes back through ref alongside a pinned double array whose length is not
		/// passed.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarGlobalGetAPt", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalGetAPtx64(IntPtr hAerCtrl_, int dwNum_, ref int pAxisMask_, [In] [Out] double[] pfdValues_);

		[DllImport(DllNamex86, EntryPoint = "AerVarGlobalGetAPt", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalGetAPtx86(IntPtr hAerCtrl_, int dwNum_, ref int pAxisMask_, [In] [Out] double[] pfdValues_);

		/// <summary>
		/// The value comes back as a double through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarGlobalGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalGetDoublex64(IntPtr hAerCtrl_, int dwNum_, ref double pfdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarGlobalGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalGetDoublex86(IntPtr hAerCtrl_, int dwNum_, ref double pfdValue_);

		/// <summary>
		/// pdArray_ must hold at least dwNumVars_ doubles.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarGlobalGetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalGetDoubleArrayx64(IntPtr hAerCtrl_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		[DllImport(DllNamex86, EntryPoint = "AerVarGlobalGetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalGetDoubleArrayx86(IntPtr hAerCtrl_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		/// <summary>
		/// argument3 is a pinned byte buffer bounded by dwStrLen_, which must not exceed its
		/// length.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarGlobalGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalGetStringx64(IntPtr hAerCtrl_, int dwNum_, byte[] argument3, int dwStrLen_);

		[DllImport(DllNamex86, EntryPoint = "AerVarGlobalGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalGetStringx86(IntPtr hAerCtrl_, int dwNum_, byte[] argument3, int dwStrLen_);

		/// <summary>
		/// axisMask_ goes in by value here, while the getter returns it through ref. The double
		/// array is pinned and read in place.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarGlobalSetAPt", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalSetAPtx64(IntPtr hAerCtrl_, int dwNum_, int axisMask_, [In] [Out] double[] pfdValues_);

		[DllImport(DllNamex86, EntryPoint = "AerVarGlobalSetAPt", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalSetAPtx86(IntPtr hAerCtrl_, int dwNum_, int axisMask_, [In] [Out] double[] pfdValues_);

		/// <summary>
		/// The double goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarGlobalSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalSetDoublex64(IntPtr hAerCtrl_, int dwNum_, double fdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarGlobalSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalSetDoublex86(IntPtr hAerCtrl_, int dwNum_, double fdValue_);

		/// <summary>
		/// This has the same pinned-array rule as the getter: at least dwNumVars_ elements.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarGlobalSetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalSetDoubleArrayx64(IntPtr hAerCtrl_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		[DllImport(DllNamex86, EntryPoint = "AerVarGlobalSetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalSetDoubleArrayx86(IntPtr hAerCtrl_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		/// <summary>
		/// No length travels with argument3, so the array alone has to delimit the text it carries.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarGlobalSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalSetStringx64(IntPtr hAerCtrl_, int dwNum_, byte[] argument3);

		[DllImport(DllNamex86, EntryPoint = "AerVarGlobalSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarGlobalSetStringx86(IntPtr hAerCtrl_, int dwNum_, byte[] argument3);

		/// <summary>
		/// The task and number go in, and the double comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarProgramGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramGetDoublex64(IntPtr hAerCtrl_, int iTask_, int dwNum_, ref double pfdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarProgramGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramGetDoublex86(IntPtr hAerCtrl_, int iTask_, int dwNum_, ref double pfdValue_);

		/// <summary>
		/// This is the program-scope range getter, with the same array-length rule.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarProgramGetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramGetDoubleArrayx64(IntPtr hAerCtrl_, int iTask_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		[DllImport(DllNamex86, EntryPoint = "AerVarProgramGetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramGetDoubleArrayx86(IntPtr hAerCtrl_, int iTask_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		/// <summary>
		/// The program-scope string getter, bounded by dwStrLen_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarProgramGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramGetStringx64(IntPtr hAerCtrl_, int iTask_, int dwNum_, byte[] argument4, int dwStrLen_);

		[DllImport(DllNamex86, EntryPoint = "AerVarProgramGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramGetStringx86(IntPtr hAerCtrl_, int iTask_, int dwNum_, byte[] argument4, int dwStrLen_);

		/// <summary>
		/// The double goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarProgramSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramSetDoublex64(IntPtr hAerCtrl_, int iTask_, int dwNum_, double fdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarProgramSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramSetDoublex86(IntPtr hAerCtrl_, int iTask_, int dwNum_, double fdValue_);

		/// <summary>
		/// The range setter reads at least dwNumVars_ doubles from the pinned array.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarProgramSetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramSetDoubleArrayx64(IntPtr hAerCtrl_, int iTask_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		[DllImport(DllNamex86, EntryPoint = "AerVarProgramSetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramSetDoubleArrayx86(IntPtr hAerCtrl_, int iTask_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		/// <summary>
		/// No length is passed with argument4, so the array alone must delimit the text.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarProgramSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramSetStringx64(IntPtr hAerCtrl_, int iTask_, int dwNum_, byte[] argument4);

		[DllImport(DllNamex86, EntryPoint = "AerVarProgramSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarProgramSetStringx86(IntPtr hAerCtrl_, int iTask_, int dwNum_, byte[] argument4);

		/// <summary>
		/// It mirrors AerVarGetDoubleArray with the same PtrType selector and array-length rule.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarSetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarSetDoubleArrayx64(IntPtr hAerCtrl_, PtrType ptrType_, int iTask_, int dwStart_, [In] [Out] double[] pdArray_, int dwNumVars_);

		[DllImport(DllNamex86, EntryPoint = "AerVarSetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarSetDoubleArrayx86(IntPtr hAerCtrl_, PtrType ptrType_, int iTask_, int dwStart_, [In] [Out] double[] pdArray_, int dwNumVars_);

		/// <summary>
		/// iCSParm_ selects the entry, and the double comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarStackGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarStackGetDoublex64(IntPtr hAerCtrl_, int iTask_, int iCSParm_, ref double pfdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarStackGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarStackGetDoublex86(IntPtr hAerCtrl_, int iTask_, int iCSParm_, ref double pfdValue_);

		/// <summary>
		/// The existence flag comes back as a four-byte BOOL.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarStackGetDoubleExists", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarStackGetDoubleExistsx64(IntPtr hAerCtrl_, int iTask_, int iCSParm_, ref bool pbExists_);

		[DllImport(DllNamex86, EntryPoint = "AerVarStackGetDoubleExists", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarStackGetDoubleExistsx86(IntPtr hAerCtrl_, int iTask_, int iCSParm_, ref bool pbExists_);

		/// <summary>
		/// The double goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarStackSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarStackSetDoublex64(IntPtr hAerCtrl_, int iTask_, int iCSParm_, double fdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarStackSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarStackSetDoublex86(IntPtr hAerCtrl_, int iTask_, int iCSParm_, double fdValue_);

		/// <summary>
		/// The task and number go in, and the double comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarTaskGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskGetDoublex64(IntPtr hAerCtrl_, int iTask_, int dwNum_, ref double pfdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarTaskGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskGetDoublex86(IntPtr hAerCtrl_, int iTask_, int dwNum_, ref double pfdValue_);

		/// <summary>
		/// The task-scope range getter, with pdArray_ at least dwNumVars_ long.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarTaskGetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskGetDoubleArrayx64(IntPtr hAerCtrl_, int iTask_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		[DllImport(DllNamex86, EntryPoint = "AerVarTaskGetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskGetDoubleArrayx86(IntPtr hAerCtrl_, int iTask_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		/// <summary>
		/// The task-scope string getter, bounded by dwStrLen_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarTaskGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskGetStringx64(IntPtr hAerCtrl_, int iTask_, int dwNum_, byte[] argument4, int dwStrLen_);

		[DllImport(DllNamex86, EntryPoint = "AerVarTaskGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskGetStringx86(IntPtr hAerCtrl_, int iTask_, int dwNum_, byte[] argument4, int dwStrLen_);

		/// <summary>
		/// The double comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarTaskInfoGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskInfoGetDoublex64(IntPtr hAerCtrl_, int iTask_, int dwNum_, ref double pfdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarTaskInfoGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskInfoGetDoublex86(IntPtr hAerCtrl_, int iTask_, int dwNum_, ref double pfdValue_);

		/// <summary>
		/// The double goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarTaskInfoSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskInfoSetDoublex64(IntPtr hAerCtrl_, int iTask_, int dwNum_, double fdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarTaskInfoSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskInfoSetDoublex86(IntPtr hAerCtrl_, int iTask_, int dwNum_, double fdValue_);

		/// <summary>
		/// There is no variable number here, only the task, and the double comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarTaskReturnGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskReturnGetDoublex64(IntPtr hAerCtrl_, int iTask_, ref double pfdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarTaskReturnGetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskReturnGetDoublex86(IntPtr hAerCtrl_, int iTask_, ref double pfdValue_);

		/// <summary>
		/// The double goes in by value, paired with the getter above.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarTaskReturnSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskReturnSetDoublex64(IntPtr hAerCtrl_, int iTask_, double fdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarTaskReturnSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskReturnSetDoublex86(IntPtr hAerCtrl_, int iTask_, double fdValue_);

		/// <summary>
		/// The double goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarTaskSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskSetDoublex64(IntPtr hAerCtrl_, int iTask_, int dwNum_, double fdValue_);

		[DllImport(DllNamex86, EntryPoint = "AerVarTaskSetDouble", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskSetDoublex86(IntPtr hAerCtrl_, int iTask_, int dwNum_, double fdValue_);

		/// <summary>
		/// It reads at least dwNumVars_ doubles from the pinned array.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarTaskSetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskSetDoubleArrayx64(IntPtr hAerCtrl_, int iTask_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		[DllImport(DllNamex86, EntryPoint = "AerVarTaskSetDoubleArray", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskSetDoubleArrayx86(IntPtr hAerCtrl_, int iTask_, int dwStart_, [In, Out] double[] pdArray_, int dwNumVars_);

		/// <summary>
		/// No length travels with argument4, so the array must delimit the text itself.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerVarTaskSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskSetStringx64(IntPtr hAerCtrl_, int iTask_, int dwNum_, byte[] argument4);

		[DllImport(DllNamex86, EntryPoint = "AerVarTaskSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerVarTaskSetStringx86(IntPtr hAerCtrl_, int iTask_, int dwNum_, byte[] argument4);

		/// <summary>
		/// Only the handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "AerWindowsShutdownNotify", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerWindowsShutdownNotifyx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "AerWindowsShutdownNotify", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData AerWindowsShutdownNotifyx86(IntPtr hAerCtrl_);

		/// <summary>
		/// It returns void and takes only a task number, so a failure gives no status.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "closeAllFileHandles", CallingConvention = CallingConvention.Cdecl)]
		private static extern void closeAllFileHandlesx64(int iTask_);

		[DllImport(DllNamex86, EntryPoint = "closeAllFileHandles", CallingConvention = CallingConvention.Cdecl)]
		private static extern void closeAllFileHandlesx86(int iTask_);

		/// <summary>
		/// Three POINT2D values go in by value, copied onto the call, and four come back through
		/// ref. It returns void.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "ConvertQuadraticBezierToCubicBezier", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ConvertQuadraticBezierToCubicBezierx64(POINT2D QP0_, POINT2D QP1_, POINT2D QP2_, ref POINT2D pCP0_, ref POINT2D pCP1_, ref POINT2D pCP2_, ref POINT2D pCP3_);

		[DllImport(DllNamex86, EntryPoint = "ConvertQuadraticBezierToCubicBezier", CallingConvention = CallingConvention.Cdecl)]
		private static extern void ConvertQuadraticBezierToCubicBezierx86(POINT2D QP0_, POINT2D QP1_, POINT2D QP2_, ref POINT2D pCP0_, ref POINT2D pCP1_, ref POINT2D pCP2_, ref POINT2D pCP3_);

		/// <summary>
		/// It returns a four-byte BOOL as bool. _SECURITY_ATTRIBUTES is passed by reference so the
		/// native side can fill it.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "CreateDACL", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool CreateDACLx64(ref _SECURITY_ATTRIBUTES pSA_);

		[DllImport(DllNamex86, EntryPoint = "CreateDACL", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool CreateDACLx86(ref _SECURITY_ATTRIBUTES pSA_);

		/// <summary>
		/// It returns an int instead of ErrorData, and guidStr_ gets bufLen_ as its only bound.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "createGuidString", CallingConvention = CallingConvention.Cdecl)]
		private static extern int createGuidStringx64(StringBuilder guidStr_, int bufLen_);

		[DllImport(DllNamex86, EntryPoint = "createGuidString", CallingConvention = CallingConvention.Cdecl)]
		private static extern int createGuidStringx86(StringBuilder guidStr_, int bufLen_);

		/// <summary>
		/// Only the handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "dataCollectionHalt", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData dataCollectionHaltx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "dataCollectionHalt", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData dataCollectionHaltx86(IntPtr hAerCtrl_);

		/// <summary>
		/// The three output callbacks travel as raw IntPtr function pointers. A pointer from
		/// Marshal.GetFunctionPointerForDelegate stays valid only while its delegate is alive. The
		/// caller keeps the delegates referenced, for example with GC.KeepAlive after the call, as
		/// long as the native side may invoke them.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "GenerateArcSplineFromBezier", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData GenerateArcSplineFromBezierx64(ref CURVE pBezier_, ref BEZIER_SETUP pSetup_, ref ARC_SPLINE_BUFFER pWorkingBuffer_, IntPtr pfnOutputAnArc_, IntPtr pfnOutputALine_, IntPtr pfnOutputAJump_, IntPtr pvData_, double dToleranceToUse_, int ulMaxRecurseLevels_, ref int pulNumberOfSegments_, ref BEZIER_STATISTICS pStatistics_, bool bFinalArcSpline_);

		[DllImport(DllNamex86, EntryPoint = "GenerateArcSplineFromBezier", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData GenerateArcSplineFromBezierx86(ref CURVE pBezier_, ref BEZIER_SETUP pSetup_, ref ARC_SPLINE_BUFFER pWorkingBuffer_, IntPtr pfnOutputAnArc_, IntPtr pfnOutputALine_, IntPtr pfnOutputAJump_, IntPtr pvData_, double dToleranceToUse_, int ulMaxRecurseLevels_, ref int pulNumberOfSegments_, ref BEZIER_STATISTICS pStatistics_, bool bFinalArcSpline_);

		/// <summary>
		/// It takes no controller handle: a period goes in as a double, and two 16-bit shorts come
		/// back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "getCollectionRate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData getCollectionRatex64(double period_, ref short pSamplesPerMsec_, ref short pMsecBetweenSamples_);

		[DllImport(DllNamex86, EntryPoint = "getCollectionRate", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData getCollectionRatex86(double period_, ref short pSamplesPerMsec_, ref short pMsecBetweenSamples_);

		/// <summary>
		/// All three StringBuilders are copied in and back, and size_ is the only length given, so
		/// every Capacity must cover it.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "GetCombinedPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetCombinedPathx64(StringBuilder parentDir_, StringBuilder relPath_, StringBuilder combined_, int size_);

		[DllImport(DllNamex86, EntryPoint = "GetCombinedPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetCombinedPathx86(StringBuilder parentDir_, StringBuilder relPath_, StringBuilder combined_, int size_);

		/// <summary>
		/// It returns void, and pszPath_ has no length argument, so its Capacity must cover the
		/// longest path.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "GetCommonApplicationDataPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetCommonApplicationDataPathx64(StringBuilder pszPath_);

		[DllImport(DllNamex86, EntryPoint = "GetCommonApplicationDataPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetCommonApplicationDataPathx86(StringBuilder pszPath_);

		/// <summary>
		/// This has the same unbounded output contract as the application data path call.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "GetCommonDocumentsPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetCommonDocumentsPathx64(StringBuilder pszPath_);

		[DllImport(DllNamex86, EntryPoint = "GetCommonDocumentsPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetCommonDocumentsPathx86(StringBuilder pszPath_);

		/// <summary>
		/// It is another unbounded path output returning void.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "GetCommonSignalLogPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetCommonSignalLogPathx64(StringBuilder pszPath_);

		[DllImport(DllNamex86, EntryPoint = "GetCommonSignalLogPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetCommonSignalLogPathx86(StringBuilder pszPath_);

		/// <summary>
		/// mAxis_ is a mask, and the scaling struct is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "getDataCollectionScaling", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData getDataCollectionScalingx64(IntPtr hAerCtrl_, int mAxis_, ref tagAER_GDATA_COLLECTION_SCALING_DATA pScalingData_);

		[DllImport(DllNamex86, EntryPoint = "getDataCollectionScaling", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData getDataCollectionScalingx86(IntPtr hAerCtrl_, int mAxis_, ref tagAER_GDATA_COLLECTION_SCALING_DATA pScalingData_);

		/// <summary>
		/// DATACOLLECTION_STATUS is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "getDataCollectionStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData getDataCollectionStatusx64(IntPtr hAerCtrl_, ref DATACOLLECTION_STATUS pDataCollectionStatus_);

		[DllImport(DllNamex86, EntryPoint = "getDataCollectionStatus", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData getDataCollectionStatusx86(IntPtr hAerCtrl_, ref DATACOLLECTION_STATUS pDataCollectionStatus_);

		/// <summary>
		/// firstSample_ and numSamples_ bound the request. pData_ is a pinned double array whose
		/// length the native side does not see, so it must be allocated for every value the request
		/// returns.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "getDataSamples", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData getDataSamplesx64(IntPtr hAerCtrl_, int firstSample_, int numSamples_, [In,Out] double[] pData_);

		[DllImport(DllNamex86, EntryPoint = "getDataSamples", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData getDataSamplesx86(IntPtr hAerCtrl_, int firstSample_, int numSamples_, [In,Out] double[] pData_);

		/// <summary>
		/// It returns an int directly, with no ErrorData, and the transmit counterpart follows.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "getMaxRecvSizeAllowed", CallingConvention = CallingConvention.Cdecl)]
		private static extern int getMaxRecvSizeAllowedx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "getMaxRecvSizeAllowed", CallingConvention = CallingConvention.Cdecl)]
		private static extern int getMaxRecvSizeAllowedx86(IntPtr hAerCtrl_);

		/// <summary>
		/// It returns an int directly, like getMaxRecvSizeAllowed.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "getMaxXmitSizeAllowed", CallingConvention = CallingConvention.Cdecl)]
		private static extern int getMaxXmitSizeAllowedx64(IntPtr hAerCtrl_);

		[DllImport(DllNamex86, EntryPoint = "getMaxXmitSizeAllowed", CallingConvention = CallingConvention.Cdecl)]
		private static extern int getMaxXmitSizeAllowedx86(IntPtr hAerCtrl_);

		/// <summary>
		/// path_ and parent_ are both copied in and back, and size_ is the only bound.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "GetParentDirectory", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetParentDirectoryx64(StringBuilder path_, StringBuilder parent_, int size_);

		[DllImport(DllNamex86, EntryPoint = "GetParentDirectory", CallingConvention = CallingConvention.Cdecl)]
		private static extern void GetParentDirectoryx86(StringBuilder path_, StringBuilder parent_, int size_);

		/// <summary>
		/// numSamples_ bounds the request, and pData_ must be allocated beforehand.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "getQueueSamples", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData getQueueSamplesx64(IntPtr hAerCtrl_, int numSamples_, [In,Out] double[] pData_);

		[DllImport(DllNamex86, EntryPoint = "getQueueSamples", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData getQueueSamplesx86(IntPtr hAerCtrl_, int numSamples_, [In,Out] double[] pData_);

		/// <summary>
		/// It returns a four-byte BOOL as bool.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "IsPathAbsolute", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool IsPathAbsolutex64(StringBuilder path_);

		[DllImport(DllNamex86, EntryPoint = "IsPathAbsolute", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool IsPathAbsolutex86(StringBuilder path_);

		/// <summary>
		/// hList_ is passed by ref, so the native side receives the address of the caller's list
		/// variable and can replace the handle. data_ is a raw pointer passed as given.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llAdd", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llAddx64(ref IntPtr hList_, IntPtr data_);

		[DllImport(DllNamex86, EntryPoint = "llAdd", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llAddx86(ref IntPtr hList_, IntPtr data_);

		/// <summary>
		/// node_ is passed by reference. The native side gets a pointer to the caller's struct, or
		/// to a temporary copy if tagLL_NODE is not blittable, and that pointer is valid only for
		/// the duration of the call. The returned IntPtr is a raw pointer.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llAddNode", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llAddNodex64(ref tagLL_NODE node_, ref IntPtr head_);

		[DllImport(DllNamex86, EntryPoint = "llAddNode", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llAddNodex86(ref tagLL_NODE node_, ref IntPtr head_);

		/// <summary>
		/// This has the same by-reference node and head contract as llAddNode.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llAddNodeEnd", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llAddNodeEndx64(ref tagLL_NODE node_, ref IntPtr head_);

		[DllImport(DllNamex86, EntryPoint = "llAddNodeEnd", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llAddNodeEndx86(ref tagLL_NODE node_, ref IntPtr head_);

		/// <summary>
		/// It returns an int rather than a bool.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llContains", CallingConvention = CallingConvention.Cdecl)]
		private static extern int llContainsx64(ref IntPtr hList_, IntPtr data_);

		[DllImport(DllNamex86, EntryPoint = "llContains", CallingConvention = CallingConvention.Cdecl)]
		private static extern int llContainsx86(ref IntPtr hList_, IntPtr data_);

		/// <summary>
		/// It writes the new list handle through phList_ and also returns an IntPtr.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llCreate", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llCreatex64(ref IntPtr phList_);

		[DllImport(DllNamex86, EntryPoint = "llCreate", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llCreatex86(ref IntPtr phList_);

		/// <summary>
		/// It takes the list variable by ref, so the native side can reset it, and returns void.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llDestroy", CallingConvention = CallingConvention.Cdecl)]
		private static extern void llDestroyx64(ref IntPtr hList_);

		[DllImport(DllNamex86, EntryPoint = "llDestroy", CallingConvention = CallingConvention.Cdecl)]
		private static extern void llDestroyx86(ref IntPtr hList_);

		/// <summary>
		/// data_ is a raw pointer, and the result is an IntPtr.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llFindRemove", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llFindRemovex64(ref IntPtr hList_, IntPtr data_);

		[DllImport(DllNamex86, EntryPoint = "llFindRemove", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llFindRemovex86(ref IntPtr hList_, IntPtr data_);

		/// <summary>
		/// index_ goes in by value, and the result is a raw IntPtr.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llGetx64(ref IntPtr hList_, int index_);

		[DllImport(DllNamex86, EntryPoint = "llGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llGetx86(ref IntPtr hList_, int index_);

		/// <summary>
		/// Two nodes go by reference, and both pointers are valid only during the call.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llInsertNode", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llInsertNodex64(ref tagLL_NODE node_, ref tagLL_NODE base_);

		[DllImport(DllNamex86, EntryPoint = "llInsertNode", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llInsertNodex86(ref tagLL_NODE node_, ref tagLL_NODE base_);

		/// <summary>
		/// index_ goes in by value, and the result is a raw IntPtr.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llRemove", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llRemovex64(ref IntPtr hList_, int index_);

		[DllImport(DllNamex86, EntryPoint = "llRemove", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llRemovex86(ref IntPtr hList_, int index_);

		/// <summary>
		/// The node goes by reference and the result is a raw IntPtr.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llRemoveNode", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llRemoveNodex64(ref tagLL_NODE node_);

		[DllImport(DllNamex86, EntryPoint = "llRemoveNode", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llRemoveNodex86(ref tagLL_NODE node_);

		/// <summary>
		/// The size comes back as the int return value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llSize", CallingConvention = CallingConvention.Cdecl)]
		private static extern int llSizex64(ref IntPtr hList_);

		[DllImport(DllNamex86, EntryPoint = "llSize", CallingConvention = CallingConvention.Cdecl)]
		private static extern int llSizex86(ref IntPtr hList_);

		/// <summary>
		/// It has the same two-node by-reference shape as llInsertNode.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "llStackNode", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llStackNodex64(ref tagLL_NODE node_, ref tagLL_NODE base_);

		[DllImport(DllNamex86, EntryPoint = "llStackNode", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr llStackNodex86(ref tagLL_NODE node_, ref tagLL_NODE base_);

		/// <summary>
		/// hFile_ is a raw IntPtr file handle, and the result is a four-byte BOOL converted to
		/// bool.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "logNewFileHandle", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool logNewFileHandlex64(IntPtr hFile_, int iTask_, int dwFlag_);

		[DllImport(DllNamex86, EntryPoint = "logNewFileHandle", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool logNewFileHandlex86(IntPtr hFile_, int iTask_, int dwFlag_);

		/// <summary>
		/// absPathBytes_ bounds absPath_, whose Capacity must cover it; relPath_ is also copied
		/// back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "PathRelativeToAbsolute", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PathRelativeToAbsolutex64(StringBuilder relPath_, StringBuilder absPath_, int absPathBytes_);

		[DllImport(DllNamex86, EntryPoint = "PathRelativeToAbsolute", CallingConvention = CallingConvention.Cdecl)]
		private static extern void PathRelativeToAbsolutex86(StringBuilder relPath_, StringBuilder absPath_, int absPathBytes_);

		/// <summary>
		/// Both key strings go in as ANSI copies. The DWORD comes back through ref int, so values
		/// above int.MaxValue read as negative.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "regGetDWORD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData regGetDWORDx64(string pszRegKeyPath_, string pszKey_, ref int pDword_);

		[DllImport(DllNamex86, EntryPoint = "regGetDWORD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData regGetDWORDx86(string pszRegKeyPath_, string pszKey_, ref int pDword_);

		/// <summary>
		/// pszValue_ is bounded by dwValueBytes_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "regGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData regGetStringx64(string pszRegKeyPath_, string pszKey_, StringBuilder pszValue_, int dwValueBytes_);

		[DllImport(DllNamex86, EntryPoint = "regGetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData regGetStringx86(string pszRegKeyPath_, string pszKey_, StringBuilder pszValue_, int dwValueBytes_);

		/// <summary>
		/// dword_ goes in as an int, so values above int.MaxValue need an unchecked cast.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "regSetDWORD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData regSetDWORDx64(string pszRegKeyPath_, string pszKey_, int dword_);

		[DllImport(DllNamex86, EntryPoint = "regSetDWORD", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData regSetDWORDx86(string pszRegKeyPath_, string pszKey_, int dword_);

		/// <summary>
		/// All three strings go in as ANSI copies.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "regSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData regSetStringx64(string pszRegKeyPath_, string pszKey_, string pszValue_);

		[DllImport(DllNamex86, EntryPoint = "regSetString", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData regSetStringx86(string pszRegKeyPath_, string pszKey_, string pszValue_);

		/// <summary>
		/// This is the counterpart of AddTrailingBackslash, with the same buffer and size contract.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "RemoveTrailingBackslash", CallingConvention = CallingConvention.Cdecl)]
		private static extern void RemoveTrailingBackslashx64(StringBuilder path_, int pathChars_);

		[DllImport(DllNamex86, EntryPoint = "RemoveTrailingBackslash", CallingConvention = CallingConvention.Cdecl)]
		private static extern void RemoveTrailingBackslashx86(StringBuilder path_, int pathChars_);

		/// <summary>
		/// sizeInBytes_ is a UIntPtr so it matches the width of size_t: eight bytes in this 64-bit
		/// declaration. A 256-byte buffer is passed as new UIntPtr(256), with buffer_.Capacity kept
		/// at least that large.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "safe_snprintf", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool safe_snprintfx64(StringBuilder buffer_, UIntPtr sizeInBytes_, StringBuilder format_);

		/// <summary>
		/// Here the UIntPtr is four bytes wide. In a 32-bit process, constructing a UIntPtr from a
		/// ulong above uint.MaxValue throws OverflowException before the call is made.
		/// </summary>
		[DllImport(DllNamex86, EntryPoint = "safe_snprintf", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool safe_snprintfx86(StringBuilder buffer_, UIntPtr sizeInBytes_, StringBuilder format_);

		/// <summary>
		/// strDest_ is both read and written, so its Capacity must cover sizeInBytes_; strSource_
		/// is also copied back.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "safe_strcat", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool safe_strcatx64(StringBuilder strDest_, UIntPtr sizeInBytes_, StringBuilder strSource_);

		[DllImport(DllNamex86, EntryPoint = "safe_strcat", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool safe_strcatx86(StringBuilder strDest_, UIntPtr sizeInBytes_, StringBuilder strSource_);

		/// <summary>
		/// This has the same UIntPtr size convention as the two above, with Dst_ needing Capacity
		/// at least numberOfElements_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "safe_strcpy_s", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool safe_strcpy_sx64(StringBuilder Dst_, UIntPtr numberOfElements_, StringBuilder Src_);

		[DllImport(DllNamex86, EntryPoint = "safe_strcpy_s", CallingConvention = CallingConvention.Cdecl)]
		private static extern bool safe_strcpy_sx86(StringBuilder Dst_, UIntPtr numberOfElements_, StringBuilder Src_);

		/// <summary>
		/// recordArray_ is copied in and out, with numRecords_ as a 16-bit short beside it. The
		/// sampling values are shorts, while the sample count and the optional trigger value are
		/// ints. msecBetweenSamples_ and samplesPerMsec_ carry the names of getCollectionRate's two
		/// outputs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "setDataCollectionConfiguration", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData setDataCollectionConfigurationx64(IntPtr hAerCtrl_, [In,Out] DATACOLLECTION_RECORD[] recordArray_, short numRecords_, int numSamples_, short msecBetweenSamples_, short samplesPerMsec_, short sampleTrigger_, short sampleTriggerDataItem_, short sampleTriggerIndex_, int sampleTriggerOptional_);

		[DllImport(DllNamex86, EntryPoint = "setDataCollectionConfiguration", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData setDataCollectionConfigurationx86(IntPtr hAerCtrl_, [In,Out] DATACOLLECTION_RECORD[] recordArray_, short numRecords_, int numSamples_, short msecBetweenSamples_, short samplesPerMsec_, short sampleTrigger_, short sampleTriggerDataItem_, short sampleTriggerIndex_, int sampleTriggerOptional_);

		/// <summary>
		/// The mode goes in as a 16-bit short.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "setDataCollectionTriggerMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData setDataCollectionTriggerModex64(IntPtr hAerCtrl_, short triggerMode_);

		[DllImport(DllNamex86, EntryPoint = "setDataCollectionTriggerMode", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData setDataCollectionTriggerModex86(IntPtr hAerCtrl_, short triggerMode_);

		/// <summary>
		/// removeChar_ is a C# char, but under the default ANSI marshalling it crosses as a single
		/// byte, so characters outside the ANSI code page cannot be passed.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "StringRemove", CallingConvention = CallingConvention.Cdecl)]
		private static extern void StringRemovex64(StringBuilder outString_, int outStringBytes_, StringBuilder inString_, char removeChar_);

		[DllImport(DllNamex86, EntryPoint = "StringRemove", CallingConvention = CallingConvention.Cdecl)]
		private static extern void StringRemovex86(StringBuilder outString_, int outStringBytes_, StringBuilder inString_, char removeChar_);

		/// <summary>
		/// Both chars cross as single ANSI bytes, and str_ is bounded by strSize_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "StringReplace", CallingConvention = CallingConvention.Cdecl)]
		private static extern void StringReplacex64(StringBuilder str_, int strSize_, char findChar_, char replaceChar_);

		[DllImport(DllNamex86, EntryPoint = "StringReplace", CallingConvention = CallingConvention.Cdecl)]
		private static extern void StringReplacex86(StringBuilder str_, int strSize_, char findChar_, char replaceChar_);

		/// <summary>
		/// It returns an IntPtr that the marshaller leaves as a raw address. Text goes into
		/// pszText_, which has no length beside it.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeAxisPointData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeAxisPointDatax64(ref tagAXISPOINT_DATA pData_, StringBuilder pszText_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeAxisPointData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeAxisPointDatax86(ref tagAXISPOINT_DATA pData_, StringBuilder pszText_);

		/// <summary>
		/// This has the same IntPtr return and unbounded pszText_ as the axis point decoder.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeCondData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeCondDatax64(ref tagCOND_DATA pCond_, StringBuilder pszText_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeCondData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeCondDatax86(ref tagCOND_DATA pCond_, StringBuilder pszText_);

		/// <summary>
		/// The decoder for tagCSPARM_DATA, with the same buffer contract.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeCSParmData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeCSParmDatax64(ref tagCSPARM_DATA pData_, StringBuilder pszText_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeCSParmData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeCSParmDatax86(ref tagCSPARM_DATA pData_, StringBuilder pszText_);

		/// <summary>
		/// The decoder for tagDOUBLE_DATA, with the same buffer contract.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeDoubleData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeDoubleDatax64(ref tagDOUBLE_DATA pData_, StringBuilder pszText_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeDoubleData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeDoubleDatax86(ref tagDOUBLE_DATA pData_, StringBuilder pszText_);

		/// <summary>
		/// The decoder for tagDWORD_DATA, with the same buffer contract.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeDWORDData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeDWORDDatax64(ref tagDWORD_DATA pData_, StringBuilder pszText_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeDWORDData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeDWORDDatax86(ref tagDWORD_DATA pData_, StringBuilder pszText_);

		/// <summary>
		/// iCoordSystem_ is added as an int before the unbounded text buffer.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeEllipticalData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeEllipticalDatax64(ref tagCODE_MOTIONELLIPSE pData_, int iCoordSystem_, StringBuilder pszText_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeEllipticalData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeEllipticalDatax86(ref tagCODE_MOTIONELLIPSE pData_, int iCoordSystem_, StringBuilder pszText_);

		/// <summary>
		/// pCode_ is a ref IntPtr, so the native side receives the address of the caller's IntPtr
		/// variable, one level of indirection above the pointer value itself.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeLine", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeLinex64(ref IntPtr pCode_, StringBuilder pszLine_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeLine", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeLinex86(ref IntPtr pCode_, StringBuilder pszLine_);

		/// <summary>
		/// The decoder for tagLINEAR_DATA, with the same buffer contract.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeLinearData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeLinearDatax64(ref tagLINEAR_DATA pData_, StringBuilder pszText_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeLinearData", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeLinearDatax86(ref tagLINEAR_DATA pData_, StringBuilder pszText_);

		/// <summary>
		/// The decoder for tagMASK_DATA64, with the same buffer contract.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeMask64", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeMask64x64(ref tagMASK_DATA64 pMask_, StringBuilder pszText_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeMask64", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodeMask64x86(ref tagMASK_DATA64 pMask_, StringBuilder pszText_);

		/// <summary>
		/// It returns void and, unlike the other decoders, passes a buffer length, which the
		/// Capacity must cover.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeMathDblList", CallingConvention = CallingConvention.Cdecl)]
		private static extern void szAerDecodeMathDblListx64(ref tagMATHDBL_LIST pList_, StringBuilder pszText_, int dwBufferLen_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeMathDblList", CallingConvention = CallingConvention.Cdecl)]
		private static extern void szAerDecodeMathDblListx86(ref tagMATHDBL_LIST pList_, StringBuilder pszText_, int dwBufferLen_);

		/// <summary>
		/// This has the same bounded void form as the double list decoder.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodeMathStrList", CallingConvention = CallingConvention.Cdecl)]
		private static extern void szAerDecodeMathStrListx64(ref tagMATHSTR_LIST pList_, StringBuilder pszText_, int dwBufferLen_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodeMathStrList", CallingConvention = CallingConvention.Cdecl)]
		private static extern void szAerDecodeMathStrListx86(ref tagMATHSTR_LIST pList_, StringBuilder pszText_, int dwBufferLen_);

		/// <summary>
		/// The decoder for _PTR_DATA, with an unbounded text buffer.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "szAerDecodePtr", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodePtrx64(ref _PTR_DATA pPtr_, StringBuilder pszText_);

		[DllImport(DllNamex86, EntryPoint = "szAerDecodePtr", CallingConvention = CallingConvention.Cdecl)]
		private static extern IntPtr szAerDecodePtrx86(ref _PTR_DATA pPtr_, StringBuilder pszText_);

		/// <summary>
		/// dwPathBytes_ bounds pszPath_, and the call returns void.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilFieldbusGetDefinesFilePath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void UtilFieldbusGetDefinesFilePathx64(StringBuilder pszPath_, int dwPathBytes_);

		[DllImport(DllNamex86, EntryPoint = "UtilFieldbusGetDefinesFilePath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void UtilFieldbusGetDefinesFilePathx86(StringBuilder pszPath_, int dwPathBytes_);

		/// <summary>
		/// It returns void and frees the struct that UtilFieldbusMapDataRead fills.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilFieldbusMapDataFree", CallingConvention = CallingConvention.Cdecl)]
		private static extern void UtilFieldbusMapDataFreex64(ref _FieldbusMapData pMapData_);

		[DllImport(DllNamex86, EntryPoint = "UtilFieldbusMapDataFree", CallingConvention = CallingConvention.Cdecl)]
		private static extern void UtilFieldbusMapDataFreex86(ref _FieldbusMapData pMapData_);

		/// <summary>
		/// pszParamFile_ goes in as an ANSI copy, and _FieldbusMapData is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilFieldbusMapDataRead", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilFieldbusMapDataReadx64(string pszParamFile_, ref _FieldbusMapData pMapData_);

		[DllImport(DllNamex86, EntryPoint = "UtilFieldbusMapDataRead", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilFieldbusMapDataReadx86(string pszParamFile_, ref _FieldbusMapData pMapData_);

		/// <summary>
		/// The path is bounded by dwFilePathCount_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfAccessControlFileGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfAccessControlFileGetx64(IntPtr hMachineConfig_, StringBuilder pszAccessControlFilePath_, int dwFilePathCount_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfAccessControlFileGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfAccessControlFileGetx86(IntPtr hMachineConfig_, StringBuilder pszAccessControlFilePath_, int dwFilePathCount_);

		/// <summary>
		/// Two machine configuration handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfAccessControlFileImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfAccessControlFileImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfAccessControlFileImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfAccessControlFileImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The path goes in as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfAccessControlFileSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfAccessControlFileSetx64(IntPtr hMachineConfig_, string pszAccessControlFilePath_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfAccessControlFileSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfAccessControlFileSetx86(IntPtr hMachineConfig_, string pszAccessControlFilePath_);

		/// <summary>
		/// dwCalFileType_ selects the file, and the path is bounded by dwFilePathCount_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfCalFileGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCalFileGetx64(IntPtr hMachineConfig_, int dwCalFileType_, StringBuilder pszCalFilePath_, int dwFilePathCount_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfCalFileGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCalFileGetx86(IntPtr hMachineConfig_, int dwCalFileType_, StringBuilder pszCalFilePath_, int dwFilePathCount_);

		/// <summary>
		/// Two handles and the file type go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfCalFileImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCalFileImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_, int dwCalFileType_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfCalFileImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCalFileImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_, int dwCalFileType_);

		/// <summary>
		/// The type goes in as an int and the path as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfCalFileSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCalFileSetx64(IntPtr hMachineConfig_, int dwCalFileType_, string pszCalFilePath_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfCalFileSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCalFileSetx86(IntPtr hMachineConfig_, int dwCalFileType_, string pszCalFilePath_);

		/// <summary>
		/// UtilMachineConfClose returns void, so a failure to close gives no status.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfClose", CallingConvention = CallingConvention.Cdecl)]
		private static extern void UtilMachineConfClosex64(IntPtr hMachineConfig_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfClose", CallingConvention = CallingConvention.Cdecl)]
		private static extern void UtilMachineConfClosex86(IntPtr hMachineConfig_);

		/// <summary>
		/// The setup struct is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfCNCOISetupGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCNCOISetupGetx64(IntPtr hMachineConfig_, ref tagAERINT_CNC_OI_SETUP pCNCOISetup_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfCNCOISetupGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCNCOISetupGetx86(IntPtr hMachineConfig_, ref tagAERINT_CNC_OI_SETUP pCNCOISetup_);

		/// <summary>
		/// The setup struct is passed by value for setting and by reference for getting, so setting
		/// never writes back into the caller's copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfCNCOISetupSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCNCOISetupSetx64(IntPtr hMachineConfig_, tagAERINT_CNC_OI_SETUP CNCOISetup_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfCNCOISetupSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCNCOISetupSetx86(IntPtr hMachineConfig_, tagAERINT_CNC_OI_SETUP CNCOISetup_);

		/// <summary>
		/// The directory is bounded by dwFilePathCount_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfCompilerOutputDirectoryGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCompilerOutputDirectoryGetx64(IntPtr hMachineConfig_, StringBuilder pszCompilerOutputDirectory_, int dwFilePathCount_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfCompilerOutputDirectoryGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCompilerOutputDirectoryGetx86(IntPtr hMachineConfig_, StringBuilder pszCompilerOutputDirectory_, int dwFilePathCount_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfCompilerOutputDirectoryImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCompilerOutputDirectoryImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfCompilerOutputDirectoryImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCompilerOutputDirectoryImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The directory goes in as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfCompilerOutputDirectorySet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCompilerOutputDirectorySetx64(IntPtr hMachineConfig_, string pszCompilerOutputDirectory_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfCompilerOutputDirectorySet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfCompilerOutputDirectorySetx86(IntPtr hMachineConfig_, string pszCompilerOutputDirectory_);

		/// <summary>
		/// The path is bounded by dwFilePathCount_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfDistanceLoggingFileGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfDistanceLoggingFileGetx64(IntPtr hMachineConfig_, StringBuilder pszDistanceLoggingFilePath_, int dwFilePathCount_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfDistanceLoggingFileGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfDistanceLoggingFileGetx86(IntPtr hMachineConfig_, StringBuilder pszDistanceLoggingFilePath_, int dwFilePathCount_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfDistanceLoggingFileImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfDistanceLoggingFileImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfDistanceLoggingFileImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfDistanceLoggingFileImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The path goes in as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfDistanceLoggingFileSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfDistanceLoggingFileSetx64(IntPtr hMachineConfig_, string pszDistanceLoggingFilePath_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfDistanceLoggingFileSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfDistanceLoggingFileSetx86(IntPtr hMachineConfig_, string pszDistanceLoggingFilePath_);

		/// <summary>
		/// _HILSCHER_DEVICE_ENTRY goes by reference even when adding.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFieldbusAddDevice", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusAddDevicex64(IntPtr hMachineConfig_, ref _HILSCHER_DEVICE_ENTRY pDeviceEntry_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFieldbusAddDevice", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusAddDevicex86(IntPtr hMachineConfig_, ref _HILSCHER_DEVICE_ENTRY pDeviceEntry_);

		/// <summary>
		/// dwDeviceIndex_ selects the entry, which is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFieldbusGetDevice", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusGetDevicex64(IntPtr hMachineConfig_, int dwDeviceIndex_, ref _HILSCHER_DEVICE_ENTRY pDeviceEntry_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFieldbusGetDevice", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusGetDevicex86(IntPtr hMachineConfig_, int dwDeviceIndex_, ref _HILSCHER_DEVICE_ENTRY pDeviceEntry_);

		/// <summary>
		/// szMapFilePath_ is bounded by bufferSize_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFieldbusGetMapFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusGetMapFilex64(IntPtr hMachineConfig_, StringBuilder szMapFilePath_, int bufferSize_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFieldbusGetMapFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusGetMapFilex86(IntPtr hMachineConfig_, StringBuilder szMapFilePath_, int bufferSize_);

		/// <summary>
		/// The device count comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFieldbusGetNumDevices", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusGetNumDevicesx64(IntPtr hMachineConfig_, ref int pdwNumDevices_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFieldbusGetNumDevices", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusGetNumDevicesx86(IntPtr hMachineConfig_, ref int pdwNumDevices_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFieldbusImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFieldbusImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The index goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFieldbusRemoveDevice", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusRemoveDevicex64(IntPtr hMachineConfig_, int dwDeviceIndex_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFieldbusRemoveDevice", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusRemoveDevicex86(IntPtr hMachineConfig_, int dwDeviceIndex_);

		/// <summary>
		/// The index and the struct by reference go in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFieldbusSetDevice", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusSetDevicex64(IntPtr hMachineConfig_, int dwDeviceIndex_, ref _HILSCHER_DEVICE_ENTRY pDeviceEntry_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFieldbusSetDevice", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusSetDevicex86(IntPtr hMachineConfig_, int dwDeviceIndex_, ref _HILSCHER_DEVICE_ENTRY pDeviceEntry_);

		/// <summary>
		/// The map file path goes in as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFieldbusSetMapFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusSetMapFilex64(IntPtr hMachineConfig_, string szMapFilePath_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFieldbusSetMapFile", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFieldbusSetMapFilex86(IntPtr hMachineConfig_, string szMapFilePath_);

		/// <summary>
		/// FireWire and HyperWire setups share the tagPCICARD_SETUP type; only the export differs.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFireWireSetupGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFireWireSetupGetx64(IntPtr hMachineConfig_, ref tagPCICARD_SETUP pFireWireSetup_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFireWireSetupGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFireWireSetupGetx86(IntPtr hMachineConfig_, ref tagPCICARD_SETUP pFireWireSetup_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFireWireSetupImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFireWireSetupImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFireWireSetupImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFireWireSetupImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The struct goes in by value, so the caller's copy is not changed.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfFireWireSetupSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFireWireSetupSetx64(IntPtr hMachineConfig_, tagPCICARD_SETUP fireWireSetup_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfFireWireSetupSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfFireWireSetupSetx86(IntPtr hMachineConfig_, tagPCICARD_SETUP fireWireSetup_);

		/// <summary>
		/// The path is an ANSI copy, and the axis goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfGCalFileAdd", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileAddx64(IntPtr hMachineConfig_, string pszGCalFilePath_, int iAxis_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfGCalFileAdd", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileAddx86(IntPtr hMachineConfig_, string pszGCalFilePath_, int iAxis_);

		/// <summary>
		/// dwIndex_ selects the entry. The path is bounded by dwFilePathCount_, and the axis comes
		/// back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfGCalFileGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileGetx64(IntPtr hMachineConfig_, int dwIndex_, StringBuilder pszGCalFilePath_, int dwFilePathCount_, ref int piAxis_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfGCalFileGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileGetx86(IntPtr hMachineConfig_, int dwIndex_, StringBuilder pszGCalFilePath_, int dwFilePathCount_, ref int piAxis_);

		/// <summary>
		/// The count comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfGCalFileGetCount", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileGetCountx64(IntPtr hMachineConfig_, ref int pdwCount_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfGCalFileGetCount", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileGetCountx86(IntPtr hMachineConfig_, ref int pdwCount_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfGCalFileImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfGCalFileImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The index goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfGCalFileRemove", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileRemovex64(IntPtr hMachineConfig_, int dwIndex_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfGCalFileRemove", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileRemovex86(IntPtr hMachineConfig_, int dwIndex_);

		/// <summary>
		/// Index, path and axis go in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfGCalFileSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileSetx64(IntPtr hMachineConfig_, int dwIndex_, string pszGCalFilePath_, int iAxis_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfGCalFileSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfGCalFileSetx86(IntPtr hMachineConfig_, int dwIndex_, string pszGCalFilePath_, int iAxis_);

		/// <summary>
		/// It returns void, and pszPath_ is bounded by dwPathBytes_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfGetPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void UtilMachineConfGetPathx64(StringBuilder pszPath_, int dwPathBytes_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfGetPath", CallingConvention = CallingConvention.Cdecl)]
		private static extern void UtilMachineConfGetPathx86(StringBuilder pszPath_, int dwPathBytes_);

		/// <summary>
		/// It is filled by reference with the same struct type as the FireWire getter.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfHyperWireSetupGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfHyperWireSetupGetx64(IntPtr hMachineConfig_, ref tagPCICARD_SETUP pHyperWireSetup_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfHyperWireSetupGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfHyperWireSetupGetx86(IntPtr hMachineConfig_, ref tagPCICARD_SETUP pHyperWireSetup_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfHyperWireSetupImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfHyperWireSetupImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfHyperWireSetupImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfHyperWireSetupImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The struct goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfHyperWireSetupSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfHyperWireSetupSetx64(IntPtr hMachineConfig_, tagPCICARD_SETUP HyperWireSetup_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfHyperWireSetupSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfHyperWireSetupSetx86(IntPtr hMachineConfig_, tagPCICARD_SETUP HyperWireSetup_);

		/// <summary>
		/// settings_ is an int passed by value with both handles; the per-section Import calls
		/// around it take just the two handles.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_, int settings_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_, int settings_);

		/// <summary>
		/// It opens a machine configuration and writes the handle into phMachineConfig_, handle
		/// before file name, the reverse of AerParameterFileOpen. UtilMachineConfClose takes this
		/// handle.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfOpen", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfOpenx64(ref IntPtr phMachineConfig_, string pszFile_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfOpen", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfOpenx86(ref IntPtr phMachineConfig_, string pszFile_);

		/// <summary>
		/// The path is bounded by dwFilePathCount_.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfParamFileGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfParamFileGetx64(IntPtr hMachineConfig_, StringBuilder pszParameterFilePath_, int dwFilePathCount_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfParamFileGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfParamFileGetx86(IntPtr hMachineConfig_, StringBuilder pszParameterFilePath_, int dwFilePathCount_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfParamFileImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfParamFileImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfParamFileImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfParamFileImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The path goes in as an ANSI copy.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfParamFileSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfParamFileSetx64(IntPtr hMachineConfig_, string pszParameterFilePath_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfParamFileSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfParamFileSetx86(IntPtr hMachineConfig_, string pszParameterFilePath_);

		/// <summary>
		/// The program entry struct goes by value, copied onto the call.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfProgAutoAddProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoAddProgramx64(IntPtr hMachineConfig_, tagAERINT_PROGRAM_AUTOMATION_ENTRY programEntry_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfProgAutoAddProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoAddProgramx86(IntPtr hMachineConfig_, tagAERINT_PROGRAM_AUTOMATION_ENTRY programEntry_);

		/// <summary>
		/// The count comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfProgAutoGetNumPrograms", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoGetNumProgramsx64(IntPtr hMachineConfig_, ref int pdwNumPrograms_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfProgAutoGetNumPrograms", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoGetNumProgramsx86(IntPtr hMachineConfig_, ref int pdwNumPrograms_);

		/// <summary>
		/// The index goes in, and the entry is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfProgAutoGetProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoGetProgramx64(IntPtr hMachineConfig_, int dwProgramIndex_, ref tagAERINT_PROGRAM_AUTOMATION_ENTRY pProgramEntry_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfProgAutoGetProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoGetProgramx86(IntPtr hMachineConfig_, int dwProgramIndex_, ref tagAERINT_PROGRAM_AUTOMATION_ENTRY pProgramEntry_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfProgAutoImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfProgAutoImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The index goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfProgAutoRemoveProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoRemoveProgramx64(IntPtr hMachineConfig_, int dwProgramIndex_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfProgAutoRemoveProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoRemoveProgramx86(IntPtr hMachineConfig_, int dwProgramIndex_);

		/// <summary>
		/// The index and the entry go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfProgAutoSetProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoSetProgramx64(IntPtr hMachineConfig_, int dwProgramIndex_, tagAERINT_PROGRAM_AUTOMATION_ENTRY programEntry_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfProgAutoSetProgram", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfProgAutoSetProgramx86(IntPtr hMachineConfig_, int dwProgramIndex_, tagAERINT_PROGRAM_AUTOMATION_ENTRY programEntry_);

		/// <summary>
		/// The remote server setup is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfRemoteServerGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfRemoteServerGetx64(IntPtr hMachineConfig_, ref tagAERINT_REMOTE_SERVER_SETUP pRemoteServerSetup_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfRemoteServerGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfRemoteServerGetx86(IntPtr hMachineConfig_, ref tagAERINT_REMOTE_SERVER_SETUP pRemoteServerSetup_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfRemoteServerImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfRemoteServerImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfRemoteServerImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfRemoteServerImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The setup goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfRemoteServerSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfRemoteServerSetx64(IntPtr hMachineConfig_, tagAERINT_REMOTE_SERVER_SETUP remoteServerSetup_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfRemoteServerSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfRemoteServerSetx86(IntPtr hMachineConfig_, tagAERINT_REMOTE_SERVER_SETUP remoteServerSetup_);

		/// <summary>
		/// Only the configuration handle goes in.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfSave", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfSavex64(IntPtr hMachineConfig_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfSave", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfSavex86(IntPtr hMachineConfig_);

		/// <summary>
		/// tagAERINT_SMC_INFO is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfSMCInfoGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfSMCInfoGetx64(IntPtr hMachineConfig_, ref tagAERINT_SMC_INFO pSMCInfo_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfSMCInfoGet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfSMCInfoGetx86(IntPtr hMachineConfig_, ref tagAERINT_SMC_INFO pSMCInfo_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfSMCInfoImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfSMCInfoImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfSMCInfoImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfSMCInfoImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The struct goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfSMCInfoSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfSMCInfoSetx64(IntPtr hMachineConfig_, tagAERINT_SMC_INFO SMCInfo_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfSMCInfoSet", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfSMCInfoSetx86(IntPtr hMachineConfig_, tagAERINT_SMC_INFO SMCInfo_);

		/// <summary>
		/// The tool entry goes by value when adding.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfToolTableAddTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableAddToolx64(IntPtr hMachineConfig_, tagAERINT_TOOL_TABLE_ENTRY toolEntry_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfToolTableAddTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableAddToolx86(IntPtr hMachineConfig_, tagAERINT_TOOL_TABLE_ENTRY toolEntry_);

		/// <summary>
		/// The count comes back through ref.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfToolTableGetNumTools", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableGetNumToolsx64(IntPtr hMachineConfig_, ref int pdwNumTools_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfToolTableGetNumTools", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableGetNumToolsx86(IntPtr hMachineConfig_, ref int pdwNumTools_);

		/// <summary>
		/// The index goes in, and the entry is filled by reference.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfToolTableGetTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableGetToolx64(IntPtr hMachineConfig_, int dwToolIndex_, ref tagAERINT_TOOL_TABLE_ENTRY pToolEntry_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfToolTableGetTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableGetToolx86(IntPtr hMachineConfig_, int dwToolIndex_, ref tagAERINT_TOOL_TABLE_ENTRY pToolEntry_);

		/// <summary>
		/// Two handles go in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfToolTableImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableImportx64(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfToolTableImport", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableImportx86(IntPtr hMachineConfig_, IntPtr hMachineConfigToImport_);

		/// <summary>
		/// The index goes in by value.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfToolTableRemoveTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableRemoveToolx64(IntPtr hMachineConfig_, int dwToolIndex_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfToolTableRemoveTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableRemoveToolx86(IntPtr hMachineConfig_, int dwToolIndex_);

		/// <summary>
		/// The index and the entry go in by value, the same form the add call uses.
		/// </summary>
		[DllImport(DllNamex64, EntryPoint = "UtilMachineConfToolTableSetTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableSetToolx64(IntPtr hMachineConfig_, int dwToolIndex_, tagAERINT_TOOL_TABLE_ENTRY toolEntry_);

		[DllImport(DllNamex86, EntryPoint = "UtilMachineConfToolTableSetTool", CallingConvention = CallingConvention.Cdecl)]
		private static extern ErrorData UtilMachineConfToolTableSetToolx86(IntPtr hMachineConfig_, int dwToolIndex_, tagAERINT_TOOL_TABLE_ENTRY toolEntry_);
	}
}
