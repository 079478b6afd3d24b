/*
 * Bridges managed callers to a native controller library. Every public method here reads
 * IntPtr.Size at call time and forwards its arguments unchanged to a matching x86 or x64 entry
 * point on the same Wrapper class. It then hands back whatever ErrorData that entry point returns,
 * or nothing for the two void methods. A process whose pointer size is neither 4 nor 8 gets a
 * BadImageFormatException before any native call is made. Ref, StringBuilder and array arguments
 * go by reference, so results land in the caller's own variables and buffers. Nothing in this file
 * holds state between calls or enforces an order among them.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;


namespace Garvaren.A3200.SystemDLLWrapper
{
	internal static partial class Wrapper
	{
		
		// General 
		public static Garvaren.A3200.ErrorData AerSignalLogReset( IntPtr hAerCtrl_ )
		{
			// Starts as a default ErrorData, but both supported branches overwrite it with the
			// native result and the third branch throws. So the caller only ever receives a status
			// produced by a native call, a pattern every ErrorData method in this file repeats.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData( );

			// IntPtr.Size reflects the running process, not the build machine. A 32-bit process
			// reads 4 and takes the x86 entry point, and a 64-bit process reads 8 and takes the
			// x64 one. The test runs on every call, so an assembly built for any CPU picks the
			// matching native image wherever it is loaded.
			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerSignalLogResetx86( hAerCtrl_ );
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerSignalLogResetx64( hAerCtrl_ );
			}
			else
			{
				// Reached only when the pointer size is neither 4 nor 8. The size is formatted
				// into UnknownPlatformErrorFormat, so the message reports the value actually
				// found. No native call has happened yet, so the controller sees nothing.
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		//  Wrapped Native AerFieldbus functions

		public static Garvaren.A3200.ErrorData UtilFieldbusMapDataRead( string pszParamFile_, ref _FieldbusMapData pMapData_ )
		{
			// Both the parameter file path and the map data struct are forwarded. Because the
			// struct is passed by ref, whatever the native read stores into it is visible in the
			// caller's own variable after return.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();
			if( 4 == IntPtr.Size )
			{
				data = Wrapper.UtilFieldbusMapDataReadx86( pszParamFile_, ref pMapData_  );
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.UtilFieldbusMapDataReadx64( pszParamFile_, ref pMapData_  );
			}
			else
			{
				// The same guard appears in every method, so adding support for another pointer
				// size means editing each method in this file, not one shared helper.
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// Returns nothing, so a native failure here cannot be reported to the caller. The only
		/// error path is the exception for an unknown pointer size. The struct travels by ref, so
		/// the caller's own variable, not a copy, reaches the native routine and reflects any
		/// change it makes.
		/// </summary>
		public static void UtilFieldbusMapDataFree( ref _FieldbusMapData pMapData_ )
		{
			if( 4 == IntPtr.Size )
			{
				Wrapper.UtilFieldbusMapDataFreex86(  ref pMapData_  );
			}
			else if( 8 == IntPtr.Size )
			{
				Wrapper.UtilFieldbusMapDataFreex64(  ref pMapData_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

		}

		/// <summary>
		/// Fills pszPath_ in place and returns no status. dwPathBytes_ goes to native code exactly
		/// as given and is never compared here with pszPath_.Capacity. Keeping the buffer and the
		/// stated size consistent is therefore up to the caller.
		/// </summary>
		public static void UtilFieldbusGetDefinesFilePath( System.Text.StringBuilder pszPath_, int dwPathBytes_ )
		{
			if( 4 == IntPtr.Size )
			{
				Wrapper.UtilFieldbusGetDefinesFilePathx86( pszPath_, dwPathBytes_  );
			}
			else if( 8 == IntPtr.Size )
			{
				Wrapper.UtilFieldbusGetDefinesFilePathx64( pszPath_, dwPathBytes_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}
		}

		/// <summary>
		/// Takes no controller handle or any other argument, so the request is not tied to a handle
		/// the caller holds. The returned ErrorData is its only result.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerFieldbusStop()
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerFieldbusStopx86();
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerFieldbusStopx64();
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// Shares the _FieldbusMapData type with UtilFieldbusMapDataRead and
		/// UtilFieldbusMapDataFree and likewise takes it by ref. Any update the native call makes
		/// therefore lands in the caller's variable.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerFieldbusReset( ref _FieldbusMapData pFieldbusMapData_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerFieldbusResetx86( ref pFieldbusMapData_  );

			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerFieldbusResetx64(  ref pFieldbusMapData_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// The connection number travels as a 16-bit short, so a caller holding an int must narrow
		/// it first. The connection info struct comes back through ref in the caller's variable.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerFieldbusGetHilscherConnectionInfo( IntPtr hAerCtrl_, short wConnectionNum_, ref _HilscherConnectionInfo pConnInfo_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{

				data = Wrapper.AerFieldbusGetHilscherConnectionInfox86( hAerCtrl_, wConnectionNum_,  ref  pConnInfo_  );


			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerFieldbusGetHilscherConnectionInfox64( hAerCtrl_, wConnectionNum_,  ref  pConnInfo_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// Gets drive modbus master connection data.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerFieldbusGetDriveModbusMasterConnectionInfo( IntPtr hAerCtrl_, short wConnectionNum_, ref _DriveModbusMasterConnectionInfo pConnInfo_ )
		{
			// Same shape as the Hilscher query: handle, short connection number and a result
			// struct by ref. Only the struct type and the two native entry points differ.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerFieldbusGetDriveModbusMasterConnectionInfox86( hAerCtrl_, wConnectionNum_,  ref  pConnInfo_  );


			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerFieldbusGetDriveModbusMasterConnectionInfox64( hAerCtrl_, wConnectionNum_,  ref  pConnInfo_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// Gets PC modbus master connection data.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerFieldbusGetPCModbusMasterConnectionInfo( IntPtr hAerCtrl_, short wConnectionNum_, ref _PCModbusMasterConnectionInfo pConnInfo_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				// The x86 and x64 calls take identical arguments. Any change to this method's
				// signature has to be made in both branches, or one platform will stop compiling
				// or pass different values.
				data = Wrapper.AerFieldbusGetPCModbusMasterConnectionInfox86( hAerCtrl_, wConnectionNum_,  ref  pConnInfo_  );


			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerFieldbusGetPCModbusMasterConnectionInfox64( hAerCtrl_, wConnectionNum_,  ref  pConnInfo_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}



		/// <summary>
		/// Unlike the Hilscher and two master queries, this one takes no connection number. Only
		/// the handle and the result struct are passed.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerFieldbusGetPCModbusSlaveConnectionInfo( IntPtr hAerCtrl_,  ref _PCModbusSlaveConnectionInfo pConnInfo_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerFieldbusGetPCModbusSlaveConnectionInfox86( hAerCtrl_, ref pConnInfo_  );


			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerFieldbusGetPCModbusSlaveConnectionInfox64( hAerCtrl_,  ref  pConnInfo_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}


		// Wrapped Native Wrapped Data Collection functions

		public static Garvaren.A3200.ErrorData dataCollectionHalt( IntPtr hAerCtrl_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData( );

			// Only the controller handle is forwarded, so the returned ErrorData is the sole
			// outcome of the halt request.
			if( 4 == IntPtr.Size )
			{
				data = Wrapper.dataCollectionHaltx86(hAerCtrl_  );
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.dataCollectionHaltx64(hAerCtrl_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// mAxis_ is forwarded as a plain int, and this wrapper does no range check on it. Any
		/// validation of the axis number happens beyond this method, and the scaling struct comes
		/// back through ref.
		/// </summary>
		public static Garvaren.A3200.ErrorData getDataCollectionScaling( IntPtr hAerCtrl_, int mAxis_, ref tagAER_GDATA_COLLECTION_SCALING_DATA pScalingData_  )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.getDataCollectionScalingx86( hAerCtrl_, mAxis_,  ref  pScalingData_  );
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.getDataCollectionScalingx64( hAerCtrl_, mAxis_,  ref  pScalingData_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// The status struct goes by ref, so the caller reads the reported state from its own
		/// variable. No input besides the handle is needed.
		/// </summary>
		public static Garvaren.A3200.ErrorData getDataCollectionStatus( IntPtr hAerCtrl_, ref DATACOLLECTION_STATUS pDataCollectionStatus_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.getDataCollectionStatusx86( hAerCtrl_, ref  pDataCollectionStatus_  );
			}
			else if( 8 == IntPtr.Size )
			{
                data = Wrapper.getDataCollectionStatusx64(hAerCtrl_,  ref  pDataCollectionStatus_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// pData_ is marshalled [In,Out], so values the native side places in the array come back
		/// to the managed array. Nothing here ties pData_.Length to numSamples_ or range-checks
		/// firstSample_, so sizing the array for the request is left to the caller.
		/// </summary>
		public static Garvaren.A3200.ErrorData getDataSamples( IntPtr hAerCtrl_, int firstSample_, int numSamples_, [In,Out] double[] pData_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.getDataSamplesx86( hAerCtrl_, firstSample_, numSamples_, pData_  );
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.getDataSamplesx64( hAerCtrl_, firstSample_, numSamples_, pData_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// Same buffer contract as getDataSamples but without a starting index: only the handle, a
		/// count and the [In,Out] array are passed along.
		/// </summary>
		public static Garvaren.A3200.ErrorData getQueueSamples( IntPtr hAerCtrl_, int numSamples_, [In,Out] double[] pData_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.getQueueSamplesx86( hAerCtrl_, numSamples_, pData_  );
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.getQueueSamplesx64( hAerCtrl_, numSamples_, pData_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// Forwards ten arguments in a fixed order to both native entry points, so reordering or
		/// adding one must be done identically in both branches. numRecords_ is a separate short
		/// and is never checked against recordArray_.Length. A caller that changes the array must
		/// update the count to match.
		/// </summary>
		public static Garvaren.A3200.ErrorData setDataCollectionConfiguration( IntPtr hAerCtrl_, [In,Out] DATACOLLECTION_RECORD[] recordArray_,  short numRecords_, int numSamples_, short msecBetweenSamples_, short samplesPerMsec_, short sampleTrigger_, short sampleTriggerDataItem_, short sampleTriggerIndex_, int sampleTriggerOptional_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.setDataCollectionConfigurationx86( hAerCtrl_,  recordArray_,  numRecords_, numSamples_, msecBetweenSamples_, samplesPerMsec_, sampleTrigger_, sampleTriggerDataItem_, sampleTriggerIndex_, sampleTriggerOptional_  );
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.setDataCollectionConfigurationx64( hAerCtrl_,  recordArray_,  numRecords_, numSamples_, msecBetweenSamples_, samplesPerMsec_, sampleTrigger_, sampleTriggerDataItem_, sampleTriggerIndex_, sampleTriggerOptional_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// triggerMode_ is a short passed through unchanged. Its allowed values are not checked in
		/// this wrapper.
		/// </summary>
		public static Garvaren.A3200.ErrorData setDataCollectionTriggerMode( IntPtr hAerCtrl_, short triggerMode_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.setDataCollectionTriggerModex86( hAerCtrl_, triggerMode_  );
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.setDataCollectionTriggerModex64( hAerCtrl_, triggerMode_  );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		/// <summary>
		/// Needs no controller handle: the period goes in as a double and two shorts come back
		/// through ref. Their types match the samplesPerMsec_ and msecBetweenSamples_ parameters of
		/// setDataCollectionConfiguration, so the outputs can be handed straight to that call
		/// without conversion.
		/// </summary>
		public static Garvaren.A3200.ErrorData getCollectionRate(  double period_, ref short pSamplesPerMsec_, ref short pMsecBetweenSamples_ )
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.getCollectionRatex86( period_,  ref  pSamplesPerMsec_, ref  pMsecBetweenSamples_  );
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.getCollectionRatex64( period_,  ref  pSamplesPerMsec_,  ref  pMsecBetweenSamples_ );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;
		}

		#region Loader

		/// <summary>
		/// The two bools are forwarded as given, and both ref structs are passed in both branches
		/// whatever those bools are. Identify and card loader results therefore always come back
		/// through the caller's two variables, in whatever state the native call leaves them.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerLoaderResetAndIdentify(
			IntPtr hAerCtrl_,
			bool bDoDriveLoading_,
			bool bDoCardLoading_,  
			ref LOADER_IDENTIFY pLoaderIdentify_,
			ref CARDLOADER_INFO pCardLoaderInfo_
			)
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerLoaderResetAndIdentifyx86(
					hAerCtrl_,
					bDoDriveLoading_,
					bDoCardLoading_,
					ref  pLoaderIdentify_,
					ref  pCardLoaderInfo_
				);

			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerLoaderResetAndIdentifyx64(
					hAerCtrl_,
					bDoDriveLoading_,
					bDoCardLoading_,
					ref  pLoaderIdentify_,
					ref  pCardLoaderInfo_
				);

			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Start firmware load
		/// </summary>
		public static Garvaren.A3200.ErrorData AerLoaderFirmwareLoad(
			IntPtr hAerCtrl_,
			Int32 dwNodeMask_,
			string pszLodFilename_
			)
		{
			// dwNodeMask_ is an Int32 forwarded unchanged, so a mask using the top bit appears
			// negative here while keeping the same 32 bits. For example, a mask with only bit 31
			// set reads as -2147483648. The file name string goes along as given, with no null or
			// existence check here.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerLoaderFirmwareLoadx86(
					hAerCtrl_, 
					dwNodeMask_,
					pszLodFilename_
                    );
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerLoaderFirmwareLoadx64(
					hAerCtrl_,
					dwNodeMask_,
					pszLodFilename_
                    );
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Burns current firmware configuration to selected firmware nodes
		/// </summary>
		public static Garvaren.A3200.ErrorData AerLoaderFirmwareBurn(
			IntPtr hAerCtrl_,
			Int32 dwNodeMask_
			)
		{
			// Takes the same Int32 node mask form as AerLoaderFirmwareLoad but no file name. The
			// mask is passed through without inspection.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerLoaderFirmwareBurnx86(
					hAerCtrl_,
					dwNodeMask_
				);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerLoaderFirmwareBurnx64(
					hAerCtrl_,
					dwNodeMask_
				);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Gets the current firmware loading progress for the controller.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerLoaderGetFirmwareLoadProgress(
			IntPtr hAerCtrl_, 
			ref bool pbIsLoading_, 
			ref double pdProgressPercent_
			)
		{
			// Makes exactly one native call and does not wait or loop. Any polling of the load
			// state and percentage belongs to the caller, which reads both through its ref
			// variables after each call.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerLoaderGetFirmwareLoadProgressx86(
					hAerCtrl_,
					ref pbIsLoading_,
					ref pdProgressPercent_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerLoaderGetFirmwareLoadProgressx64(
					hAerCtrl_,
					ref pbIsLoading_,
					ref pdProgressPercent_
					);

			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Gets the current firmware burn progress for the controller.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerLoaderGetFirmwareBurnProgress(
			IntPtr hAerCtrl_, 
			ref bool pbIsBurning_, 
			ref double pdProgressPercent_
			)
		{
			// Same two-output shape as AerLoaderGetFirmwareLoadProgress, but it queries burn state
			// through its own pair of native entry points.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerLoaderGetFirmwareBurnProgressx86(
					hAerCtrl_,
					ref pbIsBurning_,
					ref pdProgressPercent_
					);

			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerLoaderGetFirmwareBurnProgressx64(
					hAerCtrl_,
					ref pbIsBurning_,
					ref pdProgressPercent_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Loads the specified card loader image file
		/// </summary>
		public static Garvaren.A3200.ErrorData AerCardLoaderLoadAndBurn(
			IntPtr hAerCtrl_,
			string pszLodFilename_,
			ref bool pbIsRestartRequired_
			)
		{
			// The file name is forwarded as given, with no check for null or for the file
			// existing. pbIsRestartRequired_ is passed by ref, so the caller's bool holds whatever
			// value it has once the native call returns.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerCardLoaderLoadAndBurnx86(
					hAerCtrl_, 
					pszLodFilename_,
					ref pbIsRestartRequired_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerCardLoaderLoadAndBurnx64(
					hAerCtrl_,
					pszLodFilename_,
					ref pbIsRestartRequired_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Gets the progress of card load and burn.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerCardLoaderGetProgress(
			IntPtr hAerCtrl_,
			ref bool pbIsLoading_,
			ref double pdProgressPercent_
			)
		{
			// Like the firmware progress queries, it makes one native call with two ref outputs
			// and does no polling itself.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerCardLoaderGetProgressx86(
					hAerCtrl_,
					ref pbIsLoading_,
					ref pdProgressPercent_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerCardLoaderGetProgressx64(
					hAerCtrl_,
					ref pbIsLoading_,
					ref pdProgressPercent_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Checks the selected card image's version
		/// </summary>
		public static Garvaren.A3200.ErrorData AerCardLoaderCheckVersion(
			IntPtr hAerCtrl_, 
			string pszLodFiliename_, 
			ref bool pbIsRestartRequired_
			)
		{
			// Takes the same string and ref bool pair as AerCardLoaderLoadAndBurn. The two methods
			// differ only in which native entry points they reach.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerCardLoaderCheckVersionx86(
					hAerCtrl_,
					pszLodFiliename_,
					ref pbIsRestartRequired_
					);

			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerCardLoaderCheckVersionx64(
					hAerCtrl_,
					pszLodFiliename_,
					ref pbIsRestartRequired_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}


		/// <summary>
		/// Requests the execution of card memory test.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerCardLoaderTestMemory(
			IntPtr hAerCtrl_,
			ref int pdwMemoryResult_
			)
		{
			// The test result comes back as a raw int through ref. This wrapper does not interpret
			// it, so its meaning is left to whatever code reads it.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerCardLoaderTestMemoryx86(
					hAerCtrl_,
					ref pdwMemoryResult_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerCardLoaderTestMemoryx64(
					hAerCtrl_,
					ref pdwMemoryResult_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Requests the execution of card hyperwire test.
		/// </summary>
		public static Garvaren.A3200.ErrorData AerCardLoaderTestHyperWire(
			IntPtr hAerCtrl_,
			int dwOperation_,
			ref int pdwReturnValue_
			)
		{
			// dwOperation_ goes in as a plain int and the result comes back through the ref int.
			// Neither value is inspected or mapped here.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerCardLoaderTestHyperWirex86(
					hAerCtrl_,
					dwOperation_,
					ref pdwReturnValue_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerCardLoaderTestHyperWirex64(
					hAerCtrl_,
					dwOperation_,
					ref pdwReturnValue_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		#endregion

		#region Registry

		/// <summary>
		/// Gets the current install directory for Garvaren software
		/// </summary>
		/// <param name="pszFile_">pointer to buffer to put the file path.</param>
		/// <param name="dwStringSize_">size of buffer.</param>
		public static Garvaren.A3200.ErrorData AerRegGetInstallDirPath(
			StringBuilder pszFile_,
			Int32 dwStringSize_
			)
		{
			// dwStringSize_ is forwarded as given and is never compared with pszFile_.Capacity. As
			// with UtilFieldbusGetDefinesFilePath, keeping the StringBuilder's room and the stated
			// size consistent is the caller's job.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerRegGetInstallDirPathx86(
					pszFile_,
					dwStringSize_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerRegGetInstallDirPathx64(
					pszFile_,
					dwStringSize_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// This function is used to retrieve registry information for a specified Garvaren device
		/// </summary>
		public static Garvaren.A3200.ErrorData AerRegGetDeviceInfo(
			Int32 dwDeviceID_,
			Int32 dwCard_,
			ref tagAER_REG_DEVICE_INFO pInfo_
			)
		{
			// Takes no controller handle, like the install-path query. The device id and card
			// number are two Int32 values forwarded unchanged, and the info struct comes back by
			// ref.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerRegGetDeviceInfox86(
					dwDeviceID_,
					dwCard_,
					ref pInfo_
					);


			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerRegGetDeviceInfox64(
					dwDeviceID_,
					dwCard_,
					ref pInfo_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

        #endregion

		#region SysMemUsageProfiler

		public static Garvaren.A3200.ErrorData AerSysMemGetFree(
			IntPtr hAerCtrl_,
			ref int pdwSpare_, 
			ref int pdwLargest_
			)
		{
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				// Both figures come back as ints through ref, so as seen here each is limited to
				// the Int32 range.
				data = Wrapper.AerSysMemGetFreex86(
					hAerCtrl_,
					ref pdwSpare_, 
					ref pdwLargest_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerSysMemGetFreex64(
					hAerCtrl_,
					ref pdwSpare_, 
					ref pdwLargest_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		public static Garvaren.A3200.ErrorData AerSysMemGetUsed(
			IntPtr hAerCtrl_,
			ref int pdwLocal_, 
			ref int pdwShared_
			)
		{
			// Same shape as AerSysMemGetFree: the handle plus two ref ints, here named for local
			// and shared usage.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerSysMemGetUsedx86(
					hAerCtrl_,
					ref pdwLocal_, 
					ref pdwShared_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerSysMemGetUsedx64(
					hAerCtrl_,
					ref pdwLocal_, 
					ref pdwShared_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		public static Garvaren.A3200.ErrorData AerSysMemGetExtendedInfo(
			IntPtr hAerCtrl_,
			int dwType_,
			ref tagAER_UTIL_EXTENDEDMEMINFO_PACKET pMemInfo_
			)
		{
			// dwType_ is not examined in this wrapper. It is forwarded unchanged, and the extended
			// info packet comes back through ref.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerSysMemGetExtendedInfox86(
					hAerCtrl_,
					dwType_,
					ref pMemInfo_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerSysMemGetExtendedInfox64(
					hAerCtrl_,
					dwType_,
					ref pMemInfo_
					);

			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		#endregion

		#region IOVirt

		/// <summary>
		/// Gets the current state of the specified virtual binary input.
		/// </summary>
		/// <param name="hAerCtrl_">Controller handle assigned by the controller class.</param>
		/// <param name="dwNum_">Virtual input number to get</param>
		/// <param name="pbValue_">Current virtual input value</param>
		public static Garvaren.A3200.ErrorData AerIOVirtGetBinaryInput(
			IntPtr hAerCtrl_,
			Int32 dwNum_, 
			ref bool pbValue_
			)
		{
			// dwNum_ is forwarded with no range check, so any bounds rule for virtual input
			// numbers lies beyond this method. The state comes back in the caller's bool.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetBinaryInputx86(
					hAerCtrl_,
					dwNum_, 
					ref pbValue_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetBinaryInputx64(
					hAerCtrl_,
					dwNum_, 
					ref pbValue_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Gets the current value of the specified virtual binary output.
		/// </summary>
		/// <param name="dwNum_">Virtual output number to get</param>
		/// <param name="pbValue_">Current virtual output value</param>
		public static Garvaren.A3200.ErrorData AerIOVirtGetBinaryOutput(
			IntPtr hAerCtrl_,
			Int32 dwNum_, 
			ref bool pbValue_
			)
		{
			// Each branch names its own entry point. A change to this getter's x86 call must be
			// matched in its x64 call, or the two platforms will read different things.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetBinaryOutputx86(
					hAerCtrl_,
					dwNum_, 
					ref pbValue_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetBinaryOutputx64(
					hAerCtrl_,
					dwNum_, 
					ref pbValue_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Gets the current value of the specified virtual register input.
		/// </summary>
		/// <param name="dwNum_">Virtual input number to get</param>
		/// <param name="pdValue_">Current input value</param>
		public static Garvaren.A3200.ErrorData AerIOVirtGetRegisterInput(
			IntPtr hAerCtrl_,
			Int32 dwNum_, 
			ref double pdValue_
			)
		{
			// Register values use a double passed by ref, where the binary getters use a bool.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetRegisterInputx86(
					hAerCtrl_,
					dwNum_, 
					ref pdValue_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetRegisterInputx64(
					hAerCtrl_,
					dwNum_, 
					ref pdValue_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Gets the current value of the specified virtual register output.
		/// </summary>
		/// <param name="dwNum_">Virtual output number to get</param>
		/// <param name="pdValue_">Current output value</param>
		public static Garvaren.A3200.ErrorData AerIOVirtGetRegisterOutput(
			IntPtr hAerCtrl_,
			Int32 dwNum_, 
			ref double pdValue_
			)
		{
			// Same pattern as the register input getter, routed to the output entry points. The
			// double comes back in the caller's variable.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetRegisterOutputx86(
					hAerCtrl_,
					dwNum_, 
					ref pdValue_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetRegisterOutputx64(
					hAerCtrl_,
					dwNum_, 
					ref pdValue_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Sets the specified virtual binary input's value.
		/// </summary>
		/// <param name="dwNum_">Virtual input number to set</param>
		/// <param name="bValue_">New virtual input value</param>
		public static Garvaren.A3200.ErrorData AerIOVirtSetBinaryInput(
			IntPtr hAerCtrl_,
			Int32 dwNum_, 
			bool bValue_
			)
		{
			// Setters pass the value by value, not by ref, so nothing comes back to the caller
			// except the ErrorData.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetBinaryInputx86(
					hAerCtrl_,
					dwNum_, 
					bValue_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetBinaryInputx64(
					hAerCtrl_,
					dwNum_, 
					bValue_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Sets the specified virtual binary output's value.
		/// </summary>
		/// <param name="dwNum_">Virtual output number to set</param>
		/// <param name="bValue_">New virtual output value</param>
		public static Garvaren.A3200.ErrorData AerIOVirtSetBinaryOutput(
			IntPtr hAerCtrl_,
			Int32 dwNum_, 
			bool bValue_
			)
		{
			// Same by-value pattern as the binary input setter, through the binary output entry
			// points.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetBinaryOutputx86(
					hAerCtrl_,
					dwNum_, 
					bValue_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetBinaryOutputx64(
					hAerCtrl_,
					dwNum_, 
					bValue_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Sets the specified virtual register input's value.
		/// </summary>
		/// <param name="dwNum_">Virtual input number to set</param>
		/// <param name="dValue_">New virtual input value</param>
		public static Garvaren.A3200.ErrorData AerIOVirtSetRegisterInput(
			IntPtr hAerCtrl_,
			Int32 dwNum_, 
			double dValue_
			)
		{
			// The new register value is passed as a double by value. dwNum_ is not range-checked
			// here.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetRegisterInputx86(
					hAerCtrl_,
					dwNum_, 
					dValue_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetRegisterInputx64(
					hAerCtrl_,
					dwNum_, 
					dValue_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Sets the specified virtual register output's value.
		/// </summary>
		/// <param name="dwNum_">Virtual output number to set</param>
		/// <param name="dValue_">New virtual output value</param>
		public static Garvaren.A3200.ErrorData AerIOVirtSetRegisterOutput(
			IntPtr hAerCtrl_,
			Int32 dwNum_, 
			double dValue_
			)
		{
			// Mirrors the register input setter but reaches the output entry points. Only the
			// ErrorData returns.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetRegisterOutputx86(
					hAerCtrl_,
					dwNum_, 
					dValue_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetRegisterOutputx64(
					hAerCtrl_,
					dwNum_, 
					dValue_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Gets the current state of a set of virtual binary inputs.
		/// </summary>
		/// <param name="dwStartWord_">Starting virtual word number of binary inputs to get</param>
		/// <param name="pwArray_">Virtual word array used for storing the current state</param>
		/// <param name="dwNumWords_">Number of words to get</param>
		public static Garvaren.A3200.ErrorData AerIOVirtGetBinaryInputWordArray(
			IntPtr hAerCtrl_,
			Int32 dwStartWord_, 
			[In] [Out] Int16[] pwArray_, 
			Int32 dwNumWords_
			)
		{
			// Word arrays hold Int16 elements and are marshalled [In] [Out], so words the native
			// side stores reach the managed array. dwNumWords_ is not checked against
			// pwArray_.Length. For example, asking for 4 words with a 2-element array is passed
			// along unchanged.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetBinaryInputWordArrayx86(
					hAerCtrl_,
					dwStartWord_, 
					pwArray_, 
					dwNumWords_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetBinaryInputWordArrayx64(
					hAerCtrl_,
					dwStartWord_, 
					pwArray_, 
					dwNumWords_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Sets the specified state of a set of virtual binary inputs.
		/// </summary>
		/// <param name="dwStartWord_">Starting virtual word number of binary inputs to set</param>
		/// <param name="pwArray_">Virtual word array used to set the current state</param>
		/// <param name="dwNumWords_">Number of words to set</param>
		public static Garvaren.A3200.ErrorData AerIOVirtSetBinaryInputWordArray(
			IntPtr hAerCtrl_,
			Int32 dwStartWord_, 
			[In] [Out] Int16[] pwArray_, 
			Int32 dwNumWords_
			)
		{
			// This setter also marshals its array [In] [Out], so the same array is read from and,
			// if the native side writes to it, updated in place.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetBinaryInputWordArrayx86(
					hAerCtrl_,
					dwStartWord_, 
					pwArray_, 
					dwNumWords_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetBinaryInputWordArrayx64(
					hAerCtrl_,
					dwStartWord_, 
					pwArray_, 
					dwNumWords_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Gets the current state of a set of virtual binary outputs.
		/// </summary>
		/// <param name="dwStartWord_">Starting virtual word number of binary outputs to get</param>
		/// <param name="pwArray_">Virtual word array used for storing the current state</param>
		/// <param name="dwNumWords_">Number of words to get</param>
		public static Garvaren.A3200.ErrorData AerIOVirtGetBinaryOutputWordArray(
			IntPtr hAerCtrl_,
			Int32 dwStartWord_, 
			[In] [Out] Int16[] pwArray_, 
			Int32 dwNumWords_
			)
		{
			// Same word-array contract as the binary input getter: Int16 elements, no length check
			// against dwNumWords_.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetBinaryOutputWordArrayx86(
					hAerCtrl_,
					dwStartWord_, 
					pwArray_, 
					dwNumWords_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetBinaryOutputWordArrayx64(
					hAerCtrl_,
					dwStartWord_, 
					pwArray_, 
					dwNumWords_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Sets the specified state of a set of virtual binary outputs.
		/// </summary>
		/// <param name="dwStartWord_">Starting virtual word number of binary outputs to set</param>
		/// <param name="pwArray_">Virtual word array used to set the current state</param>
		/// <param name="dwNumWords_">Number of words to set</param>
		public static Garvaren.A3200.ErrorData AerIOVirtSetBinaryOutputWordArray(
			IntPtr hAerCtrl_,
			Int32 dwStartWord_, 
			[In] [Out] Int16[] pwArray_, 
			Int32 dwNumWords_
			)
		{
			// Same word-array contract as the binary input setter, reaching the binary output
			// entry points.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetBinaryOutputWordArrayx86(
					hAerCtrl_,
					dwStartWord_, 
					pwArray_, 
					dwNumWords_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtSetBinaryOutputWordArrayx64(
					hAerCtrl_,
					dwStartWord_, 
					pwArray_, 
					dwNumWords_
					);
			}
			else
			{
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		/// <summary>
		/// Gets the current state of a set of virtual register inputs.
		/// </summary>
		/// <param name="dwStartReg_">Starting virtual register number of inputs to get</param>
		/// <param name="pdArray_">Virtual register array used for storing the current state</param>
		/// <param name="dwNumReg_">Number of registers to get</param>
		public static Garvaren.A3200.ErrorData AerIOVirtGetRegisterInputArray(
			IntPtr hAerCtrl_,
			Int32 dwStartReg_, 
			[In] [Out] Double[] pdArray_, 
			Int32 dwNumReg_
			)
		{
			// Register arrays use Double elements marshalled [In] [Out]. dwNumReg_ and
			// pdArray_.Length are not tied together here, so matching them is left to the caller.
			Garvaren.A3200.ErrorData data = new Garvaren.A3200.ErrorData();

			if( 4 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetRegisterInputArrayx86(
					hAerCtrl_,
					dwStartReg_, 
					pdArray_, 
					dwNumReg_
					);
			}
			else if( 8 == IntPtr.Size )
			{
				data = Wrapper.AerIOVirtGetRegisterInputArrayx64(
					hAerCtrl_,
					dwStartReg_, 
					pdArray_, 
					dwNumReg_
					);
			}
			else
			{
				// As in every method here, the exception is raised before the array is passed
				// anywhere, so pdArray_ keeps its contents on this path.
				throw new BadImageFormatException( string.Format( UnknownPlatformErrorFormat, IntPtr.Size ) );
			}

			return data;

		}

		#endregion

    }
}
