using System;
using System.Runtime.InteropServices;
using System.Text;

using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Commands;
using Garvaren.Ensemble.DataCollection;
using Garvaren.Ensemble.Parameters;
using Garvaren.Ensemble.Tasks;
using Garvaren.Ensemble.Information;
using System.Runtime.CompilerServices;

namespace Garvaren.Ensemble.Core
{

 /// <summary>
 /// This class wraps the calls to the Ensemble dll file.
 /// </summary>
 internal static partial class Wrapper
 {
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllReadInputPrompt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadInputPromptx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllReadInputPrompt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadInputPromptx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetDriveIndexInfo", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDriveIndexInfox86(Int32 argument1, Int32 argument2, ref Int32 argument3, ref ControllerInfo argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetDriveIndexInfo", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDriveIndexInfox64(Int32 argument1, Int32 argument2, ref Int32 argument3, ref ControllerInfo argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllRunDownloadedProgram", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRunDownloadedProgramx86(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllRunDownloadedProgram", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRunDownloadedProgramx64(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllEraseArchiveFileAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllEraseArchiveFileAxisx86(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllEraseArchiveFileAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllEraseArchiveFileAxisx64(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllProcessAxisCalFile2D", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllProcessAxisCalFile2Dx86(StringBuilder argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllProcessAxisCalFile2D", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllProcessAxisCalFile2Dx64(StringBuilder argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetStringParameter", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetStringParameterx86(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, StringBuilder argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetStringParameter", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetStringParameterx64(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, StringBuilder argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile1DRemoveTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DRemoveTablex86(System.IntPtr argument1, System.IntPtr argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile1DRemoveTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DRemoveTablex64(System.IntPtr argument1, System.IntPtr argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetTaskStates", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetTaskStatesx86(Int32 argument1, out IntPtr argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetTaskStates", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetTaskStatesx64(Int32 argument1, out IntPtr argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataPosFbk", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataPosFbkx86(Int32 argument1, IntPtr argument2, IntPtr argument3, ref Int32 argument4, Int32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataPosFbk", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataPosFbkx64(Int32 argument1, IntPtr argument2, IntPtr argument3, ref Int32 argument4, Int32 argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterRetrieveFromController", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterRetrieveFromControllerx86(Int32 argument1, IntPtr argument2, Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterRetrieveFromController", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterRetrieveFromControllerx64(Int32 argument1, IntPtr argument2, Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCreateBinaryCalibrationFile2DFromFlashConfigData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile2DFromFlashConfigDatax86(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, UInt32 argument4, UInt32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCreateBinaryCalibrationFile2DFromFlashConfigData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile2DFromFlashConfigDatax64(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, UInt32 argument4, UInt32 argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetPoscap", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetPoscapx86(Int32 argument1, Int32 argument2, Int32 argument3, ref Double argument4, ref Int32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetPoscap", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetPoscapx64(Int32 argument1, Int32 argument2, Int32 argument3, ref Double argument4, ref Int32 argument5, StringBuilder argument6);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileGetAxisMask", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileGetAxisMaskx86(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileGetAxisMask", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileGetAxisMaskx64(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDatax86(Int32 argument1, IntPtr argument2, IntPtr argument3, IntPtr argument4, IntPtr argument5, ref Int32 argument6, Int32 argument7, StringBuilder argument8);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDatax64(Int32 argument1, IntPtr argument2, IntPtr argument3, IntPtr argument4, IntPtr argument5, ref Int32 argument6, Int32 argument7, StringBuilder argument8);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataDrvStat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataDrvStatx86(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataDrvStat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataDrvStatx64(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileSetValue", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileSetValuex86(IntPtr argument1, UInt32 argument2, UInt32 argument3, Double argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileSetValue", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileSetValuex64(IntPtr argument1, UInt32 argument2, UInt32 argument3, Double argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetLoaderRunning", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetLoaderRunningx86(Int32 argument1, UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetLoaderRunning", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetLoaderRunningx64(Int32 argument1, UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCheckCalFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCheckCalFilex86(StringBuilder argument1, out AxisCalFileType argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCheckCalFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCheckCalFilex64(StringBuilder argument1, out AxisCalFileType argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileOpen", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileOpenx86(StringBuilder argument1, ref IntPtr argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileOpen", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileOpenx64(StringBuilder argument1, ref IntPtr argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCreateBinaryCalibrationFile1DFromFlashConfigData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile1DFromFlashConfigDatax86(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, UInt32 argument4, UInt32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCreateBinaryCalibrationFile1DFromFlashConfigData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile1DFromFlashConfigDatax64(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, UInt32 argument4, UInt32 argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllAllocateCollectMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllAllocateCollectMemoryx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllAllocateCollectMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllAllocateCollectMemoryx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile1DGetAxisFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DGetAxisFilex86(IntPtr argument1, UInt32 argument2, ref IntPtr argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile1DGetAxisFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DGetAxisFilex64(IntPtr argument1, UInt32 argument2, ref IntPtr argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable1DGetTablePrecision", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable1DGetTablePrecisionx86(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable1DGetTablePrecision", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable1DGetTablePrecisionx64(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile2DGetTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DGetTablex86(IntPtr argument1, UInt32 argument2, ref IntPtr argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile2DGetTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DGetTablex64(IntPtr argument1, UInt32 argument2, ref IntPtr argument3, StringBuilder argument4);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllReadDSPMemFlt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadDSPMemFltx86(Int32 argument1, Int32 argument2, ref ReturnValues argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllReadDSPMemFlt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadDSPMemFltx64(Int32 argument1, Int32 argument2, ref ReturnValues argument3, StringBuilder argument4);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetCollectStatus", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetCollectStatusx86(Int32 argument1, ref CollectionStatus argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetCollectStatus", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetCollectStatusx64(Int32 argument1, ref CollectionStatus argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetDriveList", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDriveListx86(Int32 argument1, ref ConnectionInfo argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetDriveList", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDriveListx64(Int32 argument1, ref ConnectionInfo argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCloseBinaryCalibrationFile1D", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCloseBinaryCalibrationFile1Dx86(IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCloseBinaryCalibrationFile1D", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCloseBinaryCalibrationFile1Dx64(IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCloseBinaryCalibrationFile2D", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCloseBinaryCalibrationFile2Dx86(IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCloseBinaryCalibrationFile2D", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCloseBinaryCalibrationFile2Dx64(IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllRebootDriveNum", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRebootDriveNumx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllRebootDriveNum", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRebootDriveNumx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable2DGetNumRows", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetNumRowsx86(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable2DGetNumRows", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetNumRowsx64(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterSendToController", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterSendToControllerx86(Int32 argument1, IntPtr argument2, Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterSendToController", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterSendToControllerx64(Int32 argument1, IntPtr argument2, Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCreateBinaryCalibrationFile1DFromBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile1DFromBinaryFileDatax86(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCreateBinaryCalibrationFile1DFromBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile1DFromBinaryFileDatax64(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile1DConvertToTextData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DConvertToTextDatax86(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile1DConvertToTextData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DConvertToTextDatax64(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllReadInputDefault", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadInputDefaultx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllReadInputDefault", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadInputDefaultx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllEraseArchive", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllEraseArchivex86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllEraseArchive", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllEraseArchivex64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllRetreiveFromArchive", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRetreiveFromArchivex86(Int32 argument1, StringBuilder argument2, StringBuilder argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllRetreiveFromArchive", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRetreiveFromArchivex64(Int32 argument1, StringBuilder argument2, StringBuilder argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile2DAddTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DAddTablex86(IntPtr argument1, IntPtr argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile2DAddTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DAddTablex64(IntPtr argument1, IntPtr argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllLoadApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllLoadApplicationx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllLoadApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllLoadApplicationx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllPluginFreeDumpData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPluginFreeDumpDatax86(Int32 argument1, ref Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllPluginFreeDumpData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPluginFreeDumpDatax64(Int32 argument1, ref Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUtilMachineConfProfileRemove", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfProfileRemovex86(IntPtr argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUtilMachineConfProfileRemove", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfProfileRemovex64(IntPtr argument1, Int32 argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUsbIdentifyNetwork", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUsbIdentifyNetworkx86(out IntPtr argument1, out Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUsbIdentifyNetwork", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUsbIdentifyNetworkx64(out IntPtr argument1, out Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllOptimizeArchiveAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllOptimizeArchiveAxisx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllOptimizeArchiveAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllOptimizeArchiveAxisx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSaveToArchiveAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSaveToArchiveAxisx86(Int32 argument1, Int32 argument2, StringBuilder argument3, Int32 argument4, Int32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSaveToArchiveAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSaveToArchiveAxisx64(Int32 argument1, Int32 argument2, StringBuilder argument3, Int32 argument4, Int32 argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetEthernetMaxRetrys", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetEthernetMaxRetrysx86(out Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetEthernetMaxRetrys", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetEthernetMaxRetrysx64(out Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetActiveFeatures", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetActiveFeaturesx86(Int32 argument1, Int32 argument2, out Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetActiveFeatures", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetActiveFeaturesx64(Int32 argument1, Int32 argument2, out Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetParameterByNumber", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetParameterByNumberx86(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, Double argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetParameterByNumber", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetParameterByNumberx64(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, Double argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataCurCmd", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataCurCmdx86(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataCurCmd", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataCurCmdx64(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllWriteDSPMemDbl", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteDSPMemDblx86(Int32 argument1, Int32 argument2, Double argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllWriteDSPMemDbl", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteDSPMemDblx64(Int32 argument1, Int32 argument2, Double argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFlashConfigApply", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFlashConfigApplyx86(Int32 argument1, Int32 argument2, ref Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFlashConfigApply", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFlashConfigApplyx64(Int32 argument1, Int32 argument2, ref Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCommandExecute", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCommandExecutex86(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4, IntPtr argument5, ref Int32 argument6, StringBuilder argument7);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCommandExecute", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCommandExecutex64(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4, IntPtr argument5, ref Int32 argument6, StringBuilder argument7);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibration2DResolveConflicts", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibration2DResolveConflictsx86(IntPtr argument1, IntPtr argument2, UInt32 argument3, UInt32 argument4, IntPtr argument5, ref UInt32 argument6, ref IntPtr argument7, StringBuilder argument8);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibration2DResolveConflicts", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibration2DResolveConflictsx64(IntPtr argument1, IntPtr argument2, UInt32 argument3, UInt32 argument4, IntPtr argument5, ref UInt32 argument6, ref IntPtr argument7, StringBuilder argument8);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetNumEthernetDrives", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetNumEthernetDrivesx86(out Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetNumEthernetDrives", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetNumEthernetDrivesx64(out Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCommandWait", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCommandWaitx86(Int32 argument1, Int32 argument2, StringBuilder argument3, ref Double argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCommandWait", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCommandWaitx64(Int32 argument1, Int32 argument2, StringBuilder argument3, ref Double argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUtilMachineConfProfileGetCount", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfProfileGetCountx86(IntPtr argument1, ref Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUtilMachineConfProfileGetCount", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfProfileGetCountx64(IntPtr argument1, ref Int32 argument2, StringBuilder argument3);

  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllLoadFirmware", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllLoadFirmwarex86(StringBuilder argument1, out FirmwareUpdateStatus argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllLoadFirmware", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllLoadFirmwarex64(StringBuilder argument1, out FirmwareUpdateStatus argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile1DGetTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DGetTablex86(IntPtr argument1, UInt32 argument2, ref IntPtr argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile1DGetTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DGetTablex64(IntPtr argument1, UInt32 argument2, ref IntPtr argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllChangeIP", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllChangeIPx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3, StringBuilder argument4, out ChangeIPInfo argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllChangeIP", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllChangeIPx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3, StringBuilder argument4, out ChangeIPInfo argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBuildOpenLoadLine", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBuildOpenLoadLinex86(Int32 argument1, StringBuilder argument2, Int32 argument3, out Int32 argument4, out IntPtr argument5, Int32 argument6, ref VariableData argument7, StringBuilder argument8, StringBuilder argument9);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBuildOpenLoadLine", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBuildOpenLoadLinex64(Int32 argument1, StringBuilder argument2, Int32 argument3, out Int32 argument4, out IntPtr argument5, Int32 argument6, ref VariableData argument7, StringBuilder argument8, StringBuilder argument9);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetTaskErrorString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetTaskErrorStringx86(Int32 argument1, Int32 argument2, ref TaskErrorInfo argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetTaskErrorString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetTaskErrorStringx64(Int32 argument1, Int32 argument2, ref TaskErrorInfo argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileGetValue", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileGetValuex86(IntPtr argument1, UInt32 argument2, UInt32 argument3, ref Double argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileGetValue", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileGetValuex64(IntPtr argument1, UInt32 argument2, UInt32 argument3, ref Double argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllReadFlashConfigMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadFlashConfigMemoryx86(Int32 argument1, Int32 argument2, [In][Out] Byte[] argument3, ref Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllReadFlashConfigMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadFlashConfigMemoryx64(Int32 argument1, Int32 argument2, [In][Out] Byte[] argument3, ref Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataPosCmd", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataPosCmdx86(Int32 argument1, IntPtr argument2, IntPtr argument3, IntPtr argument4, ref Int32 argument5, Int32 argument6, StringBuilder argument7);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataPosCmd", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataPosCmdx64(Int32 argument1, IntPtr argument2, IntPtr argument3, IntPtr argument4, ref Int32 argument5, Int32 argument6, StringBuilder argument7);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetDHCPDriveName", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDHCPDriveNamex86(Int32 argument1, ref DHCPDriveNameInfo argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetDHCPDriveName", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDHCPDriveNamex64(Int32 argument1, ref DHCPDriveNameInfo argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllIdentifyNetwork", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllIdentifyNetworkx86(out IntPtr argument1, out Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllIdentifyNetwork", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllIdentifyNetworkx64(out IntPtr argument1, out Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllReadProgramName", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadProgramNamex86(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllReadProgramName", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadProgramNamex64(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetNumUsbDrives", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetNumUsbDrivesx86(out Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetNumUsbDrives", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetNumUsbDrivesx64(out Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllToggleStart", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllToggleStartx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllToggleStart", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllToggleStartx64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibration1DResolveConflicts", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibration1DResolveConflictsx86(IntPtr argument1, IntPtr argument2, UInt32 argument3, UInt32 argument4, IntPtr argument5, ref UInt32 argument6, ref IntPtr argument7, StringBuilder argument8);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibration1DResolveConflicts", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibration1DResolveConflictsx64(IntPtr argument1, IntPtr argument2, UInt32 argument3, UInt32 argument4, IntPtr argument5, ref UInt32 argument6, ref IntPtr argument7, StringBuilder argument8);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCommitFlashConfigMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCommitFlashConfigMemoryx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCommitFlashConfigMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCommitFlashConfigMemoryx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllPutParameter", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPutParameterx86(Int32 argument1, Int32 argument2, Int32 argument3, ref ParameterData argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllPutParameter", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPutParameterx64(Int32 argument1, Int32 argument2, Int32 argument3, ref ParameterData argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetUsbIPAddress", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetUsbIPAddressx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3, StringBuilder argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetUsbIPAddress", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetUsbIPAddressx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3, StringBuilder argument4, StringBuilder argument5);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllStepApplicationOut", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStepApplicationOutx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllStepApplicationOut", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStepApplicationOutx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileClose", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileClosex86(IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileClose", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileClosex64(IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllImmediateMDICommand", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllImmediateMDICommandx86(Int32 argument1, Int32 argument2, StringBuilder argument3, out ReturnValues argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllImmediateMDICommand", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllImmediateMDICommandx64(Int32 argument1, Int32 argument2, StringBuilder argument3, out ReturnValues argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetNumOfProcs", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetNumOfProcsx86(out Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetNumOfProcs", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetNumOfProcsx64(out Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetParameterAllAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetParameterAllAxisx86(Int32 argument1, StringBuilder argument2, out IntPtr argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetParameterAllAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetParameterAllAxisx64(Int32 argument1, StringBuilder argument2, out IntPtr argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile1DAddTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DAddTablex86(IntPtr argument1, IntPtr argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile1DAddTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DAddTablex64(IntPtr argument1, IntPtr argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpReferencesXmlString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpReferencesXmlStringx86(Int32 argument1, Int32 argument2, out IntPtr argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpReferencesXmlString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpReferencesXmlStringx64(Int32 argument1, Int32 argument2, out IntPtr argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetUsbDriveName", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetUsbDriveNamex86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetUsbDriveName", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetUsbDriveNamex64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetFatalError", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetFatalErrorx86(Int32 argument1, out Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetFatalError", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetFatalErrorx64(Int32 argument1, out Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSaveParameters", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSaveParametersx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSaveParameters", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSaveParametersx64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileSetData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileSetDatax86(IntPtr argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileSetData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileSetDatax64(IntPtr argument1, StringBuilder argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllPluginCommand", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPluginCommandx86(Int32 argument1, PluginAccessType argument2, PluginMode argument3, Int32 argument4, StringBuilder argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllPluginCommand", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPluginCommandx64(Int32 argument1, PluginAccessType argument2, PluginMode argument3, Int32 argument4, StringBuilder argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable2DGetTablePrecision", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetTablePrecisionx86(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable2DGetTablePrecision", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetTablePrecisionx64(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUsbToggleStart", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUsbToggleStartx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUsbToggleStart", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUsbToggleStartx64(Int32 argument1, StringBuilder argument2);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllClearBreakpoint", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllClearBreakpointx86(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllClearBreakpoint", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllClearBreakpointx64(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetNumberDrives", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetNumberDrivesx86(Int32 argument1, ref Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetNumberDrives", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetNumberDrivesx64(Int32 argument1, ref Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataDIn", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataDInx86(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataDIn", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataDInx64(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetPassword", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetPasswordx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetPassword", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetPasswordx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllReadPrintString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadPrintStringx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllReadPrintString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadPrintStringx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllReEnumerateAxisMap", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReEnumerateAxisMapx86(Int32 argument1, out Int32 argument2, out AxisMismatch argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllReEnumerateAxisMap", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReEnumerateAxisMapx64(Int32 argument1, out Int32 argument2, out AxisMismatch argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllRetreiveFromArchiveAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRetreiveFromArchiveAxisx86(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4, Int32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllRetreiveFromArchiveAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRetreiveFromArchiveAxisx64(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4, Int32 argument5, StringBuilder argument6);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllIsLoaderRunning", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllIsLoaderRunningx86(out Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllIsLoaderRunning", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllIsLoaderRunningx64(out Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllImmediateCommand", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllImmediateCommandx86(Int32 argument1, StringBuilder argument2, Int32 argument3, ref ReturnValues argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllImmediateCommand", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllImmediateCommandx64(Int32 argument1, StringBuilder argument2, Int32 argument3, ref ReturnValues argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllClearAllBreakpoints", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllClearAllBreakpointsx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllClearAllBreakpoints", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllClearAllBreakpointsx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetDriveInfo", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDriveInfox86(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, ref Double argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetDriveInfo", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDriveInfox64(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, ref Double argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileSave", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileSavex86(IntPtr argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileSave", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileSavex64(IntPtr argument1, StringBuilder argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUtilMachineConfProfileGet", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfProfileGetx86(IntPtr argument1, Int32 argument2, StringBuilder argument3, ref Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUtilMachineConfProfileGet", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfProfileGetx64(IntPtr argument1, Int32 argument2, StringBuilder argument3, ref Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable2DGetNumColumns", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetNumColumnsx86(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable2DGetNumColumns", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetNumColumnsx64(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable2DGetTableFormat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetTableFormatx86(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable2DGetTableFormat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetTableFormatx64(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataAIn", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataAInx86(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataAIn", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataAInx64(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetDNameLock", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetDNameLockx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetDNameLock", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetDNameLockx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetInstallDir", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetInstallDirx86(StringBuilder argument1);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetInstallDir", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetInstallDirx64(StringBuilder argument1);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile2DConvertToTextData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DConvertToTextDatax86(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile2DConvertToTextData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DConvertToTextDatax64(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable1DGetTableFormat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable1DGetTableFormatx86(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable1DGetTableFormat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable1DGetTableFormatx64(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllClearUsbDNameLock", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllClearUsbDNameLockx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllClearUsbDNameLock", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllClearUsbDNameLockx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreeTaskStateAllocation", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeTaskStateAllocationx86(IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreeTaskStateAllocation", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeTaskStateAllocationx64(IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllConfigureOptionalData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllConfigureOptionalDatax86(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, Int32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllConfigureOptionalData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllConfigureOptionalDatax64(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, Int32 argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetBulkIntegerReg", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetBulkIntegerRegx86(Int32 argument1, Int32 argument2, Int32 argument3, IntPtr argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetBulkIntegerReg", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetBulkIntegerRegx64(Int32 argument1, Int32 argument2, Int32 argument3, IntPtr argument4, StringBuilder argument5);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetTaskUsageStats", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetTaskUsageStatsx86(Int32 argument1, ref TaskUsageStatInfo argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetTaskUsageStats", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetTaskUsageStatsx64(Int32 argument1, ref TaskUsageStatInfo argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllPluginDumpData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPluginDumpDatax86(Int32 argument1, PluginAccessType argument2, Int32 argument3, ref Int32 argument4, out Int32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllPluginDumpData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPluginDumpDatax64(Int32 argument1, PluginAccessType argument2, Int32 argument3, ref Int32 argument4, out Int32 argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllEraseArchiveFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllEraseArchiveFilex86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllEraseArchiveFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllEraseArchiveFilex64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetArchiveStatusAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveStatusAxisx86(Int32 argument1, Int32 argument2, ref DirectoryStatus argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetArchiveStatusAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveStatusAxisx64(Int32 argument1, Int32 argument2, ref DirectoryStatus argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetApplicationDataDir", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetApplicationDataDirx86(StringBuilder argument1);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetApplicationDataDir", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetApplicationDataDirx64(StringBuilder argument1);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetArchiveDirectoryAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveDirectoryAxisx86(Int32 argument1, Int32 argument2, out IntPtr argument3, out Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetArchiveDirectoryAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveDirectoryAxisx64(Int32 argument1, Int32 argument2, out IntPtr argument3, out Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileGetDefault", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileGetDefaultx86(ref IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileGetDefault", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileGetDefaultx64(ref IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable1DGetTableAxes", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable1DGetTableAxesx86(IntPtr argument1, ref UInt32 argument2, ref UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable1DGetTableAxes", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable1DGetTableAxesx64(IntPtr argument1, ref UInt32 argument2, ref UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileGetData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileGetDatax86(IntPtr argument1, StringBuilder argument2, StringBuilder argument3, UInt32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileGetData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileGetDatax64(IntPtr argument1, StringBuilder argument2, StringBuilder argument3, UInt32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllWriteDSPMemLng", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteDSPMemLngx86(Int32 argument1, Int32 argument2, Int64 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllWriteDSPMemLng", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteDSPMemLngx64(Int32 argument1, Int32 argument2, Int64 argument3, StringBuilder argument4);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllStartTaskWithNoProgram", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStartTaskWithNoProgramx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllStartTaskWithNoProgram", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStartTaskWithNoProgramx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileSetValueString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileSetValueStringx86(IntPtr argument1, UInt32 argument2, UInt32 argument3, StringBuilder argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileSetValueString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileSetValueStringx64(IntPtr argument1, UInt32 argument2, UInt32 argument3, StringBuilder argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetParameterByNumber", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetParameterByNumberx86(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, ref Double argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetParameterByNumber", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetParameterByNumberx64(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, ref Double argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetupMemoryData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetupMemoryDatax86(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, Int32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetupMemoryData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetupMemoryDatax64(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, Int32 argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreeTaskErrorAllocation", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeTaskErrorAllocationx86(IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreeTaskErrorAllocation", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeTaskErrorAllocationx64(IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllStepApplicationNoWait", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStepApplicationNoWaitx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllStepApplicationNoWait", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStepApplicationNoWaitx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUpgradeAxisCalFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUpgradeAxisCalFilex86(StringBuilder argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUpgradeAxisCalFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUpgradeAxisCalFilex64(StringBuilder argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataAOut", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataAOutx86(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataAOut", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataAOutx64(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpAllReferences", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpAllReferencesx86(StringBuilder argument1);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpAllReferences", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpAllReferencesx64(StringBuilder argument1);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllHaltDataCollect", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllHaltDataCollectx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllHaltDataCollect", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllHaltDataCollectx64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetDriveName", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetDriveNamex86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetDriveName", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetDriveNamex64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDriveInfo", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDriveInfox86(Int32 argument1, Int32 argument2, ref ControllerInfo argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDriveInfo", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDriveInfox64(Int32 argument1, Int32 argument2, ref ControllerInfo argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreeCollectMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeCollectMemoryx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreeCollectMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeCollectMemoryx64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetEthernetTimeout", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetEthernetTimeoutx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetEthernetTimeout", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetEthernetTimeoutx64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllStopTask", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStopTaskx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllStopTask", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStopTaskx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetUsbDNameLock", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetUsbDNameLockx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetUsbDNameLock", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetUsbDNameLockx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUtilMachineConfClose", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfClosex86(IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUtilMachineConfClose", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfClosex64(IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCreateBinaryCalibrationFile1DEmpty", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile1DEmptyx86(ref IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCreateBinaryCalibrationFile1DEmpty", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile1DEmptyx64(ref IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCreateBinaryCalibrationFile1DFromTextData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile1DFromTextDatax86(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCreateBinaryCalibrationFile1DFromTextData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile1DFromTextDatax64(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUtilMachineConfOpen", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfOpenx86(IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUtilMachineConfOpen", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfOpenx64(IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataOpt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataOptx86(Int32 argument1, Int32 argument2, IntPtr argument3, ref Int32 argument4, Int32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataOpt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataOptx64(Int32 argument1, Int32 argument2, IntPtr argument3, ref Int32 argument4, Int32 argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllReadDSPMemDbl", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadDSPMemDblx86(Int32 argument1, Int32 argument2, ref ReturnValues argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllReadDSPMemDbl", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadDSPMemDblx64(Int32 argument1, Int32 argument2, ref ReturnValues argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllPing", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPingx86(StringBuilder argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllPing", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPingx64(StringBuilder argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetUsbDNameLockStatus", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetUsbDNameLockStatusx86(Int32 argument1, out Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetUsbDNameLockStatus", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetUsbDNameLockStatusx64(Int32 argument1, out Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile1DGetFileVersion", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DGetFileVersionx86(IntPtr argument1, ref UInt16 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile1DGetFileVersion", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DGetFileVersionx64(IntPtr argument1, ref UInt16 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSaveToArchive", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSaveToArchivex86(Int32 argument1, StringBuilder argument2, Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSaveToArchive", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSaveToArchivex64(Int32 argument1, StringBuilder argument2, Int32 argument3, Int32 argument4, StringBuilder argument5);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllProcessAxisCalFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllProcessAxisCalFilex86(StringBuilder argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllProcessAxisCalFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllProcessAxisCalFilex64(StringBuilder argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreeArchiveDirectoryAllocation", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeArchiveDirectoryAllocationx86(IntPtr argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreeArchiveDirectoryAllocation", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeArchiveDirectoryAllocationx64(IntPtr argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCreateBinaryCalibrationFile2DFromTextData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile2DFromTextDatax86(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCreateBinaryCalibrationFile2DFromTextData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile2DFromTextDatax64(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable1DGetStorageFormat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable1DGetStorageFormatx86(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable1DGetStorageFormat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable1DGetStorageFormatx64(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllClearDNameLock", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllClearDNameLockx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllClearDNameLock", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllClearDNameLockx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllAreSymbolsLoaded", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllAreSymbolsLoadedx86(Int32 argument1, Int32 argument2, out Int32 argument3, StringBuilder argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllAreSymbolsLoaded", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllAreSymbolsLoadedx64(Int32 argument1, Int32 argument2, out Int32 argument3, StringBuilder argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetTaskErrors", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetTaskErrorsx86(Int32 argument1, out IntPtr argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetTaskErrors", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetTaskErrorsx64(Int32 argument1, out IntPtr argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetUsbDHCPDriveName", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetUsbDHCPDriveNamex86(Int32 argument1, ref DHCPDriveNameInfo argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetUsbDHCPDriveName", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetUsbDHCPDriveNamex64(Int32 argument1, ref DHCPDriveNameInfo argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreeDriveInfoAll", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeDriveInfoAllx86(out IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreeDriveInfoAll", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeDriveInfoAllx64(out IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllInterDriveReset", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllInterDriveResetx86(Int32 argument1, out Int32 argument2, out Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllInterDriveReset", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllInterDriveResetx64(Int32 argument1, out Int32 argument2, out Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllToggleStop", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllToggleStopx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllToggleStop", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllToggleStopx64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile2DConvertToBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DConvertToBinaryFileDatax86(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile2DConvertToBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DConvertToBinaryFileDatax64(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllPluginCheckValid", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPluginCheckValidx86(Int32 argument1, out Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllPluginCheckValid", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPluginCheckValidx64(Int32 argument1, out Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCreateBinaryCalibrationFile2DFromBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile2DFromBinaryFileDatax86(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCreateBinaryCalibrationFile2DFromBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile2DFromBinaryFileDatax64(ref IntPtr argument1, [In][Out] Byte[] argument2, UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetFatalErrorString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetFatalErrorStringx86(Int32 argument1, ref FatalErrorInfo argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetFatalErrorString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetFatalErrorStringx64(Int32 argument1, ref FatalErrorInfo argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFeatureSetup", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFeatureSetupx86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFeatureSetup", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFeatureSetupx64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetEthernetTimeout", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetEthernetTimeoutx86(out Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetEthernetTimeout", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetEthernetTimeoutx64(out Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetBulkDoubleReg", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetBulkDoubleRegx86(Int32 argument1, Int32 argument2, Int32 argument3, IntPtr argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetBulkDoubleReg", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetBulkDoubleRegx64(Int32 argument1, Int32 argument2, Int32 argument3, IntPtr argument4, StringBuilder argument5);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCloseAllDrives", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCloseAllDrivesx86(StringBuilder argument1);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCloseAllDrives", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCloseAllDrivesx64(StringBuilder argument1);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllWriteDSPMemInt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteDSPMemIntx86(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllWriteDSPMemInt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteDSPMemIntx64(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllStepApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStepApplicationx86(Int32 argument1, Int32 argument2, ref LineNumberInfo argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllStepApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStepApplicationx64(Int32 argument1, Int32 argument2, ref LineNumberInfo argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCloseApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCloseApplicationx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCloseApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCloseApplicationx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile1DConvertToBinaryAxisData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DConvertToBinaryAxisDatax86(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile1DConvertToBinaryAxisData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DConvertToBinaryAxisDatax64(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUsbToggleStop", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUsbToggleStopx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUsbToggleStop", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUsbToggleStopx64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetDefaultParameters", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetDefaultParametersx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetDefaultParameters", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetDefaultParametersx64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetVarAddress", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetVarAddressx86(Int32 argument1, Int32 argument2, ref VariableData argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetVarAddress", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetVarAddressx64(Int32 argument1, Int32 argument2, ref VariableData argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetCallbackActive", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetCallbackActivex86(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetCallbackActive", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetCallbackActivex64(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUtilMachineConfProfileSet", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfProfileSetx86(IntPtr argument1, Int32 argument2, StringBuilder argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUtilMachineConfProfileSet", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfProfileSetx64(IntPtr argument1, Int32 argument2, StringBuilder argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetUsbIPAddress", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetUsbIPAddressx86(Int32 argument1, ref IPAddressInfo argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetUsbIPAddress", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetUsbIPAddressx64(Int32 argument1, ref IPAddressInfo argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllAbortAllAxisMotion", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllAbortAllAxisMotionx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllAbortAllAxisMotion", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllAbortAllAxisMotionx64(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataExtFbk", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataExtFbkx86(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataExtFbk", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataExtFbkx64(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreeParameterAllAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeParameterAllAxisx86(out IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreeParameterAllAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeParameterAllAxisx64(out IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable1DGetNumPoints", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable1DGetNumPointsx86(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable1DGetNumPoints", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable1DGetNumPointsx64(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllPauseApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPauseApplicationx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllPauseApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPauseApplicationx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileGetValueString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileGetValueStringx86(IntPtr argument1, UInt32 argument2, UInt32 argument3, StringBuilder argument4, UInt32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileGetValueString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileGetValueStringx64(IntPtr argument1, UInt32 argument2, UInt32 argument3, StringBuilder argument4, UInt32 argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllTriggerScopeCollectTask", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllTriggerScopeCollectTaskx86(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllTriggerScopeCollectTask", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllTriggerScopeCollectTaskx64(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile1DConvertToBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DConvertToBinaryFileDatax86(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile1DConvertToBinaryFileData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DConvertToBinaryFileDatax64(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetArchiveDirectory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveDirectoryx86(Int32 argument1, out IntPtr argument2, out Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetArchiveDirectory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveDirectoryx64(Int32 argument1, out IntPtr argument2, out Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetErrorMessage", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetErrorMessagex86(ErrorCode argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetErrorMessage", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetErrorMessagex64(ErrorCode argument1, StringBuilder argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetDNameLockStatus", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDNameLockStatusx86(Int32 argument1, out Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetDNameLockStatus", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDNameLockStatusx64(Int32 argument1, out Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllWriteFlashConfigMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteFlashConfigMemoryx86(Int32 argument1, Int32 argument2, [In][Out] Byte[] argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllWriteFlashConfigMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteFlashConfigMemoryx64(Int32 argument1, Int32 argument2, [In][Out] Byte[] argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllParameterFileSetAxisMask", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileSetAxisMaskx86(IntPtr argument1, UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllParameterFileSetAxisMask", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllParameterFileSetAxisMaskx64(IntPtr argument1, UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllOptimizeArchive", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllOptimizeArchivex86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllOptimizeArchive", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllOptimizeArchivex64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetTotalNumDrives", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetTotalNumDrivesx86(out Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetTotalNumDrives", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetTotalNumDrivesx64(out Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile2DGetFileVersion", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DGetFileVersionx86(IntPtr argument1, ref UInt16 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile2DGetFileVersion", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DGetFileVersionx64(IntPtr argument1, ref UInt16 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllStepApplicationOverLine", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStepApplicationOverLinex86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllStepApplicationOverLine", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllStepApplicationOverLinex64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetDriveItems", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDriveItemsx86(Int32 argument1, IntPtr argument2, IntPtr argument3, IntPtr argument4, IntPtr argument5, Int32 argument6, StringBuilder argument7);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetDriveItems", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDriveItemsx64(Int32 argument1, IntPtr argument2, IntPtr argument3, IntPtr argument4, IntPtr argument5, Int32 argument6, StringBuilder argument7);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllQuickCompile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllQuickCompilex86(StringBuilder argument1, out Int32 argument2, out IntPtr argument3, StringBuilder argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllQuickCompile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllQuickCompilex64(StringBuilder argument1, out Int32 argument2, out IntPtr argument3, StringBuilder argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllEraseArchiveAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllEraseArchiveAxisx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllEraseArchiveAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllEraseArchiveAxisx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDriveDiagPacket", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDriveDiagPacketx86(Int32 argument1, Int32 argument2, ref DiagPacket argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDriveDiagPacket", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDriveDiagPacketx64(Int32 argument1, Int32 argument2, ref DiagPacket argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetStringParameter", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetStringParameterx86(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, StringBuilder argument5, Int32 argument6, StringBuilder argument7);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetStringParameter", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetStringParameterx64(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, StringBuilder argument5, Int32 argument6, StringBuilder argument7);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile2DRemoveTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DRemoveTablex86(IntPtr argument1, IntPtr argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile2DRemoveTable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DRemoveTablex64(IntPtr argument1, IntPtr argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetArchiveFileInfoAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveFileInfoAxisx86(Int32 argument1, Int32 argument2, StringBuilder argument3, ref FileInfo argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetArchiveFileInfoAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveFileInfoAxisx64(Int32 argument1, Int32 argument2, StringBuilder argument3, ref FileInfo argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreeCompileErrors", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeCompileErrorsx86(out IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreeCompileErrors", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeCompileErrorsx64(out IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetArchiveFileInfo", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveFileInfox86(Int32 argument1, StringBuilder argument2, ref FileInfo argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetArchiveFileInfo", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveFileInfox64(Int32 argument1, StringBuilder argument2, ref FileInfo argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllInterDriveGetStatus", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllInterDriveGetStatusx86(Int32 argument1, ref InterDriveStatusInfo argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllInterDriveGetStatus", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllInterDriveGetStatusx64(Int32 argument1, ref InterDriveStatusInfo argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllReadDSPMemLng", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadDSPMemLngx86(Int32 argument1, Int32 argument2, ref ReturnValues argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllReadDSPMemLng", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadDSPMemLngx64(Int32 argument1, Int32 argument2, ref ReturnValues argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetBulkIntegerReg", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetBulkIntegerRegx86(Int32 argument1, Int32 argument2, Int32 argument3, IntPtr argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetBulkIntegerReg", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetBulkIntegerRegx64(Int32 argument1, Int32 argument2, Int32 argument3, IntPtr argument4, StringBuilder argument5);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetIntrinsicVariable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetIntrinsicVariablex86(Int32 argument1, Int32 argument2, ref VariableData argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetIntrinsicVariable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetIntrinsicVariablex64(Int32 argument1, Int32 argument2, ref VariableData argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFlashCommandAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFlashCommandAxisx86(Int32 argument1, Int32 argument2, FlashMode argument3, FlashType argument4, Int32 argument5, FlashValue argument6, ref FlashValue argument7, StringBuilder argument8);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFlashCommandAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFlashCommandAxisx64(Int32 argument1, Int32 argument2, FlashMode argument3, FlashType argument4, Int32 argument5, FlashValue argument6, ref FlashValue argument7, StringBuilder argument8);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllPutIntrinsicVariable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPutIntrinsicVariablex86(Int32 argument1, Int32 argument2, ref VariableData argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllPutIntrinsicVariable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPutIntrinsicVariablex64(Int32 argument1, Int32 argument2, ref VariableData argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreeOpenNetworkAllocation", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeOpenNetworkAllocationx86(IntPtr argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreeOpenNetworkAllocation", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeOpenNetworkAllocationx64(IntPtr argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBlinkAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBlinkAxisx86(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBlinkAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBlinkAxisx64(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllTriggerTaskUsageStats", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllTriggerTaskUsageStatsx86(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllTriggerTaskUsageStats", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllTriggerTaskUsageStatsx64(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreePoscapAllAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreePoscapAllAxisx86(out IntPtr argument1, out IntPtr argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreePoscapAllAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreePoscapAllAxisx64(out IntPtr argument1, out IntPtr argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllWriteDSPMemFlt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteDSPMemFltx86(Int32 argument1, Int32 argument2, Single argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllWriteDSPMemFlt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteDSPMemFltx64(Int32 argument1, Int32 argument2, Single argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetStatusBar", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetStatusBarx86(out ProgressType argument1, out Double argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetStatusBar", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetStatusBarx64(out ProgressType argument1, out Double argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataPrgLn", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataPrgLnx86(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataPrgLn", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataPrgLnx64(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataFltStat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataFltStatx86(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataFltStat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataFltStatx64(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBurnFirmware", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBurnFirmwarex86(out FirmwareUpdateStatus argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBurnFirmware", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBurnFirmwarex64(out FirmwareUpdateStatus argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetDHCPEnable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetDHCPEnablex86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetDHCPEnable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetDHCPEnablex64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllWriteInputData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteInputDatax86(Int32 argument1, StringBuilder argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllWriteInputData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllWriteInputDatax64(Int32 argument1, StringBuilder argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreeIdentifyNetworkAllocation", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeIdentifyNetworkAllocationx86(IntPtr argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreeIdentifyNetworkAllocation", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeIdentifyNetworkAllocationx64(IntPtr argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetParameter", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetParameterx86(Int32 argument1, Int32 argument2, Int32 argument3, ref ParameterData argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetParameter", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetParameterx64(Int32 argument1, Int32 argument2, Int32 argument3, ref ParameterData argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetPoscapAllAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetPoscapAllAxisx86(Int32 argument1, Int32 argument2, out IntPtr argument3, out IntPtr argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetPoscapAllAxis", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetPoscapAllAxisx64(Int32 argument1, Int32 argument2, out IntPtr argument3, out IntPtr argument4, StringBuilder argument5);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetUsbDHCPEnable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetUsbDHCPEnablex86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetUsbDHCPEnable", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetUsbDHCPEnablex64(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllOpenImmediateApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllOpenImmediateApplicationx86(StringBuilder argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllOpenImmediateApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllOpenImmediateApplicationx64(StringBuilder argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetBulkDoubleReg", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetBulkDoubleRegx86(Int32 argument1, Int32 argument2, Int32 argument3, IntPtr argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetBulkDoubleReg", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetBulkDoubleRegx64(Int32 argument1, Int32 argument2, Int32 argument3, IntPtr argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetupOptionalData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetupOptionalDatax86(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetupOptionalData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetupOptionalDatax64(Int32 argument1, Int32 argument2, Int32 argument3, Int32 argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable2DGetTableAxes", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetTableAxesx86(IntPtr argument1, ref UInt32 argument2, ref UInt32 argument3, ref UInt32 argument4, ref UInt32 argument5, ref UInt32 argument6, StringBuilder argument7);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable2DGetTableAxes", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetTableAxesx64(IntPtr argument1, ref UInt32 argument2, ref UInt32 argument3, ref UInt32 argument4, ref UInt32 argument5, ref UInt32 argument6, StringBuilder argument7);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetLineNumber", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetLineNumberx86(Int32 argument1, Int32 argument2, ref LineNumberInfo argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetLineNumber", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetLineNumberx64(Int32 argument1, Int32 argument2, ref LineNumberInfo argument3, StringBuilder argument4);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllResetTask", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllResetTaskx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllResetTask", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllResetTaskx64(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllRetrieveFlashConfigMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRetrieveFlashConfigMemoryx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllRetrieveFlashConfigMemory", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRetrieveFlashConfigMemoryx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile1DGetNumTables", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DGetNumTablesx86(IntPtr argument1, ref UInt16 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile1DGetNumTables", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile1DGetNumTablesx64(IntPtr argument1, ref UInt16 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllAssemble", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllAssemblex86(StringBuilder argument1, Int32 argument2, out Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllAssemble", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllAssemblex64(StringBuilder argument1, Int32 argument2, out Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllAxisPluginStarted", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllAxisPluginStartedx86(Int32 argument1, Int32 argument2, out Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllAxisPluginStarted", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllAxisPluginStartedx64(Int32 argument1, Int32 argument2, out Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllTriggerScopeCollect", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllTriggerScopeCollectx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllTriggerScopeCollect", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllTriggerScopeCollectx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationTable2DGetStorageFormat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetStorageFormatx86(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationTable2DGetStorageFormat", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationTable2DGetStorageFormatx64(IntPtr argument1, ref UInt32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile2DGetAxisFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DGetAxisFilex86(IntPtr argument1, UInt32 argument2, ref IntPtr argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile2DGetAxisFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DGetAxisFilex64(IntPtr argument1, UInt32 argument2, ref IntPtr argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile2DConvertToBinaryAxisData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DConvertToBinaryAxisDatax86(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile2DConvertToBinaryAxisData", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DConvertToBinaryAxisDatax64(IntPtr argument1, [In][Out] Byte[] argument2, ref UInt32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetDriveInfoAll", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDriveInfoAllx86(Int32 argument1, Int32 argument2, Int32 argument3, out IntPtr argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetDriveInfoAll", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetDriveInfoAllx64(Int32 argument1, Int32 argument2, Int32 argument3, out IntPtr argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetArchiveStatus", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveStatusx86(Int32 argument1, ref DirectoryStatus argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetArchiveStatus", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetArchiveStatusx64(Int32 argument1, ref DirectoryStatus argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataDOut", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataDOutx86(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataDOut", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataDOutx64(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUtilMachineConfProfileAdd", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfProfileAddx86(IntPtr argument1, StringBuilder argument2, Int32 argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUtilMachineConfProfileAdd", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfProfileAddx64(IntPtr argument1, StringBuilder argument2, Int32 argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllUtilMachineConfSave", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfSavex86(IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllUtilMachineConfSave", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllUtilMachineConfSavex64(IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetBinDir", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetBinDirx86(StringBuilder argument1);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetBinDir", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetBinDirx64(StringBuilder argument1);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetBreakpoint", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetBreakpointx86(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetBreakpoint", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetBreakpointx64(Int32 argument1, Int32 argument2, Int32 argument3, StringBuilder argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllProcessCamFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllProcessCamFilex86(StringBuilder argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllProcessCamFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllProcessCamFilex64(StringBuilder argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllOpenApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllOpenApplicationx86(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllOpenApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllOpenApplicationx64(Int32 argument1, Int32 argument2, StringBuilder argument3, StringBuilder argument4);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllRunApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRunApplicationx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllRunApplication", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRunApplicationx64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllSetEthernetMaxRetrys", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetEthernetMaxRetrysx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllSetEthernetMaxRetrys", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllSetEthernetMaxRetrysx64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllBinaryCalibrationFile2DGetNumTables", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DGetNumTablesx86(IntPtr argument1, ref UInt16 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllBinaryCalibrationFile2DGetNumTables", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllBinaryCalibrationFile2DGetNumTablesx64(IntPtr argument1, ref UInt16 argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCloseNetwork", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCloseNetworkx86(StringBuilder argument1);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCloseNetwork", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCloseNetworkx64(StringBuilder argument1);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllReadDSPMemInt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadDSPMemIntx86(Int32 argument1, Int32 argument2, ref ReturnValues argument3, StringBuilder argument4);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllReadDSPMemInt", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllReadDSPMemIntx64(Int32 argument1, Int32 argument2, ref ReturnValues argument3, StringBuilder argument4);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllPluginCheckStarted", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPluginCheckStartedx86(Int32 argument1, out Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllPluginCheckStarted", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllPluginCheckStartedx64(Int32 argument1, out Int32 argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllValidateSymbols", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllValidateSymbolsx86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllValidateSymbols", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllValidateSymbolsx64(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllOpenNetwork", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllOpenNetworkx86(out IntPtr argument1, out Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllOpenNetwork", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllOpenNetworkx64(out IntPtr argument1, out Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetLineNumberFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetLineNumberFilex86(Int32 argument1, Int32 argument2, Int32 argument3, ref LineNumberInfo argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetLineNumberFile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetLineNumberFilex64(Int32 argument1, Int32 argument2, Int32 argument3, ref LineNumberInfo argument4, StringBuilder argument5);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFlashCommand", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFlashCommandx86(Int32 argument1, FlashMode argument2, FlashType argument3, Int32 argument4, FlashValue argument5, ref FlashValue argument6, StringBuilder argument7);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFlashCommand", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFlashCommandx64(Int32 argument1, FlashMode argument2, FlashType argument3, Int32 argument4, FlashValue argument5, ref FlashValue argument6, StringBuilder argument7);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllResetAllTasks", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllResetAllTasksx86(Int32 argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllResetAllTasks", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllResetAllTasksx64(Int32 argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllGetStatusItems", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetStatusItemsx86(Int32 argument1, Int32 argument2, IntPtr argument3, IntPtr argument4, Int32 argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllGetStatusItems", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllGetStatusItemsx64(Int32 argument1, Int32 argument2, IntPtr argument3, IntPtr argument4, Int32 argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllDumpScopeDataCurFbk", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataCurFbkx86(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllDumpScopeDataCurFbk", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllDumpScopeDataCurFbkx64(Int32 argument1, IntPtr argument2, ref Int32 argument3, Int32 argument4, StringBuilder argument5);
 
  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllRebootInDemoMode", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRebootInDemoModex86(Int32 argument1, Int32 argument2, StringBuilder argument3);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllRebootInDemoMode", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllRebootInDemoModex64(Int32 argument1, Int32 argument2, StringBuilder argument3);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCompile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCompilex86(StringBuilder argument1, Int32 argument2, out Int32 argument3, out IntPtr argument4, StringBuilder argument5, StringBuilder argument6);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCompile", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCompilex64(StringBuilder argument1, Int32 argument2, out Int32 argument3, out IntPtr argument4, StringBuilder argument5, StringBuilder argument6);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllFreeReferecesXmlString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeReferecesXmlStringx86(out IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllFreeReferecesXmlString", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllFreeReferecesXmlStringx64(out IntPtr argument1, StringBuilder argument2);

  
  // Do not document me.
  [DllImport("EnsembleCore.dll", EntryPoint = "dllCreateBinaryCalibrationFile2DEmpty", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile2DEmptyx86(ref IntPtr argument1, StringBuilder argument2);
 
 
  // Do not document me.
  [DllImport("EnsembleCore64.dll", EntryPoint = "dllCreateBinaryCalibrationFile2DEmpty", CallingConvention = CallingConvention.Cdecl)]
  private static extern ErrorCode dllCreateBinaryCalibrationFile2DEmptyx64(ref IntPtr argument1, StringBuilder argument2);
 }
}
