/*
 * Each method in this part of Wrapper forwards one operation to a pair of entry points, choosing
 * the x86 one when IntPtr.Size is 4 and the x64 one when it is 8, and throwing
 * BadImageFormatException for any other pointer size before calling either. Each method creates a
 * fresh StringBuilder with capacity 10000 and, in all but dllGetBinDirWrapper, hands it to the
 * chosen call to collect diagnostic text. The returned ErrorCode and that text then go to
 * ExceptionResolver.ResolveThrow, with the Controller passed as well whenever the method takes
 * one. Methods that take a Controller pass only its Number onward. Methods that take an Array pin
 * it with a GCHandle and release the pin in a finally block. No state is kept between calls, so
 * nothing has to be called in any particular order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text;
using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Parameters;
using Garvaren.Ensemble.Tasks;

namespace Garvaren.Ensemble.Core
{
  internal static partial class Wrapper
  {
    /// <summary>
    /// Forwards controller.Number and five values; argument7 travels by ref, so the callee sees the
    /// caller's FlashValue and anything it stores there replaces the caller's variable. A null
    /// controller throws NullReferenceException when Number is read, before either entry point
    /// runs, because no explicit argument check is made here.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllFlashCommandAxis(Controller controller, int argument2, FlashMode argument3, FlashType argument4, int argument5, FlashValue argument6, ref FlashValue argument7)
    {
      // Left unassigned here; every path below either assigns it from one of the two calls or
      // throws, so it is definitely assigned when ResolveThrow reads it.
      ErrorCode errorCode;
      // A new buffer is made on every call, so concurrent calls never share diagnostic text;
      // whatever the callee leaves in it becomes the message given to ResolveThrow.
      StringBuilder diagnostic = new StringBuilder(10000);
      // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, and it is read again on each
      // call rather than cached. For example, a 64-bit process skips this branch, passes the check
      // below and reaches the x64 call.
      if (IntPtr.Size == 4)
      {
        errorCode = dllFlashCommandAxisx86(controller.Number, argument2, argument3, argument4, argument5, argument6, ref argument7, diagnostic);
      }
      else
      {
        // Only a pointer size other than 4 or 8 gets here, and in that case neither entry point is
        // called and ResolveThrow is never reached.
        if (IntPtr.Size != 8)
        {
          // string.Format fills UnknownPlatformErrorFormat with the pointer size that was found,
          // so the exception message carries the unexpected value.
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllFlashCommandAxisx64(controller.Number, argument2, argument3, argument4, argument5, argument6, ref argument7, diagnostic);
      }
      // ResolveThrow receives the controller, the returned code and the collected text; this
      // method returns normally only if that call does.
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Passes argument3 by ref, so whatever the callee writes into the VariableData is visible to
    /// the caller after return; argument2 goes through by value next to controller.Number.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllPutIntrinsicVariable(Controller controller, int argument2, ref VariableData argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllPutIntrinsicVariablex86(controller.Number, argument2, ref argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllPutIntrinsicVariablex64(controller.Number, argument2, ref argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Takes no Controller, so the two-argument ResolveThrow overload is used with only the code
    /// and the diagnostic text; the IntPtr and the int are passed on unchanged.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllFreeOpenNetworkAllocation(IntPtr argument1,int argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllFreeOpenNetworkAllocationx86(argument1, argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllFreeOpenNetworkAllocationx64(argument1, argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Sends controller.Number and two ints by value; nothing comes back to the caller except
    /// through ResolveThrow.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllBlinkAxis(Controller controller, int argument2, int argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllBlinkAxisx86(controller.Number, argument2, argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllBlinkAxisx64(controller.Number, argument2, argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Same shape as dllBlinkAxis: controller.Number plus two ints by value, and the outcome is
    /// judged only by ResolveThrow.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllTriggerTaskUsageStats(Controller controller, int argument2, int argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllTriggerTaskUsageStatsx86(controller.Number, argument2, argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllTriggerTaskUsageStatsx64(controller.Number, argument2, argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Both IntPtr values are out parameters that the chosen call assigns, which satisfies the
    /// language rule that out parameters are set before a normal return; when the pointer-size
    /// check throws, the caller never sees them.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllFreePoscapAllAxis(out IntPtr argument1, out IntPtr argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllFreePoscapAllAxisx86(out argument1, out argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllFreePoscapAllAxisx64(out argument1, out argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// argument3 is a float passed by value next to the int argument2, so the callee cannot change
    /// the caller's value.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllWriteDSPMemFlt(Controller controller, int argument2, float argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllWriteDSPMemFltx86(controller.Number, argument2, argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllWriteDSPMemFltx64(controller.Number, argument2, argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Returns a ProgressType and a double through out parameters; with no Controller involved, the
    /// ResolveThrow overload without a controller is used.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllGetStatusBar(out ProgressType argument1, out double argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllGetStatusBarx86(out argument1, out argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllGetStatusBarx64(out argument1, out argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Pins argument2 for the duration of the call so the callee can be given a raw address;
    /// argument3 travels by ref and argument4 by value.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllDumpScopeDataPrgLn(Controller controller, Array argument2, ref int argument3, int argument4)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      // Pinning stops the garbage collector from moving the array while its address is in use.
      // GCHandle.Alloc throws ArgumentException for arrays whose elements are references or
      // non-blittable, and because that happens before the try, nothing is left to free.
      GCHandle gchandle = GCHandle.Alloc(argument2, GCHandleType.Pinned);
      // The try starts only after the handle exists, so the finally below frees a handle that was
      // really allocated; a null controller throws inside the try and the pin is still released.
      try
      {
        if (IntPtr.Size == 4)
        {
          // AddrOfPinnedObject gives the address of the array's first element, which is what the
          // callee receives in place of the managed array.
          errorCode = dllDumpScopeDataPrgLnx86(controller.Number, gchandle.AddrOfPinnedObject(), ref argument3, argument4, diagnostic);
        }
        else
        {
          if (IntPtr.Size != 8)
          {
            throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
          }
          errorCode = dllDumpScopeDataPrgLnx64(controller.Number, gchandle.AddrOfPinnedObject(), ref argument3, argument4, diagnostic);
        }
        // ResolveThrow runs while the array is still pinned; the pin is dropped only afterwards,
        // in the finally.
        ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
      }
      finally
      {
        // Releases the pin on every exit path, including when the call or ResolveThrow throws;
        // after this the array may move, so the address handed out is good only for the duration
        // of the call.
        gchandle.Free();
      }
    }

    /// <summary>
    /// Uses the same pinning pattern as dllDumpScopeDataPrgLn: argument2 is pinned, its
    /// first-element address is passed on, argument3 goes by ref and argument4 by value.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllDumpScopeDataFltStat(Controller controller, Array argument2, ref int argument3, int argument4)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      // Allocated outside the try so that a failed Alloc does not lead to freeing a handle that
      // does not exist.
      GCHandle gchandle = GCHandle.Alloc(argument2, GCHandleType.Pinned);
      try
      {
        if (IntPtr.Size == 4)
        {
          errorCode = dllDumpScopeDataFltStatx86(controller.Number, gchandle.AddrOfPinnedObject(), ref argument3, argument4, diagnostic);
        }
        else
        {
          if (IntPtr.Size != 8)
          {
            throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
          }
          errorCode = dllDumpScopeDataFltStatx64(controller.Number, gchandle.AddrOfPinnedObject(), ref argument3, argument4, diagnostic);
        }
        ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
      }
      finally
      {
        // Frees the pin whether the call succeeded, failed through ResolveThrow, or hit the
        // unknown pointer-size exception.
        gchandle.Free();
      }
    }

    /// <summary>
    /// Has a single out parameter that the chosen call assigns; no Controller is involved, so the
    /// ResolveThrow overload without one is used.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllBurnFirmware(out FirmwareUpdateStatus argument1)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllBurnFirmwarex86(out argument1, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllBurnFirmwarex64(out argument1, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Two ints by value and no Controller; the diagnostic text and code go to the ResolveThrow
    /// overload without a controller.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllSetDHCPEnable(int argument1, int argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllSetDHCPEnablex86(argument1, argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllSetDHCPEnablex64(argument1, argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// argument2 is handed over as the same StringBuilder instance the caller gave, next to
    /// controller.Number.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllWriteInputData(Controller controller, StringBuilder argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllWriteInputDatax86(controller.Number, argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllWriteInputDatax64(controller.Number, argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Shape matches dllFreeOpenNetworkAllocation: an IntPtr and an int by value with no
    /// Controller.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllFreeIdentifyNetworkAllocation(IntPtr argument1, int argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllFreeIdentifyNetworkAllocationx86(argument1, argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllFreeIdentifyNetworkAllocationx64(argument1, argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// argument4 travels by ref, so the ParameterData the callee fills in is the caller's own
    /// variable; argument2 and argument3 go by value.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllGetParameter(Controller controller, int argument2, int argument3, ref ParameterData argument4)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllGetParameterx86(controller.Number, argument2, argument3, ref argument4, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllGetParameterx64(controller.Number, argument2, argument3, ref argument4, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Both IntPtr results come back through out parameters, alongside controller.Number and
    /// argument2 by value.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllGetPoscapAllAxis(Controller controller, int argument2, out IntPtr argument3, out IntPtr argument4)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllGetPoscapAllAxisx86(controller.Number, argument2, out argument3, out argument4, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllGetPoscapAllAxisx64(controller.Number, argument2, out argument3, out argument4, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Shape matches dllSetDHCPEnable: two ints by value, no Controller.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllSetUsbDHCPEnable(int argument1, int argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllSetUsbDHCPEnablex86(argument1, argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllSetUsbDHCPEnablex64(argument1, argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Only the caller's StringBuilder and the diagnostic buffer are passed, so ResolveThrow is
    /// called without a controller.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllOpenImmediateApplication(StringBuilder argument1)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllOpenImmediateApplicationx86(argument1, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllOpenImmediateApplicationx64(argument1, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Pins argument4 and passes its first-element address after controller.Number and two ints, so
    /// the callee works directly on the caller's array memory.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllSetBulkDoubleReg(Controller controller, int argument2, int argument3, Array argument4)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      // Any ArgumentException from pinning arises here, before the try, so the finally is never
      // entered for a handle that was not created.
      GCHandle gchandle = GCHandle.Alloc(argument4, GCHandleType.Pinned);
      try
      {
        if (IntPtr.Size == 4)
        {
          // The pinned address is read only once the handle exists, and it stays valid until the
          // finally runs.
          errorCode = dllSetBulkDoubleRegx86(controller.Number, argument2, argument3, gchandle.AddrOfPinnedObject(), diagnostic);
        }
        else
        {
          if (IntPtr.Size != 8)
          {
            throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
          }
          errorCode = dllSetBulkDoubleRegx64(controller.Number, argument2, argument3, gchandle.AddrOfPinnedObject(), diagnostic);
        }
        ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
      }
      finally
      {
        // Releases the pin on every exit, including the unknown pointer-size throw inside the try.
        gchandle.Free();
      }
    }

    /// <summary>
    /// controller.Number and three ints go by value; the method produces no result of its own
    /// besides what ResolveThrow does.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllSetupOptionalData(Controller controller, int argument2, int argument3, int argument4)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllSetupOptionalDatax86(controller.Number, argument2, argument3, argument4, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllSetupOptionalDatax64(controller.Number, argument2, argument3, argument4, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Five uint values travel by ref, so each one the callee writes is visible to the caller;
    /// argument1 is passed by value as an IntPtr.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllBinaryCalibrationTable2DGetTableAxes(IntPtr argument1, ref uint argument2, ref uint argument3, ref uint argument4, ref uint argument5, ref uint argument6)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllBinaryCalibrationTable2DGetTableAxesx86(argument1, ref argument2, ref argument3, ref argument4, ref argument5, ref argument6, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllBinaryCalibrationTable2DGetTableAxesx64(argument1, ref argument2, ref argument3, ref argument4, ref argument5, ref argument6, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// argument3 travels by ref, so the LineNumberInfo the callee writes becomes the caller's
    /// value.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#")]
    public static void dllGetLineNumber(Controller controller, int argument2, ref LineNumberInfo argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllGetLineNumberx86(controller.Number, argument2, ref argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllGetLineNumberx64(controller.Number, argument2, ref argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Only controller.Number and one int are passed, so all of the outcome is reported through
    /// ResolveThrow.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllResetTask(Controller controller, int argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllResetTaskx86(controller.Number, argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllResetTaskx64(controller.Number, argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Same two-value shape as dllResetTask: controller.Number and argument2 by value.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllRetrieveFlashConfigMemory(Controller controller, int argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllRetrieveFlashConfigMemoryx86(controller.Number, argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllRetrieveFlashConfigMemoryx64(controller.Number, argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// argument2 is a ushort passed by ref, so a count written by the callee lands in the caller's
    /// variable.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllBinaryCalibrationFile1DGetNumTables(IntPtr argument1, ref ushort argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllBinaryCalibrationFile1DGetNumTablesx86(argument1, ref argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllBinaryCalibrationFile1DGetNumTablesx64(argument1, ref argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// argument3 is an out int assigned by the chosen call; argument1 and argument2 go in as given,
    /// with no Controller involved.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllAssemble(StringBuilder argument1, int argument2, out int argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllAssemblex86(argument1, argument2, out argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllAssemblex64(argument1, argument2, out argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Returns one int through an out parameter after passing controller.Number and argument2.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllAxisPluginStarted(Controller controller, int argument2, out int argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllAxisPluginStartedx86(controller.Number, argument2, out argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllAxisPluginStartedx64(controller.Number, argument2, out argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Takes a Controller and so uses the ResolveThrow overload with it; a null controller throws
    /// NullReferenceException at controller.Number before either call.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllTriggerScopeCollect(Controller controller, int argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllTriggerScopeCollectx86(controller.Number, argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllTriggerScopeCollectx64(controller.Number, argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// argument2 travels by ref next to the IntPtr argument1, so a value written by the callee
    /// comes back to the caller.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllBinaryCalibrationTable2DGetStorageFormat(IntPtr argument1, ref uint argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllBinaryCalibrationTable2DGetStorageFormatx86(argument1, ref argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllBinaryCalibrationTable2DGetStorageFormatx64(argument1, ref argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// argument3 is an IntPtr passed by ref, so the callee can replace the caller's pointer value;
    /// argument2 is a uint by value.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllBinaryCalibrationFile2DGetAxisFile(IntPtr argument1, uint argument2, ref IntPtr argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllBinaryCalibrationFile2DGetAxisFilex86(argument1, argument2, ref argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllBinaryCalibrationFile2DGetAxisFilex64(argument1, argument2, ref argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// The byte array is passed directly rather than pinned through a GCHandle as the Array
    /// parameters are, and argument3 travels by ref next to it.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllBinaryCalibrationFile2DConvertToBinaryAxisData(IntPtr argument1, [In, Out] byte[] argument2, ref uint argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllBinaryCalibrationFile2DConvertToBinaryAxisDatax86(argument1, argument2, ref argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllBinaryCalibrationFile2DConvertToBinaryAxisDatax64(argument1, argument2, ref argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// argument4 comes back as an out IntPtr after controller.Number and two ints by value.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllGetDriveInfoAll(Controller controller, int argument2, int argument3, out IntPtr argument4)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllGetDriveInfoAllx86(controller.Number, argument2, argument3, out argument4, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllGetDriveInfoAllx64(controller.Number, argument2, argument3, out argument4, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// argument2 travels by ref, so the DirectoryStatus written by the callee becomes the caller's
    /// value.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("Microsoft.Design", "CA1045:DoNotPassTypesByReference", MessageId = "1#")]
    public static void dllGetArchiveStatus(Controller controller, ref DirectoryStatus argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllGetArchiveStatusx86(controller.Number, ref argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllGetArchiveStatusx64(controller.Number, ref argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Repeats the pinning pattern of the other scope dumps: argument2 is pinned for the call and
    /// released in the finally.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllDumpScopeDataDOut(Controller controller, Array argument2, ref int argument3, int argument4)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      // Pinning happens before the try, so an Alloc failure leaves nothing to release.
      GCHandle gchandle = GCHandle.Alloc(argument2, GCHandleType.Pinned);
      try
      {
        if (IntPtr.Size == 4)
        {
          errorCode = dllDumpScopeDataDOutx86(controller.Number, gchandle.AddrOfPinnedObject(), ref argument3, argument4, diagnostic);
        }
        else
        {
          if (IntPtr.Size != 8)
          {
            throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
          }
          errorCode = dllDumpScopeDataDOutx64(controller.Number, gchandle.AddrOfPinnedObject(), ref argument3, argument4, diagnostic);
        }
        ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
      }
      finally
      {
        // Runs after ResolveThrow or after any exception, so the pin never outlives this call.
        gchandle.Free();
      }
    }

    /// <summary>
    /// An IntPtr, the caller's StringBuilder and an int are passed as given, with no Controller
    /// involved.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllUtilMachineConfProfileAdd(IntPtr argument1, StringBuilder argument2, int argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllUtilMachineConfProfileAddx86(argument1, argument2, argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllUtilMachineConfProfileAddx64(argument1, argument2, argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Passes only the IntPtr and the diagnostic buffer, then reports through the ResolveThrow
    /// overload without a controller.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllUtilMachineConfSave(IntPtr argument1)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllUtilMachineConfSavex86(argument1, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllUtilMachineConfSavex64(argument1, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Unlike the other wrappers here, neither call receives the diagnostic builder, so nothing is
    /// written into it before ResolveThrow reads its text.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllGetBinDirWrapper(StringBuilder argument1)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        // Only argument1 is passed; the StringBuilder the caller supplies is the single buffer the
        // callee gets.
        errorCode = dllGetBinDirx86(argument1);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllGetBinDirx64(argument1);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// controller.Number, two ints and the caller's StringBuilder are passed on in that order.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    public static void dllSetBreakpoint(Controller controller, int argument2, int argument3, StringBuilder argument4)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllSetBreakpointx86(controller.Number, argument2, argument3, argument4, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllSetBreakpointx64(controller.Number, argument2, argument3, argument4, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Only the caller's StringBuilder and the diagnostic buffer are passed, with no Controller.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllProcessCamFile(StringBuilder argument1)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllProcessCamFilex86(argument1, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllProcessCamFilex64(argument1, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// controller.Number, argument2 and the caller's StringBuilder argument3 are passed on, and the
    /// controller goes to ResolveThrow with the result.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllOpenApplication(Controller controller, int argument2, StringBuilder argument3)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllOpenApplicationx86(controller.Number, argument2, argument3, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllOpenApplicationx64(controller.Number, argument2, argument3, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// Passes controller.Number and one int; the outcome is reported only through ResolveThrow.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllRunApplication(Controller controller, int argument2)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllRunApplicationx86(controller.Number, argument2, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllRunApplicationx64(controller.Number, argument2, diagnostic);
      }
      ExceptionResolver.ResolveThrow(controller, errorCode, diagnostic.ToString());
    }

    /// <summary>
    /// One int by value and no Controller, so the ResolveThrow overload without a controller
    /// receives the code and the diagnostic text.
    /// </summary>
    [SuppressMessage("ReSharper", "RedundantStringFormatCall")]
    public static void dllSetEthernetMaxRetrys(int argument1)
    {
      ErrorCode errorCode;
      StringBuilder diagnostic = new StringBuilder(10000);
      if (IntPtr.Size == 4)
      {
        errorCode = dllSetEthernetMaxRetrysx86(argument1, diagnostic);
      }
      else
      {
        if (IntPtr.Size != 8)
        {
          throw new BadImageFormatException(string.Format(UnknownPlatformErrorFormat, IntPtr.Size));
        }
        errorCode = dllSetEthernetMaxRetrysx64(argument1, diagnostic);
      }
      ExceptionResolver.ResolveThrow(errorCode, diagnostic.ToString());
    }
  }
}
