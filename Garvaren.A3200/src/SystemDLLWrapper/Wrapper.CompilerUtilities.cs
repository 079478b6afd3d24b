namespace Garvaren.A3200.SystemDLLWrapper
{
	using System;
	using System.Runtime.InteropServices;
	using System.Text;

	/// <summary>
	/// This class handles all calls to SystemDLL.dll.
	/// </summary>
	internal static partial class Wrapper
	{
		/// <summary>
		/// Function wrapper for AerCompilerReturnVarDetected in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hCompiler_">
		/// Input--Compiler returned by AerCompilerCreate
		/// </param>
		/// <param name="pbReturnVarDetected_">
		/// Output--Is True if the return variable was detected
		/// </param>
		/// <returns>
		/// Returns the error data
		/// </returns>
		public static ErrorData AerCompilerReturnVarDetected(System.IntPtr hCompiler_, ref bool pbReturnVarDetected_)
		{
		    // The default ErrorData is only a placeholder. Every path either overwrites it with
		    // the native result or throws, so it is never returned unchanged.
		    var returnValue = default(ErrorData);
			// IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit process, so this check picks
			// the native entry point whose pointer width matches the running process. The same
			// two-way dispatch repeats in every wrapper in this class, and any new wrapper has to
			// follow it.
			if (IntPtr.Size == 4)
			{
    			returnValue = AerCompilerReturnVarDetectedx86(hCompiler_, ref pbReturnVarDetected_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerCompilerReturnVarDetectedx64(hCompiler_, ref pbReturnVarDetected_);
		   	}
		   	else
		   	{
		   	    // Any pointer size other than 4 or 8 is rejected before native code is reached.
		   	    // BadImageFormatException is used so callers see the same exception type they
		   	    // would get from loading an image built for the wrong platform. The message shows
		   	    // the size that was found.
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	// Whatever the native call reported is passed through unchanged. This wrapper adds no
		   	// error handling of its own, so callers must inspect the returned ErrorData
		   	// themselves.
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerCompilerGetAutoIncludeDefines in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hCompile_">
		/// Input--Compiler returned by AerCompilerCreate
		/// </param>
		/// <param name="pszFilePath_">
		/// Input--Path to the file where the array to return is defined
		/// </param>
		/// <param name="pszDefNames_">
		/// Output--Preallocated array to receive the define strings
		/// </param>
		/// <param name="DefNamesSize_">
		/// Input--Size in bytes of each string in pszDefNames_
		/// </param>
		/// <param name="pActualCount_">
		/// Output--When done this variable will have how many defines are actually stored in the pszDefNames_ array
		/// </param>
		/// <param name="pbBufferOverflow_">
		/// Output--Buffer overflow flag.  If True then there was not enough room in pszDefNames_ for all of the defines
		/// </param>
		/// <returns>
		/// Returns the error data
		/// </returns>
		public static ErrorData AerCompilerGetAutoIncludeDefines(System.IntPtr hCompile_, string pszFilePath_, StringBuilder pszDefNames_, int DefNamesSize_, ref int pActualCount_, ref bool pbBufferOverflow_)
		{
		    var returnValue = default(ErrorData);
			if (IntPtr.Size == 4)
			{
    			// DefNamesSize_ gives the size in bytes of each string slot in pszDefNames_, not
    			// the number of slots. Callers should read pActualCount_ and pbBufferOverflow_
    			// after the call to learn how many defines fit and whether any were dropped.
    			returnValue = AerCompilerGetAutoIncludeDefinesx86(hCompile_, pszFilePath_, pszDefNames_, DefNamesSize_, ref pActualCount_, ref pbBufferOverflow_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerCompilerGetAutoIncludeDefinesx64(hCompile_, pszFilePath_, pszDefNames_, DefNamesSize_, ref pActualCount_, ref pbBufferOverflow_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerCompilerParseVariableInfo in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hCompile_">
		/// Input--Compiler returned by AerCompilerCreate
		/// </param>
		/// <param name="pszVarName_">
		/// Input--Name of the variable to parse
		/// </param>
		/// <param name="pVariableInfo_">
		/// Input/Output--Pointer of variable info to set
		/// </param>
		/// <returns>
		/// Returns the error data
		/// </returns>
		public static ErrorData AerCompilerParseVariableInfo(System.IntPtr hCompile_, string pszVarName_, ref _PTR_DATA pVariableInfo_)
		{
		    var returnValue = default(ErrorData);
			if (IntPtr.Size == 4)
			{
    			returnValue = AerCompilerParseVariableInfox86(hCompile_, pszVarName_, ref pVariableInfo_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerCompilerParseVariableInfox64(hCompile_, pszVarName_, ref pVariableInfo_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerCompilerParseVariablesInfo in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hCompile_">
		/// Input--Compiler returned by AerCompilerCreate
		/// </param>
		/// <param name="pszVarNames_">
		/// Input--Names of the variables to parse
		/// </param>
		/// <param name="pVariablesInfo_">
		/// Input/Output--Pointer of variable info to set
		/// </param>
		/// <param name="dwNumVars_">
		/// Input--Number of variables to parse info for
		/// </param>
		/// <returns>
		/// Returns the error data
		/// </returns>
		public static ErrorData AerCompilerParseVariablesInfo(System.IntPtr hCompile_, string pszVarNames_, [In, Out] _PTR_DATA[] pVariablesInfo_, int dwNumVars_)
		{
		    var returnValue = default(ErrorData);
			if (IntPtr.Size == 4)
			{
    			// The native side is expected to fill dwNumVars_ entries of pVariablesInfo_. The
    			// [In, Out] marshaling copies the array in both directions, so the array needs at
    			// least that many elements.
    			returnValue = AerCompilerParseVariablesInfox86(hCompile_, pszVarNames_, pVariablesInfo_, dwNumVars_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerCompilerParseVariablesInfox64(hCompile_, pszVarNames_, pVariablesInfo_, dwNumVars_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerCompilerErrGetMessage in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="dwCompilerError_">
		/// Input--Compiler error code
		/// </param>
		/// <param name="pStr_">
		/// Output--Allocated string
		/// </param>
		/// <param name="wStrLen_">
		/// Input--Size of pStr_ in bytes
		/// </param>
		/// <param name="bLongForm_">
		/// Input--True if long form error should be returned
		/// </param>
		/// <returns>
		/// Returns the string
		/// </returns>
		public static IntPtr AerCompilerErrGetMessage(int dwCompilerError_, StringBuilder pStr_, int wStrLen_, bool bLongForm_)
		{
		    // The result is the native string pointer, not a managed string. The text is also
		    // written into pStr_, which holds at most wStrLen_ bytes.
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = AerCompilerErrGetMessagex86(dwCompilerError_, pStr_, wStrLen_, bLongForm_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerCompilerErrGetMessagex64(dwCompilerError_, pStr_, wStrLen_, bLongForm_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for szAerDecodeLine in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pCode_">
		/// Input/Output--Pointer to code
		/// </param>
		/// <param name="pszLine_">
		/// Input--Currently entered line
		/// </param>
		/// <returns>
		/// Returns the next pointer to use with this function
		/// </returns>
		public static IntPtr szAerDecodeLine(ref IntPtr pCode_, StringBuilder pszLine_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			// pCode_ is passed by ref so the native side can move it forward. Each returned
    			// pointer is meant to be fed into the next call, so lines can be decoded one after
    			// another.
    			returnValue = szAerDecodeLinex86(ref pCode_, pszLine_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = szAerDecodeLinex64(ref pCode_, pszLine_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerDataSetPtr in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pPtr_">
		/// Input--Pointer data to verify
		/// </param>
		/// <param name="dwType_">
		/// Input--Type
		/// </param>
		/// <param name="dwNum_">
		/// Input--Actual value
		/// </param>
		/// <returns>
		/// Returns the error data
		/// </returns>
		public static ErrorData AerDataSetPtr(ref _PTR_DATA pPtr_, PtrType dwType_, int dwNum_)
		{
		    var returnValue = default(ErrorData);
			if (IntPtr.Size == 4)
			{
    			// pPtr_ is passed by ref so the native side can fill the structure in place. The
    			// caller's copy holds the result after the call.
    			returnValue = AerDataSetPtrx86(ref pPtr_, dwType_, dwNum_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerDataSetPtrx64(ref pPtr_, dwType_, dwNum_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerDataAddPtrTask in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pPtr_">
		/// Input/Output--Pointer data to verify
		/// </param>
		/// <param name="iTask_">
		/// Input--Task index
		/// </param>
		/// <returns>
		/// Returns the error data
		/// </returns>
		public static ErrorData AerDataAddPtrTask(ref _PTR_DATA pPtr_, int iTask_)
		{
		    var returnValue = default(ErrorData);
			if (IntPtr.Size == 4)
			{
    			// Like the other AerDataAddPtr wrappers, this one changes pPtr_ in place through
    			// ref, so the caller must keep using the same variable.
    			returnValue = AerDataAddPtrTaskx86(ref pPtr_, iTask_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerDataAddPtrTaskx64(ref pPtr_, iTask_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerDataAddPtrAxisIndex in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pPtr_">
		/// Input/Output--Pointer data
		/// </param>
		/// <param name="iAxis_">
		/// Input--Axis index
		/// </param>
		/// <returns>
		/// Returns the error data
		/// </returns>
		public static ErrorData AerDataAddPtrAxisIndex(ref _PTR_DATA pPtr_, int iAxis_)
		{
		    var returnValue = default(ErrorData);
			if (IntPtr.Size == 4)
			{
    			returnValue = AerDataAddPtrAxisIndexx86(ref pPtr_, iAxis_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerDataAddPtrAxisIndexx64(ref pPtr_, iAxis_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerDataAddPtrCSParmIndex in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pPtr_">
		/// Input/Output--Pointer data
		/// </param>
		/// <param name="iCSParm_">
		/// Input--CS parameter index
		/// </param>
		/// <returns>
		/// Returns the error data
		/// </returns>
		public static ErrorData AerDataAddPtrCSParmIndex(ref _PTR_DATA pPtr_, int iCSParm_)
		{
		    var returnValue = default(ErrorData);
			if (IntPtr.Size == 4)
			{
    			returnValue = AerDataAddPtrCSParmIndexx86(ref pPtr_, iCSParm_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerDataAddPtrCSParmIndexx64(ref pPtr_, iCSParm_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for szAerDecodePtr in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pPtr_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <returns>
		/// Returns address pszText_
		/// </returns>
		public static IntPtr szAerDecodePtr(ref _PTR_DATA pPtr_, StringBuilder pszText_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			// The returned IntPtr points at the native copy of pszText_. The decoded text is
    			// read from pszText_ itself, and that builder must already have enough capacity
    			// because no length is passed to the native side.
    			returnValue = szAerDecodePtrx86(ref pPtr_, pszText_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = szAerDecodePtrx64(ref pPtr_, pszText_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for szAerDecodeDWORDData in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pData_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <returns>
		/// Returns address pszText_
		/// </returns>
		public static IntPtr szAerDecodeDWORDData(ref tagDWORD_DATA pData_, StringBuilder pszText_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = szAerDecodeDWORDDatax86(ref pData_, pszText_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = szAerDecodeDWORDDatax64(ref pData_, pszText_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for szAerDecodeDoubleData in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pData_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <returns>
		/// Returns address pszText_
		/// </returns>
		public static IntPtr szAerDecodeDoubleData(ref tagDOUBLE_DATA pData_, StringBuilder pszText_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = szAerDecodeDoubleDatax86(ref pData_, pszText_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = szAerDecodeDoubleDatax64(ref pData_, pszText_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for szAerDecodeCondData in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pCond_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <returns>
		/// Returns address pszText_
		/// </returns>
		public static IntPtr szAerDecodeCondData(ref tagCOND_DATA pCond_, StringBuilder pszText_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = szAerDecodeCondDatax86(ref pCond_, pszText_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = szAerDecodeCondDatax64(ref pCond_, pszText_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for szAerDecodeMask64 in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pMask_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <returns>
		/// Returns address pszText_
		/// </returns>
		public static IntPtr szAerDecodeMask64(ref tagMASK_DATA64 pMask_, StringBuilder pszText_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			// The x86 and x64 variants both take a tagMASK_DATA64. The 64 in the name refers
    			// to the mask data, not to the process bitness that this dispatch tests.
    			returnValue = szAerDecodeMask64x86(ref pMask_, pszText_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = szAerDecodeMask64x64(ref pMask_, pszText_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for szAerDecodeMathStrList in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pList_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <param name="dwBufferLen_">
		/// Input--Message buffer length in terms of StringBuilder.
		/// </param>
		public static void szAerDecodeMathStrList(ref tagMATHSTR_LIST pList_, StringBuilder pszText_, int dwBufferLen_)
		{
			// This wrapper has no return value, so each branch returns on its own, and the final
			// else can only throw.
			if (IntPtr.Size == 4)
			{
    			// dwBufferLen_ is measured in StringBuilder characters, and pszText_ needs at
    			// least that much capacity.
    			szAerDecodeMathStrListx86(ref pList_, pszText_, dwBufferLen_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	szAerDecodeMathStrListx64(ref pList_, pszText_, dwBufferLen_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for szAerDecodeMathDblList in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pList_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <param name="dwBufferLen_">
		/// Input--Message buffer length in terms of StringBuilder.
		/// </param>
		public static void szAerDecodeMathDblList(ref tagMATHDBL_LIST pList_, StringBuilder pszText_, int dwBufferLen_)
		{
			if (IntPtr.Size == 4)
			{
    			szAerDecodeMathDblListx86(ref pList_, pszText_, dwBufferLen_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	szAerDecodeMathDblListx64(ref pList_, pszText_, dwBufferLen_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for szAerDecodeAxisPointData in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pData_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <returns>
		/// Returns address pszText_
		/// </returns>
		public static IntPtr szAerDecodeAxisPointData(ref tagAXISPOINT_DATA pData_, StringBuilder pszText_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = szAerDecodeAxisPointDatax86(ref pData_, pszText_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = szAerDecodeAxisPointDatax64(ref pData_, pszText_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for szAerDecodeCSParmData in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pData_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <returns>
		/// Returns address pszText_
		/// </returns>
		public static IntPtr szAerDecodeCSParmData(ref tagCSPARM_DATA pData_, StringBuilder pszText_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = szAerDecodeCSParmDatax86(ref pData_, pszText_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = szAerDecodeCSParmDatax64(ref pData_, pszText_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for szAerDecodeLinearData in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pData_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <returns>
		/// Returns address pszText_
		/// </returns>
		public static IntPtr szAerDecodeLinearData(ref tagLINEAR_DATA pData_, StringBuilder pszText_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = szAerDecodeLinearDatax86(ref pData_, pszText_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = szAerDecodeLinearDatax64(ref pData_, pszText_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for szAerDecodeEllipticalData in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pData_">
		/// Input/Output--Source data
		/// </param>
		/// <param name="iCoordSystem_">
		/// Input--Coordinate system MOTION_GEOMETRY_RECTANGULAR_XY=0 or MOTION_GEOMETRY_RECTANGULAR_XZ=1
		/// </param>
		/// <param name="pszText_">
		/// Output--String
		/// </param>
		/// <returns>
		/// Returns address pszText_
		/// </returns>
		public static IntPtr szAerDecodeEllipticalData(ref tagCODE_MOTIONELLIPSE pData_, int iCoordSystem_, StringBuilder pszText_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			// iCoordSystem_ selects the plane, 0 for XY or 1 for XZ, as the parameter
    			// documentation states.
    			returnValue = szAerDecodeEllipticalDatax86(ref pData_, iCoordSystem_, pszText_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = szAerDecodeEllipticalDatax64(ref pData_, iCoordSystem_, pszText_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for aerTaskGetBlobValuePointers in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pBlobs_">
		/// Input--Pointer returned by aerControllerCallbackTaskSetStructure
		/// </param>
		/// <param name="dwBlobIndex_">
		/// Input--Index of the blob
		/// </param>
		/// <param name="ppBlobHeader_">
		/// Input/Output--Pointer to blob header structure
		/// </param>
		/// <param name="pBlobContainer_">
		/// Input/Output--Pointer to blob type container
		/// </param>
		/// <returns>
		/// Returns the error data
		/// </returns>
		public static ErrorData aerTaskGetBlobValuePointers(ref tagCALLBACK_VALUE pBlobs_, int dwBlobIndex_, ref System.IntPtr ppBlobHeader_, ref System.IntPtr pBlobContainer_)
		{
		    var returnValue = default(ErrorData);
			if (IntPtr.Size == 4)
			{
    			// The two header and container pointers are written back through ref. The memory
    			// they point to belongs to the blob set passed in pBlobs_, so they stay meaningful
    			// only while that set does.
    			returnValue = aerTaskGetBlobValuePointersx86(ref pBlobs_, dwBlobIndex_, ref ppBlobHeader_, ref pBlobContainer_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = aerTaskGetBlobValuePointersx64(ref pBlobs_, dwBlobIndex_, ref ppBlobHeader_, ref pBlobContainer_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerCompilerGetSubstitutionTextForDefine in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hCompiler_">
		/// Input--Compiler returned by AerCompilerCreate
		/// </param>
		/// <param name="pszDefineName_">
		/// Input--Name of the define to get the substititution text for
		/// </param>
		/// <param name="pszSubstitutionText_">
		/// Output--String to copy the substitution text into
		/// </param>
		/// <param name="dwSubstitutionTextCount_">
		/// Input--Number of _TCHAR's in the string pszSubstitutionText_
		/// </param>
		/// <returns>
		/// Returns the error data
		/// </returns>
		public static ErrorData AerCompilerGetSubstitutionTextForDefine(System.IntPtr hCompiler_, string pszDefineName_, StringBuilder pszSubstitutionText_, int dwSubstitutionTextCount_)
		{
		    var returnValue = default(ErrorData);
			if (IntPtr.Size == 4)
			{
    			// dwSubstitutionTextCount_ counts characters, not bytes, unlike the DefNamesSize_
    			// argument of AerCompilerGetAutoIncludeDefines.
    			returnValue = AerCompilerGetSubstitutionTextForDefinex86(hCompiler_, pszDefineName_, pszSubstitutionText_, dwSubstitutionTextCount_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerCompilerGetSubstitutionTextForDefinex64(hCompiler_, pszDefineName_, pszSubstitutionText_, dwSubstitutionTextCount_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for StringRemove in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="outString_">
		/// Input/Output--Output string (or the same as input_)
		/// </param>
		/// <param name="outStringBytes_">
		/// Input--Size in _TCHARs of the outString_ array
		/// </param>
		/// <param name="inString_">
		/// Input--Input string
		/// </param>
		/// <param name="removeChar_">
		/// Input--Character to remove
		/// </param>
		public static void StringRemove(StringBuilder outString_, int outStringBytes_, StringBuilder inString_, char removeChar_)
		{
			if (IntPtr.Size == 4)
			{
    			// outString_ may be the same buffer as inString_. outStringBytes_ is the size of
    			// outString_ in characters.
    			StringRemovex86(outString_, outStringBytes_, inString_, removeChar_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	StringRemovex64(outString_, outStringBytes_, inString_, removeChar_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for StringReplace in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="str_">
		/// Input/Output--Input/Output string
		/// </param>
		/// <param name="strSize_">
		/// Input--Size in _TCHARs of the str_ array
		/// </param>
		/// <param name="findChar_">
		/// Input--Character to find
		/// </param>
		/// <param name="replaceChar_">
		/// Input--Character to replace
		/// </param>
		public static void StringReplace(StringBuilder str_, int strSize_, char findChar_, char replaceChar_)
		{
			if (IntPtr.Size == 4)
			{
    			StringReplacex86(str_, strSize_, findChar_, replaceChar_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	StringReplacex64(str_, strSize_, findChar_, replaceChar_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for PathRelativeToAbsolute in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="relPath_">
		/// Input--Relative path
		/// </param>
		/// <param name="absPath_">
		/// Input/Output--Will contain absolute path
		/// </param>
		/// <param name="absPathBytes_">
		/// Input--Size of the absolute path buffer
		/// </param>
		public static void PathRelativeToAbsolute(StringBuilder relPath_, StringBuilder absPath_, int absPathBytes_)
		{
			if (IntPtr.Size == 4)
			{
    			// The name absPathBytes_ says bytes, but it is passed through unchanged. Callers
    			// must size absPath_ in whatever unit the native side expects.
    			PathRelativeToAbsolutex86(relPath_, absPath_, absPathBytes_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	PathRelativeToAbsolutex64(relPath_, absPath_, absPathBytes_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for AddTrailingBackslash in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="path_">
		/// Input/Output--Path
		/// </param>
		/// <param name="pathChars_">
		/// Input--Length in _TCHAR of storage for path
		/// </param>
		public static void AddTrailingBackslash(StringBuilder path_, int pathChars_)
		{
			if (IntPtr.Size == 4)
			{
    			// pathChars_ gives the total storage of path_ in characters. Adding a backslash
    			// needs room for one more character before the terminator.
    			AddTrailingBackslashx86(path_, pathChars_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	AddTrailingBackslashx64(path_, pathChars_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for RemoveTrailingBackslash in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="path_">
		/// Input/Output--Path
		/// </param>
		/// <param name="pathChars_">
		/// Input--Length in _TCHAR of storage for path
		/// </param>
		public static void RemoveTrailingBackslash(StringBuilder path_, int pathChars_)
		{
			if (IntPtr.Size == 4)
			{
    			RemoveTrailingBackslashx86(path_, pathChars_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	RemoveTrailingBackslashx64(path_, pathChars_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for GetParentDirectory in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="path_">
		/// Input--Input path
		/// </param>
		/// <param name="parent_">
		/// Output--Parent directory (if one exists, else same as path_)
		/// </param>
		/// <param name="size_">
		/// Input--Size in _TCHARs of the parent_ array
		/// </param>
		public static void GetParentDirectory(StringBuilder path_, StringBuilder parent_, int size_)
		{
			if (IntPtr.Size == 4)
			{
    			// When path_ has no parent, parent_ receives a copy of path_, so an unchanged
    			// result means the top of the path was reached.
    			GetParentDirectoryx86(path_, parent_, size_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	GetParentDirectoryx64(path_, parent_, size_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for IsPathAbsolute in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="path_">
		/// Input--Path
		/// </param>
		/// <returns>
		/// Returns true if path is absolute
		/// </returns>
		public static bool IsPathAbsolute(StringBuilder path_)
		{
		    var returnValue = false;
			if (IntPtr.Size == 4)
			{
    			returnValue = IsPathAbsolutex86(path_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = IsPathAbsolutex64(path_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for GetCombinedPath in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="parentDir_">
		/// Input--Must be absolute
		/// </param>
		/// <param name="relPath_">
		/// Input--Should be relative
		/// </param>
		/// <param name="combined_">
		/// Output--Combined path
		/// </param>
		/// <param name="size_">
		/// Input--Size of combined in _TCHARs
		/// </param>
		public static void GetCombinedPath(StringBuilder parentDir_, StringBuilder relPath_, StringBuilder combined_, int size_)
		{
			if (IntPtr.Size == 4)
			{
    			// parentDir_ must be absolute and relPath_ should be relative, and combined_ needs
    			// capacity for size_ characters.
    			GetCombinedPathx86(parentDir_, relPath_, combined_, size_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	GetCombinedPathx64(parentDir_, relPath_, combined_, size_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for AerIsSeperator in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="iv_pString_">
		/// Input--String
		/// </param>
		/// <param name="indx_">
		/// Input--Index
		/// </param>
		/// <returns>
		/// Returns True if yes
		/// </returns>
		public static bool AerIsSeperator(StringBuilder iv_pString_, int indx_)
		{
		    var returnValue = false;
			if (IntPtr.Size == 4)
			{
    			returnValue = AerIsSeperatorx86(iv_pString_, indx_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerIsSeperatorx64(iv_pString_, indx_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerIsbadflt in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="iv_pString_">
		/// Input--String
		/// </param>
		/// <returns>
		/// Returns int value e.g. new buffer size of string or 0 if no additional space required
		/// </returns>
		public static int AerIsbadflt(StringBuilder iv_pString_)
		{
		    var returnValue = 0;
			if (IntPtr.Size == 4)
			{
    			// A result of 0 means no extra space is needed. A nonzero result is a required
    			// buffer size for the string.
    			returnValue = AerIsbadfltx86(iv_pString_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerIsbadfltx64(iv_pString_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerIsBadLong in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="iv_pString_">
		/// Input--String
		/// </param>
		/// <returns>
		/// Returns int value
		/// </returns>
		public static int AerIsBadLong(StringBuilder iv_pString_)
		{
		    var returnValue = 0;
			if (IntPtr.Size == 4)
			{
    			returnValue = AerIsBadLongx86(iv_pString_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerIsBadLongx64(iv_pString_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerAtoDbl in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="iv_pString_">
		/// Input--String
		/// </param>
		/// <param name="ierror_">
		/// Input/Output
		/// </param>
		/// <param name="bCheck_">
		/// Input--Checks to see if it is too big
		/// </param>
		/// <returns>
		/// Returns value
		/// </returns>
		public static double AerAtoDbl(StringBuilder iv_pString_, ref int ierror_, bool bCheck_)
		{
		    var returnValue = 0.0;
			if (IntPtr.Size == 4)
			{
    			// ierror_ is passed by ref so the native side can report a conversion error there.
    			// Check it before trusting the returned double.
    			returnValue = AerAtoDblx86(iv_pString_, ref ierror_, bCheck_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerAtoDblx64(iv_pString_, ref ierror_, bCheck_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerNextWord in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="iv_pString_">
		/// Input--String
		/// </param>
		/// <param name="indxStart_">
		/// Input--Starting index
		/// </param>
		/// <param name="pdwIndexWordStart_">
		/// Input/Output--Starting sub-index
		/// </param>
		/// <returns>
		/// Returns Length of the subword
		/// </returns>
		public static int AerNextWord(StringBuilder iv_pString_, int indxStart_, ref int pdwIndexWordStart_)
		{
		    var returnValue = 0;
			if (IntPtr.Size == 4)
			{
    			// The return value is the length of the word found. Its start index comes back
    			// through pdwIndexWordStart_.
    			returnValue = AerNextWordx86(iv_pString_, indxStart_, ref pdwIndexWordStart_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerNextWordx64(iv_pString_, indxStart_, ref pdwIndexWordStart_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for AerIsTerminator in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="iv_pString_">
		/// Input--String
		/// </param>
		/// <param name="indx_">
		/// Input--Index
		/// </param>
		/// <returns>
		/// Returns True if yes
		/// </returns>
		public static bool AerIsTerminator(StringBuilder iv_pString_, int indx_)
		{
		    var returnValue = false;
			if (IntPtr.Size == 4)
			{
    			returnValue = AerIsTerminatorx86(iv_pString_, indx_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = AerIsTerminatorx64(iv_pString_, indx_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for GetCommonApplicationDataPath in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pszPath_">
		/// Output--
		/// </param>
		public static void GetCommonApplicationDataPath(StringBuilder pszPath_)
		{
			if (IntPtr.Size == 4)
			{
    			// No buffer length is passed, so pszPath_ must already have enough capacity for a
    			// full path.
    			GetCommonApplicationDataPathx86(pszPath_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	GetCommonApplicationDataPathx64(pszPath_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for GetCommonDocumentsPath in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pszPath_">
		/// Output--
		/// </param>
		public static void GetCommonDocumentsPath(StringBuilder pszPath_)
		{
			if (IntPtr.Size == 4)
			{
    			GetCommonDocumentsPathx86(pszPath_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	GetCommonDocumentsPathx64(pszPath_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for GetCommonSignalLogPath in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pszPath_">
		/// Input/Output--
		/// </param>
		public static void GetCommonSignalLogPath(StringBuilder pszPath_)
		{
			if (IntPtr.Size == 4)
			{
    			GetCommonSignalLogPathx86(pszPath_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	GetCommonSignalLogPathx64(pszPath_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for safe_strcpy_s in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="Dst_">
		/// Input/Output--String
		/// </param>
		/// <param name="numberOfElements_">
		/// Input--String size
		/// </param>
		/// <param name="Src_">
		/// Input/Output--String
		/// </param>
		/// <returns>
		/// Returns True if yes
		/// </returns>
		public static bool safe_strcpy_s(StringBuilder Dst_, UIntPtr numberOfElements_, StringBuilder Src_)
		{
		    var returnValue = false;
			if (IntPtr.Size == 4)
			{
    			// numberOfElements_ is a UIntPtr so that it matches the native size_t width in
    			// both 32-bit and 64-bit processes.
    			returnValue = safe_strcpy_sx86(Dst_, numberOfElements_, Src_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = safe_strcpy_sx64(Dst_, numberOfElements_, Src_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for safe_snprintf in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="buffer_">
		/// Input/Output--String
		/// </param>
		/// <param name="sizeInBytes_">
		/// Input--String size
		/// </param>
		/// <param name="format_">
		/// Input/Output--String
		/// </param>
		/// <returns>
		/// Returns True if yes
		/// </returns>
		public static bool safe_snprintf(StringBuilder buffer_, UIntPtr sizeInBytes_, StringBuilder format_)
		{
		    var returnValue = false;
			if (IntPtr.Size == 4)
			{
    			// The format string is passed with no variable arguments, so any format specifiers
    			// in format_ have nothing to consume.
    			returnValue = safe_snprintfx86(buffer_, sizeInBytes_, format_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = safe_snprintfx64(buffer_, sizeInBytes_, format_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for safe_strcat in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="strDest_">
		/// Input/Output--String
		/// </param>
		/// <param name="sizeInBytes_">
		/// Input--String size
		/// </param>
		/// <param name="strSource_">
		/// Input/Output--String
		/// </param>
		/// <returns>
		/// Returns True if yes
		/// </returns>
		public static bool safe_strcat(StringBuilder strDest_, UIntPtr sizeInBytes_, StringBuilder strSource_)
		{
		    var returnValue = false;
			if (IntPtr.Size == 4)
			{
    			returnValue = safe_strcatx86(strDest_, sizeInBytes_, strSource_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = safe_strcatx64(strDest_, sizeInBytes_, strSource_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for CreateDACL in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="pSA_">
		/// Input/Output--Security attribute
		/// </param>
		/// <returns>
		/// Returns state
		/// </returns>
		public static bool CreateDACL(ref _SECURITY_ATTRIBUTES pSA_)
		{
		    var returnValue = false;
			if (IntPtr.Size == 4)
			{
    			// pSA_ is filled in place, and the bool result reports whether that succeeded.
    			returnValue = CreateDACLx86(ref pSA_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = CreateDACLx64(ref pSA_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llAddNode in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="node_">
		/// Input/Output--node
		/// </param>
		/// <param name="head_">
		/// Input/Output--head
		/// </param>
		/// <returns>
		/// Returns node
		/// </returns>
		public static IntPtr llAddNode(ref tagLL_NODE node_, ref System.IntPtr head_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			// head_ is passed by ref because adding a node can change the list head. Callers
    			// must keep the updated value.
    			returnValue = llAddNodex86(ref node_, ref head_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llAddNodex64(ref node_, ref head_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llAddNodeEnd in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="node_">
		/// Input/Output--node
		/// </param>
		/// <param name="head_">
		/// Input/Output--head
		/// </param>
		/// <returns>
		/// Returns node
		/// </returns>
		public static IntPtr llAddNodeEnd(ref tagLL_NODE node_, ref System.IntPtr head_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = llAddNodeEndx86(ref node_, ref head_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llAddNodeEndx64(ref node_, ref head_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llInsertNode in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="node_">
		/// Input/Output--node
		/// </param>
		/// <param name="base_">
		/// Input/Output--base
		/// </param>
		/// <returns>
		/// Returns node
		/// </returns>
		public static IntPtr llInsertNode(ref tagLL_NODE node_, ref tagLL_NODE base_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			// Both nodes are passed by ref as structures, so the native side links them
    			// through their addresses. Those structures have to stay at fixed locations while
    			// they are linked.
    			returnValue = llInsertNodex86(ref node_, ref base_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llInsertNodex64(ref node_, ref base_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llStackNode in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="node_">
		/// Input/Output--node
		/// </param>
		/// <param name="base_">
		/// Input/Output--base
		/// </param>
		/// <returns>
		/// Returns node
		/// </returns>
		public static IntPtr llStackNode(ref tagLL_NODE node_, ref tagLL_NODE base_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = llStackNodex86(ref node_, ref base_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llStackNodex64(ref node_, ref base_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llRemoveNode in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="node_">
		/// Input/Output--node
		/// </param>
		/// <returns>
		/// Returns node
		/// </returns>
		public static IntPtr llRemoveNode(ref tagLL_NODE node_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = llRemoveNodex86(ref node_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llRemoveNodex64(ref node_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llCreate in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="phList_">
		/// Input/Output--list
		/// </param>
		/// <returns>
		/// Returns list
		/// </returns>
		public static IntPtr llCreate(ref System.IntPtr phList_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			// phList_ receives the new list handle. Release it with llDestroy once it is no
    			// longer needed.
    			returnValue = llCreatex86(ref phList_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llCreatex64(ref phList_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llDestroy in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hList_">
		/// Input/Output--list
		/// </param>
		public static void llDestroy(ref System.IntPtr hList_)
		{
			if (IntPtr.Size == 4)
			{
    			// llDestroy takes the handle by ref so the native side can change the caller's
    			// variable. Check it after the call rather than assuming the old value is still
    			// valid.
    			llDestroyx86(ref hList_);
			   	return;
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	llDestroyx64(ref hList_);
		   	   	return;
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		}

		/// <summary>
		/// Function wrapper for llAdd in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hList_">
		/// Input/Output--list
		/// </param>
		/// <param name="data_">
		/// Input--data
		/// </param>
		/// <returns>
		/// Returns state
		/// </returns>
		public static IntPtr llAdd(ref System.IntPtr hList_, System.IntPtr data_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			// data_ is stored as a raw pointer. The list does not manage the memory it points
    			// to.
    			returnValue = llAddx86(ref hList_, data_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llAddx64(ref hList_, data_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llRemove in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hList_">
		/// Input/Output--list
		/// </param>
		/// <param name="index_">
		/// Input--index
		/// </param>
		/// <returns>
		/// Returns state
		/// </returns>
		public static IntPtr llRemove(ref System.IntPtr hList_, int index_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			// index_ chooses which entry to remove, and the result is the native return value
    			// passed through unchanged.
    			returnValue = llRemovex86(ref hList_, index_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llRemovex64(ref hList_, index_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llFindRemove in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hList_">
		/// Input/Output--list
		/// </param>
		/// <param name="data_">
		/// Input--data
		/// </param>
		/// <returns>
		/// Returns state
		/// </returns>
		public static IntPtr llFindRemove(ref System.IntPtr hList_, System.IntPtr data_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = llFindRemovex86(ref hList_, data_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llFindRemovex64(ref hList_, data_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llSize in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hList_">
		/// Input/Output--list
		/// </param>
		/// <returns>
		/// Returns size
		/// </returns>
		public static int llSize(ref System.IntPtr hList_)
		{
		    var returnValue = 0;
			if (IntPtr.Size == 4)
			{
    			returnValue = llSizex86(ref hList_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llSizex64(ref hList_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llGet in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hList_">
		/// Input/Output--list
		/// </param>
		/// <param name="index_">
		/// Input--index
		/// </param>
		/// <returns>
		/// Returns node
		/// </returns>
		public static IntPtr llGet(ref System.IntPtr hList_, int index_)
		{
		    var returnValue = default(IntPtr);
			if (IntPtr.Size == 4)
			{
    			returnValue = llGetx86(ref hList_, index_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llGetx64(ref hList_, index_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for llContains in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="hList_">
		/// Input/Output--list
		/// </param>
		/// <param name="data_">
		/// Input/Output--data
		/// </param>
		/// <returns>
		/// Returns is data in list
		/// </returns>
		public static int llContains(ref System.IntPtr hList_, System.IntPtr data_)
		{
		    var returnValue = 0;
			if (IntPtr.Size == 4)
			{
    			// The result is an int returned from the native side, not a managed bool.
    			returnValue = llContainsx86(ref hList_, data_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = llContainsx64(ref hList_, data_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}

		/// <summary>
		/// Function wrapper for createGuidString in Garvaren.SystemDLL.dll.
		/// </summary>
		/// <param name="guidStr_">
		/// Input/Output--guid
		/// </param>
		/// <param name="bufLen_">
		/// Input--buf len
		/// </param>
		/// <returns>
		/// Returns state
		/// </returns>
		public static int createGuidString(StringBuilder guidStr_, int bufLen_)
		{
		    var returnValue = 0;
			if (IntPtr.Size == 4)
			{
    			// bufLen_ should match the capacity of guidStr_, and the int result is the native
    			// status passed through.
    			returnValue = createGuidStringx86(guidStr_, bufLen_);
			}
		   	else if (IntPtr.Size == 8)
		   	{
		   	   	returnValue = createGuidStringx64(guidStr_, bufLen_);
		   	}
		   	else
		   	{
		   	    throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
		   	}
		   	return returnValue;
		}
	}
}
