/*
 * Routes calibration-file, calibration-table, tool-table and signal-log calls to a 32-bit or
 * 64-bit native entry point, choosing one at run time from IntPtr.Size. The ErrorData that entry
 * point returns is handed back unchanged. Each public method is a thin pass-through that forwards
 * every argument in order: by-value handles, ref handles and counts, [In, Out] arrays and ref
 * structs. Values the callee writes therefore land in the caller's own variables and buffers.
 * Native handles move between calls as IntPtr values: the 2D Create methods write one into a ref
 * parameter, the file methods take one as hCalFile_, and GetTable and GetAxisFile write further
 * IntPtr values out. None of these methods keeps state of its own, and a pointer size other than 4
 * or 8 raises BadImageFormatException instead of any call.
 */
using System;
using System.Runtime.InteropServices;

namespace Garvaren.A3200.SystemDLLWrapper
{
    internal static partial class Wrapper
    {
        #region "Custom methods"
        /// <summary>
        /// Passes the file handle by value and the caller's short by reference, so the count the
        /// callee writes appears in pwNumTables_ after return. File-level table counts are
        /// exchanged as a 16-bit short here, unlike the Int32 counts the table methods use.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile1DGetNumTables(IntPtr hCalFile_, ref short pwNumTables_)
        {
            // Both dispatch branches overwrite this value and the remaining branch throws, so
            // whatever is returned is always a callee's result.
            ErrorData errorCode = new ErrorData();

            // IntPtr.Size is 4 only in a 32-bit process, which selects the x86-suffixed entry
            // point.
            if (IntPtr.Size == 4)
            {
                // The x86 entry point receives exactly the arguments this method was given, in the
                // same order, including the ref count.
                errorCode = AerBinaryCalibrationFile1DGetNumTablesx86(hCalFile_, ref pwNumTables_);
            }
            else if (IntPtr.Size == 8)
            {
                // In a 64-bit process IntPtr.Size is 8, so the first test fails, this one holds,
                // and the x64 entry point runs instead.
                errorCode = AerBinaryCalibrationFile1DGetNumTablesx64(hCalFile_, ref pwNumTables_);
            }
            else
            {
                // Reached only when the pointer size is neither 4 nor 8. The size is formatted
                // into Wrapper.UnknownPlatformErrorFormat so the message reports the value found,
                // and no native call is attempted.
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            // The native result is returned as-is and not turned into an exception, so a failed
            // call shows up only in this ErrorData.
            return errorCode;
        }

        /// <summary>
        /// dwTableIndex_ is forwarded unchecked, so any range check is left to the callee. The
        /// table handle comes back through phCalTable_ as an IntPtr of the sort the Table1D methods
        /// below take as hCalTable_.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile1DGetTable(IntPtr hCalFile_, Int32 dwTableIndex_, ref IntPtr phCalTable_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile1DGetTablex86(hCalFile_, dwTableIndex_, ref phCalTable_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile1DGetTablex64(hCalFile_, dwTableIndex_, ref phCalTable_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Same shape as GetTable but indexed by axis: dwAxisIndex_ passes through unchecked and
        /// the resulting IntPtr is written into phCalFileAxis_.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile1DGetAxisFile(IntPtr hCalFile_, Int32 dwAxisIndex_, ref IntPtr phCalFileAxis_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile1DGetAxisFilex86(hCalFile_, dwAxisIndex_, ref phCalFileAxis_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile1DGetAxisFilex64(hCalFile_, dwAxisIndex_, ref phCalFileAxis_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Both handles go by value, so nothing comes back to the caller except the ErrorData.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile1DAddTable(IntPtr hCalFile_, IntPtr hCalTable_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile1DAddTablex86(hCalFile_, hCalTable_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile1DAddTablex64(hCalFile_, hCalTable_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Mirror of AddTable with the same two by-value handles; nothing here checks that
        /// hCalTable_ belongs to hCalFile_.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile1DRemoveTable(IntPtr hCalFile_, IntPtr hCalTable_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile1DRemoveTablex86(hCalFile_, hCalTable_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile1DRemoveTablex64(hCalFile_, hCalTable_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// [In, Out] makes the marshaler copy pbyTextData_ to the callee and its contents back
        /// afterwards, so text written natively lands in the caller's array. pdwTextDataSize_ goes
        /// by reference, so the callee can both read it and update it.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile1DConvertToTextData(IntPtr hCalFile_, [In, Out] byte[] pbyTextData_, ref Int32 pdwTextDataSize_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile1DConvertToTextDatax86(hCalFile_, pbyTextData_, ref pdwTextDataSize_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile1DConvertToTextDatax64(hCalFile_, pbyTextData_, ref pdwTextDataSize_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Same buffer-plus-size exchange as ConvertToTextData. The caller owns the array, because
        /// the wrapper neither allocates nor resizes it.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile1DConvertToBinaryFileData(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryFileData_, ref Int32 pdwBinaryDataSize_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile1DConvertToBinaryFileDatax86(hCalFile_, pbyBinaryFileData_, ref pdwBinaryDataSize_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile1DConvertToBinaryFileDatax64(hCalFile_, pbyBinaryFileData_, ref pdwBinaryDataSize_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Identical calling pattern to ConvertToBinaryFileData, differing only in which native
        /// entry point each branch picks.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile1DConvertToBinaryAxisData(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryData_, ref Int32 pdwBinaryDataSize_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile1DConvertToBinaryAxisDatax86(hCalFile_, pbyBinaryData_, ref pdwBinaryDataSize_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile1DConvertToBinaryAxisDatax64(hCalFile_, pbyBinaryData_, ref pdwBinaryDataSize_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Returns a raw Int32 from the table handle through pTableFormat_; no mapping to an enum
        /// happens here.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable1DGetTableFormat(IntPtr hCalTable_, ref Int32 pTableFormat_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable1DGetTableFormatx86(hCalTable_, ref pTableFormat_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable1DGetTableFormatx64(hCalTable_, ref pTableFormat_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Same single-Int32 out pattern as GetTableFormat, filled into pTablePrecision_.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable1DGetTablePrecision(IntPtr hCalTable_, ref Int32 pTablePrecision_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable1DGetTablePrecisionx86(hCalTable_, ref pTablePrecision_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable1DGetTablePrecisionx64(hCalTable_, ref pTablePrecision_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Same single-Int32 out pattern, writing into pTableStorageFormat_.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable1DGetStorageFormat(IntPtr hCalTable_, ref Int32 pTableStorageFormat_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable1DGetStorageFormatx86(hCalTable_, ref pTableStorageFormat_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable1DGetStorageFormatx64(hCalTable_, ref pTableStorageFormat_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Two ref Int32 values are filled in one native call, so the master and slave axis numbers
        /// come from the same call rather than two separate queries.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable1DGetTableAxes(IntPtr hCalTable_, ref Int32 pdwMasterAxis_, ref Int32 pdwSlaveAxis_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable1DGetTableAxesx86(hCalTable_, ref pdwMasterAxis_, ref pdwSlaveAxis_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable1DGetTableAxesx64(hCalTable_, ref pdwMasterAxis_, ref pdwSlaveAxis_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// pdwNumPoints_ is an Int32, wider than the short used for the file-level table count in
        /// GetNumTables.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable1DGetNumPoints(IntPtr hCalTable_, ref Int32 pdwNumPoints_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable1DGetNumPointsx86(hCalTable_, ref pdwNumPoints_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable1DGetNumPointsx64(hCalTable_, ref pdwNumPoints_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
		/// <summary>
		/// Builds a 2D calibration file from a byte buffer and writes the new IntPtr into the
		/// caller's phCalFile_. dwBinaryDataSize_ travels separately from the array and is not
		/// compared with pbyBinaryData_.Length here. Both axis indices pass through unchanged.
		/// </summary>
		public static ErrorData AerCreateBinaryCalibrationFile2DFromFlashConfigData(ref IntPtr phCalFile_, [In, Out] byte[] pbyBinaryData_, Int32 dwBinaryDataSize_, Int32 dwOriginalAxisIndex_, Int32 dwCurrentAxisIndex_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerCreateBinaryCalibrationFile2DFromFlashConfigDatax86(ref phCalFile_, pbyBinaryData_, dwBinaryDataSize_, dwOriginalAxisIndex_, dwCurrentAxisIndex_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerCreateBinaryCalibrationFile2DFromFlashConfigDatax64(ref phCalFile_, pbyBinaryData_, dwBinaryDataSize_, dwOriginalAxisIndex_, dwCurrentAxisIndex_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Same ref-handle creation as the flash-config variant but without axis indices. The byte
        /// count is again forwarded without comparing it to the array length.
        /// </summary>
        public static ErrorData AerCreateBinaryCalibrationFile2DFromBinaryFileData(ref IntPtr phCalFile_, [In, Out] byte[] pbBinaryData_, Int32 dwBinaryDataSize_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerCreateBinaryCalibrationFile2DFromBinaryFileDatax86(ref phCalFile_, pbBinaryData_, dwBinaryDataSize_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerCreateBinaryCalibrationFile2DFromBinaryFileDatax64(ref phCalFile_, pbBinaryData_, dwBinaryDataSize_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Creation from text bytes. Because the array is [In, Out], any change the callee makes to
        /// pbTextData_ is copied back into the caller's array.
        /// </summary>
        public static ErrorData AerCreateBinaryCalibrationFile2DFromTextData(ref IntPtr phCalFile_, [In, Out] byte[] pbTextData_, Int32 dwTextDataSize_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerCreateBinaryCalibrationFile2DFromTextDatax86(ref phCalFile_, pbTextData_, dwTextDataSize_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerCreateBinaryCalibrationFile2DFromTextDatax64(ref phCalFile_, pbTextData_, dwTextDataSize_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Only the output handle is passed, so this is the one creation path here with no input
        /// buffer.
        /// </summary>
        public static ErrorData AerCreateBinaryCalibrationFile2DEmpty(ref IntPtr phCalFile_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerCreateBinaryCalibrationFile2DEmptyx86(ref phCalFile_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerCreateBinaryCalibrationFile2DEmptyx64(ref phCalFile_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }

        /// <summary>
        /// The handle is taken by value, so the caller's IntPtr is not cleared and still holds its
        /// old value after the call.
        /// </summary>
        public static ErrorData AerCloseBinaryCalibrationFile2D(IntPtr hCalFile_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerCloseBinaryCalibrationFile2Dx86(hCalFile_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerCloseBinaryCalibrationFile2Dx64(hCalFile_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// The version comes back as a 16-bit short via pwFileVersion_, matching the short used for
        /// table counts.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile2DGetFileVersion(IntPtr hCalFile_, ref short pwFileVersion_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile2DGetFileVersionx86(hCalFile_, ref pwFileVersion_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile2DGetFileVersionx64(hCalFile_, ref pwFileVersion_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// 2D counterpart of the 1D GetNumTables, with the same by-reference short.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile2DGetNumTables(IntPtr hCalFile_, ref short pwNumTables_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile2DGetNumTablesx86(hCalFile_, ref pwNumTables_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile2DGetNumTablesx64(hCalFile_, ref pwNumTables_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }

        /// <summary>
        /// dwTableIndex_ is forwarded unchecked. The IntPtr written into phCalTable_ is of the sort
        /// the Table2D methods below take as hCalTable_.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile2DGetTable(IntPtr hCalFile_, Int32 dwTableIndex_, ref IntPtr phCalTable_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile2DGetTablex86(hCalFile_, dwTableIndex_, ref phCalTable_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile2DGetTablex64(hCalFile_, dwTableIndex_, ref phCalTable_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Writes an IntPtr into phCalFileAxis_ for the given dwAxisIndex_, which is not
        /// range-checked here.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile2DGetAxisFile(IntPtr hCalFile_, Int32 dwAxisIndex_, ref IntPtr phCalFileAxis_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile2DGetAxisFilex86(hCalFile_, dwAxisIndex_, ref phCalFileAxis_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile2DGetAxisFilex64(hCalFile_, dwAxisIndex_, ref phCalFileAxis_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// As in the 1D AddTable, only the ErrorData comes back; both handles are passed by value.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile2DAddTable(IntPtr hCalFile_, IntPtr hCalTable_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile2DAddTablex86(hCalFile_, hCalTable_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile2DAddTablex64(hCalFile_, hCalTable_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// 2D removal takes the same pair of by-value handles as AddTable.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile2DRemoveTable(IntPtr hCalFile_, IntPtr hCalTable_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile2DRemoveTablex86(hCalFile_, hCalTable_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile2DRemoveTablex64(hCalFile_, hCalTable_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Text export for 2D files. The array is marshaled in and back out and the size is
        /// exchanged by reference, as in the 1D version.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile2DConvertToTextData(IntPtr hCalFile_, [In, Out] byte[] pbyTextData_, ref Int32 pdwTextDataSize_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile2DConvertToTextDatax86(hCalFile_, pbyTextData_, ref pdwTextDataSize_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile2DConvertToTextDatax64(hCalFile_, pbyTextData_, ref pdwTextDataSize_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Binary file export for 2D files, with the caller-owned buffer and the ref size handled
        /// exactly as in the 1D method.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile2DConvertToBinaryFileData(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryFileData_, ref Int32 pdwBinaryDataSize_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile2DConvertToBinaryFileDatax86(hCalFile_, pbyBinaryFileData_, ref pdwBinaryDataSize_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile2DConvertToBinaryFileDatax64(hCalFile_, pbyBinaryFileData_, ref pdwBinaryDataSize_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Binary axis export for 2D files, using the same buffer and ref size handling.
        /// </summary>
        public static ErrorData AerBinaryCalibrationFile2DConvertToBinaryAxisData(IntPtr hCalFile_, [In, Out] byte[] pbyBinaryData_, ref Int32 pdwBinaryDataSize_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationFile2DConvertToBinaryAxisDatax86(hCalFile_, pbyBinaryData_, ref pdwBinaryDataSize_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationFile2DConvertToBinaryAxisDatax64(hCalFile_, pbyBinaryData_, ref pdwBinaryDataSize_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }

        /// <summary>
        /// Raw Int32 written into pTableFormat_ from a 2D table handle.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable2DGetTableFormat(IntPtr hCalTable_, ref Int32 pTableFormat_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable2DGetTableFormatx86(hCalTable_, ref pTableFormat_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable2DGetTableFormatx64(hCalTable_, ref pTableFormat_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Raw Int32 written into pTablePrecision_ from a 2D table handle.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable2DGetTablePrecision(IntPtr hCalTable_, ref Int32 pTablePrecision_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable2DGetTablePrecisionx86(hCalTable_, ref pTablePrecision_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable2DGetTablePrecisionx64(hCalTable_, ref pTablePrecision_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }

        /// <summary>
        /// Raw Int32 written into pTableStorageFormat_ from a 2D table handle.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable2DGetStorageFormat(IntPtr hCalTable_, ref Int32 pTableStorageFormat_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable2DGetStorageFormatx86(hCalTable_, ref pTableStorageFormat_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable2DGetStorageFormatx64(hCalTable_, ref pTableStorageFormat_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }

        /// <summary>
        /// Five ref Int32 values are filled in one call: the row and column axes plus three output
        /// axes. A caller can read all five after a single native round trip.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable2DGetTableAxes(IntPtr hCalTable_, ref Int32 pdwRowAxis_, ref Int32 pdwColumnAxis_, ref Int32 pdwOutputAxis1_, ref Int32 pdwOutputAxis2_, ref Int32 pdwOutputAxis3_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable2DGetTableAxesx86(hCalTable_, ref pdwRowAxis_, ref pdwColumnAxis_, ref pdwOutputAxis1_, ref pdwOutputAxis2_, ref pdwOutputAxis3_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable2DGetTableAxesx64(hCalTable_, ref pdwRowAxis_, ref pdwColumnAxis_, ref pdwOutputAxis1_, ref pdwOutputAxis2_, ref pdwOutputAxis3_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Column and row counts are fetched by separate calls, each returning a single Int32; this
        /// one writes into pdwNumCols_.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable2DGetNumColumns(IntPtr hCalTable_, ref Int32 pdwNumCols_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable2DGetNumColumnsx86(hCalTable_, ref pdwNumCols_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable2DGetNumColumnsx64(hCalTable_, ref pdwNumCols_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }

        /// <summary>
        /// Row count goes into pdwNumRows_. Like every method here, it throws rather than calls
        /// when the pointer size is unrecognised.
        /// </summary>
        public static ErrorData AerBinaryCalibrationTable2DGetNumRows(IntPtr hCalTable_, ref Int32 pdwNumRows_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibrationTable2DGetNumRowsx86(hCalTable_, ref pdwNumRows_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibrationTable2DGetNumRowsx64(hCalTable_, ref pdwNumRows_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Forwards seven arguments in order. phCalFileFlashConfig_ is passed by reference
        /// alongside the separate count dwNumFlashConfigFiles_, and neither is checked here.
        /// pActions_ is an [In, Out] array copied back after the call, and pdwNumActions_ is
        /// exchanged by reference. The result handle arrives through phCalFileResult_.
        /// </summary>
        public static ErrorData AerBinaryCalibration1DResolveConflicts(IntPtr hCalFileText_, ref IntPtr phCalFileFlashConfig_, Int32 dwNumFlashConfigFiles_, Int32 dwUserFlashConfigMask_, [In, Out] BINARY_CALIBRATION_ACTION[] pActions_, ref Int32 pdwNumActions_, ref IntPtr phCalFileResult_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibration1DResolveConflictsx86(hCalFileText_, ref phCalFileFlashConfig_, dwNumFlashConfigFiles_, dwUserFlashConfigMask_, pActions_, ref pdwNumActions_, ref phCalFileResult_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibration1DResolveConflictsx64(hCalFileText_, ref phCalFileFlashConfig_, dwNumFlashConfigFiles_, dwUserFlashConfigMask_, pActions_, ref pdwNumActions_, ref phCalFileResult_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
		/// <summary>
		/// Same seven-argument shape as the 1D resolver, routed to the 2D entry points; the same
		/// BINARY_CALIBRATION_ACTION array type serves both.
		/// </summary>
		public static ErrorData AerBinaryCalibration2DResolveConflicts(IntPtr hCalFileText_, ref IntPtr phCalFileFlashConfig_, Int32 dwNumFlashConfigFiles_, Int32 dwUserFlashConfigMask_, [In, Out] BINARY_CALIBRATION_ACTION[] pActions_, ref Int32 pdwNumActions_, ref IntPtr phCalFileResult_)
        {
            ErrorData errorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                errorCode = AerBinaryCalibration2DResolveConflictsx86(hCalFileText_, ref phCalFileFlashConfig_, dwNumFlashConfigFiles_, dwUserFlashConfigMask_, pActions_, ref pdwNumActions_, ref phCalFileResult_);
            }
            else if (IntPtr.Size == 8)
            {
                errorCode = AerBinaryCalibration2DResolveConflictsx64(hCalFileText_, ref phCalFileFlashConfig_, dwNumFlashConfigFiles_, dwUserFlashConfigMask_, pActions_, ref pdwNumActions_, ref phCalFileResult_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return errorCode;
        }
        /// <summary>
        /// Tool-table methods name the result nErrorCode but dispatch the same way. dwNumTools_ is
        /// forwarded as given, with no check for zero or negative values.
        /// </summary>
        public static ErrorData AerToolTableAllocate(IntPtr hAerCtrl_, Int32 dwNumTools_)
        {
            ErrorData nErrorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                nErrorCode = AerToolTableAllocatex86(hAerCtrl_, dwNumTools_);
            }
            else if (IntPtr.Size == 8)
            {
                nErrorCode = AerToolTableAllocatex64(hAerCtrl_, dwNumTools_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nErrorCode;
        }
        /// <summary>
        /// Takes only the controller handle. Nothing here tracks whether an allocation happened, so
        /// call order relative to AerToolTableAllocate is up to the caller.
        /// </summary>
        public static ErrorData AerToolTableFree(IntPtr hAerCtrl_)
        {
            ErrorData nErrorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                nErrorCode = AerToolTableFreex86(hAerCtrl_);
            }
            else if (IntPtr.Size == 8)
            {
                nErrorCode = AerToolTableFreex64(hAerCtrl_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nErrorCode;
        }
        /// <summary>
        /// Writes the tool count into the caller's Int32 via pdwNumTools_.
        /// </summary>
        public static ErrorData AerToolTableGetNumTools(IntPtr hAerCtrl_, ref Int32 pdwNumTools_)
        {
            ErrorData nErrorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                nErrorCode = AerToolTableGetNumToolsx86(hAerCtrl_, ref pdwNumTools_);
            }
            else if (IntPtr.Size == 8)
            {
                nErrorCode = AerToolTableGetNumToolsx64(hAerCtrl_, ref pdwNumTools_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nErrorCode;
        }
        /// <summary>
        /// The tool struct goes by reference and dwTool_ selects the entry; neither is validated
        /// here.
        /// </summary>
        public static ErrorData AerToolTableSetTool(IntPtr hAerCtrl_, Int32 dwTool_, ref tagAER_TOOL pTool_)
        {
            ErrorData nErrorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                nErrorCode = AerToolTableSetToolx86(hAerCtrl_, dwTool_, ref pTool_);
            }
            else if (IntPtr.Size == 8)
            {
                nErrorCode = AerToolTableSetToolx64(hAerCtrl_, dwTool_, ref pTool_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nErrorCode;
        }
        /// <summary>
        /// Same signature as SetTool. Passing by reference lets the callee fill the caller's
        /// tagAER_TOOL in place.
        /// </summary>
        public static ErrorData AerToolTableGetTool(IntPtr hAerCtrl_, Int32 dwTool_, ref tagAER_TOOL pTool_)
        {
            ErrorData nErrorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                nErrorCode = AerToolTableGetToolx86(hAerCtrl_, dwTool_, ref pTool_);
            }
            else if (IntPtr.Size == 8)
            {
                nErrorCode = AerToolTableGetToolx64(hAerCtrl_, dwTool_, ref pTool_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nErrorCode;
        }
        /// <summary>
        /// Sends nothing but the controller handle, so the only result visible here is the returned
        /// ErrorData.
        /// </summary>
        public static ErrorData AerToolFileDownload(IntPtr hAerCtrl_)
        {
            ErrorData nErrorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                nErrorCode = AerToolFileDownloadx86(hAerCtrl_);
            }
            else if (IntPtr.Size == 8)
            {
                nErrorCode = AerToolFileDownloadx64(hAerCtrl_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nErrorCode;
        }
        /// <summary>
        /// The configuration struct goes by reference so the callee can fill the caller's
        /// tagSIGNALLOG_CONFIGURATION.
        /// </summary>
        public static ErrorData AerSignalLogGetConfiguration(IntPtr hAerCtrl_, ref tagSIGNALLOG_CONFIGURATION pSignalLogConfiguration_)
        {
            ErrorData nErrorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                nErrorCode = AerSignalLogGetConfigurationx86(hAerCtrl_, ref pSignalLogConfiguration_);
            }
            else if (IntPtr.Size == 8)
            {
                nErrorCode = AerSignalLogGetConfigurationx64(hAerCtrl_, ref pSignalLogConfiguration_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            return nErrorCode;
        }
        /// <summary>
        /// Takes the configuration by reference and an [In, Out] double array that is copied back
        /// after the call. The wrapper allocates nothing, so the array the caller passes is the one
        /// that receives the data.
        /// </summary>
        public static ErrorData AerSignalLogGetData(IntPtr hAerCtrl_, ref tagSIGNALLOG_CONFIGURATION pSignalLogConfiguration_, [In, Out] double[] pData_)
        {
            ErrorData nErrorCode = new ErrorData();

            if (IntPtr.Size == 4)
            {
                nErrorCode = AerSignalLogGetDatax86(hAerCtrl_, ref pSignalLogConfiguration_, pData_);
            }
            else if (IntPtr.Size == 8)
            {
                nErrorCode = AerSignalLogGetDatax64(hAerCtrl_, ref pSignalLogConfiguration_, pData_);
            }
            else
            {
                throw new BadImageFormatException(string.Format(Wrapper.UnknownPlatformErrorFormat, IntPtr.Size));
            }

            // Returned unchanged, so signal-log failures surface only through this ErrorData and
            // not as exceptions.
            return nErrorCode;
        }
        #endregion
    }
}
