/*
 * Forwards each managed call to a 32-bit or 64-bit native entry point, chosen at run time by
 * pointer size, and then passes the returned error code and the native error text to
 * ExceptionResolver.ResolveThrow. Every method follows the same steps. It allocates a
 * StringBuilder with capacity 10000 for the message, then branches on IntPtr.Size: 4 calls the x86
 * entry point, 8 calls the x64 one, and any other size throws BadImageFormatException. Methods
 * with a Controller pass its Number to native code and the object itself to ResolveThrow. The four
 * methods that take Array arguments pin them with GCHandle for the call and free them in a finally
 * block.
 */
namespace Garvaren.Ensemble.Core
{
    #region Using Directives

    using System;
    using System.Text;
    using System.Runtime.InteropServices;
    using Garvaren.Ensemble;
    using Garvaren.Ensemble.Communication;
    using Garvaren.Ensemble.Exceptions;
    using Garvaren.Ensemble.Tasks;
    using Garvaren.Ensemble.Commands;
    using Garvaren.Ensemble.Parameters;

    #endregion

    // ReSharper disable InconsistentNaming
    internal static partial class Wrapper
    {
        /// <summary>
        /// With no Controller, argument1 and argument2 go to native code unchanged, and the
        /// two-argument ResolveThrow overload gets no controller context for the error.
        /// </summary>
        public static void dllUtilMachineConfProfileRemove(IntPtr argument1, int argument2)
        {
            ErrorCode ErrorCode;
            // The capacity of 10000 characters is the room native code has to write its error
            // text. The buffer is a local, so concurrent calls never share message text.
            var ExceptionMessage = new StringBuilder(10000);
            // IntPtr.Size reflects the bitness of the process, not the machine. For example, a
            // 32-bit process on a 64-bit OS has size 4 and takes the x86 branch.
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllUtilMachineConfProfileRemovex86(argument1, argument2, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllUtilMachineConfProfileRemovex64(argument1, argument2, ExceptionMessage);
            }
            else
            {
                // Only a pointer size other than 4 or 8 reaches this line.
                // UnknownPlatformErrorFormat is filled with that size, no native call is made and
                // ResolveThrow never runs.
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            // The error code is not returned, so this call is the only way the native result can
            // reach the caller. It runs after either branch, and an empty buffer arrives as an
            // empty string.
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// Both out parameters are written straight into the caller's variables by whichever entry
        /// point runs, before ResolveThrow sees the error code. They keep those values even if an
        /// exception follows.
        /// </summary>
        public static void dllUsbIdentifyNetwork(out IntPtr argument1, out int argument2)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllUsbIdentifyNetworkx86(out argument1, out argument2, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllUsbIdentifyNetworkx64(out argument1, out argument2, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// Only controller.Number crosses to native code. The whole Controller goes to ResolveThrow
        /// so that an error can be tied to it. Because Number is read before any native call, a
        /// null controller throws NullReferenceException first.
        /// </summary>
        public static void dllOptimizeArchiveAxis(Controller controller, int argument2)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllOptimizeArchiveAxisx86(controller.Number, argument2, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllOptimizeArchiveAxisx64(controller.Number, argument2, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument3 is a caller-owned StringBuilder passed through as is, so its Capacity bounds
        /// what native code can write into it. argument4 and argument5 are plain ints passed by
        /// value.
        /// </summary>
        public static void dllSaveToArchiveAxis(Controller controller, int argument2, StringBuilder argument3, int argument4, int argument5)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllSaveToArchiveAxisx86(controller.Number, argument2, argument3, argument4, argument5, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllSaveToArchiveAxisx64(controller.Number, argument2, argument3, argument4, argument5, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// If the pointer size is unknown, the exception leaves argument1 unassigned, which C#
        /// allows for out parameters when a method throws.
        /// </summary>
        public static void dllGetEthernetMaxRetrys(out int argument1)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllGetEthernetMaxRetrysx86(out argument1, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllGetEthernetMaxRetrysx64(out argument1, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument2 goes in by value and argument3 comes back as an out result. The controller is
        /// passed on so ResolveThrow can report any error against it.
        /// </summary>
        public static void dllGetActiveFeatures(Controller controller, int argument2, out int argument3)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllGetActiveFeaturesx86(controller.Number, argument2, out argument3, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllGetActiveFeaturesx64(controller.Number, argument2, out argument3, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// The three ints and the double are passed by value in declared order, so nothing comes
        /// back to the caller except through ResolveThrow.
        /// </summary>
        public static void dllSetParameterByNumber(Controller controller, int argument2, int argument3, int argument4, double argument5)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllSetParameterByNumberx86(controller.Number, argument2, argument3, argument4, argument5, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllSetParameterByNumberx64(controller.Number, argument2, argument3, argument4, argument5, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument2 is passed as an Array and pinned, so native code gets a raw address. argument3
        /// is by ref, so the caller's value goes in and the native result replaces it in place.
        /// </summary>
        public static void dllDumpScopeDataCurCmd(Controller controller, Array argument2, ref int argument3, int argument4)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            // A pinned handle keeps the garbage collector from moving the array while native code
            // uses its address. GCHandle.Alloc throws ArgumentException for arrays whose elements
            // are not blittable.
            GCHandle pinnedargument2 = GCHandle.Alloc(argument2, GCHandleType.Pinned);
            try
            {
                if (IntPtr.Size == 4)
                {
                    // AddrOfPinnedObject points at the first element. Native code must stay within
                    // the array's actual length, because nothing here passes the length or checks
                    // it.
                    ErrorCode = dllDumpScopeDataCurCmdx86(controller.Number, pinnedargument2.AddrOfPinnedObject(), ref argument3, argument4, ExceptionMessage);
                }
                else if (IntPtr.Size == 8)
                {
                    ErrorCode = dllDumpScopeDataCurCmdx64(controller.Number, pinnedargument2.AddrOfPinnedObject(), ref argument3, argument4, ExceptionMessage);
                }
                else
                {
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            
                // ResolveThrow sits inside the try, so the finally block still frees the handle
                // when it throws, as it does when the BadImageFormatException is thrown.
                ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
            }
            finally
            {
                // Freeing releases the pin so the collector can move or reclaim the array again.
                // The address handed to native code is not valid after this line.
                pinnedargument2.Free();
            }
        }
        /// <summary>
        /// argument2 and argument3 are passed by value. Nothing is returned except through
        /// ResolveThrow, which receives the controller.
        /// </summary>
        public static void dllWriteDSPMemDbl(Controller controller, int argument2, double argument3)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllWriteDSPMemDblx86(controller.Number, argument2, argument3, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllWriteDSPMemDblx64(controller.Number, argument2, argument3, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument3 is by ref, so the caller must initialise it, and the native call can overwrite
        /// it in place.
        /// </summary>
        public static void dllFlashConfigApply(Controller controller, int argument2, ref int argument3)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllFlashConfigApplyx86(controller.Number, argument2, ref argument3, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllFlashConfigApplyx64(controller.Number, argument2, ref argument3, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument5 is a raw IntPtr that this method neither allocates nor frees, so the memory
        /// behind it belongs to the caller. argument6 is by ref and can be updated by native code.
        /// </summary>
        public static void dllCommandExecute(Controller controller, int argument2, StringBuilder argument3, StringBuilder argument4, IntPtr argument5, ref int argument6)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllCommandExecutex86(controller.Number, argument2, argument3, argument4, argument5, ref argument6, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllCommandExecutex64(controller.Number, argument2, argument3, argument4, argument5, ref argument6, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument1 is an IntPtr passed by value. argument2 and argument5 are pinned arrays.
        /// argument6 and argument7 are by ref, so native code can replace both the count and the
        /// pointer the caller holds.
        /// </summary>
        public static void dllBinaryCalibration2DResolveConflicts(IntPtr argument1, Array argument2, uint argument3, uint argument4, Array argument5, ref uint argument6, ref IntPtr argument7)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            // argument2 is pinned before the second array is.
            GCHandle pinnedargument2 = GCHandle.Alloc(argument2, GCHandleType.Pinned);
            // Both pins must stay in place for the whole native call, since either address may be
            // used until the entry point returns.
            GCHandle pinnedargument5 = GCHandle.Alloc(argument5, GCHandleType.Pinned);
            try
            {
                if (IntPtr.Size == 4)
                {
                    // The two uint values sit between the two array addresses, matching the order
                    // of the native signature. Swapping the arguments here would not be caught by
                    // the compiler for the IntPtr and uint pairs.
                    ErrorCode = dllBinaryCalibration2DResolveConflictsx86(argument1, pinnedargument2.AddrOfPinnedObject(), argument3, argument4, pinnedargument5.AddrOfPinnedObject(), ref argument6, ref argument7, ExceptionMessage);
                }
                else if (IntPtr.Size == 8)
                {
                    ErrorCode = dllBinaryCalibration2DResolveConflictsx64(argument1, pinnedargument2.AddrOfPinnedObject(), argument3, argument4, pinnedargument5.AddrOfPinnedObject(), ref argument6, ref argument7, ExceptionMessage);
                }
                else
                {
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            
                // There is no Controller, so the error is resolved without controller context.
                ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
            }
            finally
            {
                // Both handles are released in the same finally block whether the call succeeded,
                // failed, or hit an unknown pointer size.
                pinnedargument2.Free();
                pinnedargument5.Free();
            }
        }
        /// <summary>
        /// The count comes back as an out int. It is written only if one of the two entry points
        /// runs.
        /// </summary>
        public static void dllGetNumEthernetDrives(out int argument1)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllGetNumEthernetDrivesx86(out argument1, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllGetNumEthernetDrivesx64(out argument1, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument1 is a plain int rather than a Controller, so ResolveThrow gets no controller
        /// context. argument3 is passed through and argument4 is a by-ref double.
        /// </summary>
        public static void dllCommandWait(int argument1, int argument2, StringBuilder argument3, ref double argument4)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllCommandWaitx86(argument1, argument2, argument3, ref argument4, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllCommandWaitx64(argument1, argument2, argument3, ref argument4, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument2 is by ref, so the caller's variable must be definitely assigned before the
        /// call. Native code writes its result into that same variable.
        /// </summary>
        public static void dllUtilMachineConfProfileGetCount(IntPtr argument1, ref int argument2)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllUtilMachineConfProfileGetCountx86(argument1, ref argument2, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllUtilMachineConfProfileGetCountx64(argument1, ref argument2, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument1 is a caller-supplied StringBuilder. argument2 is an out FirmwareUpdateStatus
        /// that native code assigns.
        /// </summary>
        public static void dllLoadFirmware(StringBuilder argument1, out FirmwareUpdateStatus argument2)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllLoadFirmwarex86(argument1, out argument2, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllLoadFirmwarex64(argument1, out argument2, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument3 is a by-ref IntPtr that native code may replace. This wrapper does not
        /// dereference or free whatever it points to.
        /// </summary>
        public static void dllBinaryCalibrationFile1DGetTable(IntPtr argument1, uint argument2, ref IntPtr argument3)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllBinaryCalibrationFile1DGetTablex86(argument1, argument2, ref argument3, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllBinaryCalibrationFile1DGetTablex64(argument1, argument2, ref argument3, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// The three StringBuilders are passed as given. The ChangeIPInfo value comes back through
        /// the out parameter argument5.
        /// </summary>
        public static void dllChangeIP(int argument1, StringBuilder argument2, StringBuilder argument3, StringBuilder argument4, out ChangeIPInfo argument5)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllChangeIPx86(argument1, argument2, argument3, argument4, out argument5, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllChangeIPx64(argument1, argument2, argument3, argument4, out argument5, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// This is the widest signature with a Controller. argument4 and argument5 are outs,
        /// argument7 is a by-ref VariableData, and the two StringBuilders are passed through, all
        /// in the order the native entry points expect.
        /// </summary>
        public static void dllBuildOpenLoadLine(Controller controller, StringBuilder argument2, int argument3, out int argument4, out IntPtr argument5, int argument6, ref VariableData argument7, StringBuilder argument8)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllBuildOpenLoadLinex86(controller.Number, argument2, argument3, out argument4, out argument5, argument6, ref argument7, argument8, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllBuildOpenLoadLinex64(controller.Number, argument2, argument3, out argument4, out argument5, argument6, ref argument7, argument8, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument3 is a by-ref TaskErrorInfo, so native code writes into the caller's own struct
        /// rather than a copy.
        /// </summary>
        public static void dllGetTaskErrorString(Controller controller, int argument2, ref TaskErrorInfo argument3)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllGetTaskErrorStringx86(controller.Number, argument2, ref argument3, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllGetTaskErrorStringx64(controller.Number, argument2, ref argument3, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument1 is an IntPtr and the two uint values select what is read. The result lands in
        /// the by-ref double argument4.
        /// </summary>
        public static void dllParameterFileGetValue(IntPtr argument1, uint argument2, uint argument3, ref double argument4)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllParameterFileGetValuex86(argument1, argument2, argument3, ref argument4, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllParameterFileGetValuex64(argument1, argument2, argument3, ref argument4, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// The byte array goes to native code directly instead of being pinned here, so how it is
        /// marshalled depends on the native declarations. argument4 is by ref.
        /// </summary>
        public static void dllReadFlashConfigMemory(Controller controller, int argument2, [In, Out]byte[] argument3, ref int argument4)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllReadFlashConfigMemoryx86(controller.Number, argument2, argument3, ref argument4, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllReadFlashConfigMemoryx64(controller.Number, argument2, argument3, ref argument4, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// Three arrays are each pinned, argument5 is by ref and argument6 is by value. The
        /// controller is passed to ResolveThrow.
        /// </summary>
        public static void dllDumpScopeDataPosCmd(Controller controller, Array argument2, Array argument3, Array argument4, ref int argument5, int argument6)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            // The handles are taken in the order argument2, argument3, argument4, all before the
            // try block starts.
            GCHandle pinnedargument2 = GCHandle.Alloc(argument2, GCHandleType.Pinned);
            GCHandle pinnedargument3 = GCHandle.Alloc(argument3, GCHandleType.Pinned);
            GCHandle pinnedargument4 = GCHandle.Alloc(argument4, GCHandleType.Pinned);
            try
            {
                if (IntPtr.Size == 4)
                {
                    // Each pinned array is passed as a separate address. Native code gets no
                    // lengths from this wrapper, so each array must be large enough for what
                    // native code writes.
                    ErrorCode = dllDumpScopeDataPosCmdx86(controller.Number, pinnedargument2.AddrOfPinnedObject(), pinnedargument3.AddrOfPinnedObject(), pinnedargument4.AddrOfPinnedObject(), ref argument5, argument6, ExceptionMessage);
                }
                else if (IntPtr.Size == 8)
                {
                    ErrorCode = dllDumpScopeDataPosCmdx64(controller.Number, pinnedargument2.AddrOfPinnedObject(), pinnedargument3.AddrOfPinnedObject(), pinnedargument4.AddrOfPinnedObject(), ref argument5, argument6, ExceptionMessage);
                }
                else
                {
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            
                ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
            }
            finally
            {
                // All three pins are released in the finally block, after ResolveThrow has run or
                // thrown.
                pinnedargument2.Free();
                pinnedargument3.Free();
                pinnedargument4.Free();
            }
        }
        /// <summary>
        /// argument2 is a by-ref DHCPDriveNameInfo that native code fills in place. argument1 is a
        /// plain int.
        /// </summary>
        public static void dllGetDHCPDriveName(int argument1, ref DHCPDriveNameInfo argument2)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllGetDHCPDriveNamex86(argument1, ref argument2, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllGetDHCPDriveNamex64(argument1, ref argument2, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// This has the same shape as dllUsbIdentifyNetwork: two out values written by native code
        /// and no controller context for errors.
        /// </summary>
        public static void dllIdentifyNetwork(out IntPtr argument1, out int argument2)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllIdentifyNetworkx86(out argument1, out argument2, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllIdentifyNetworkx64(out argument1, out argument2, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument3 is a caller-owned StringBuilder, so its Capacity limits the text native code
        /// can place in it.
        /// </summary>
        public static void dllReadProgramName(Controller controller, int argument2, StringBuilder argument3)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllReadProgramNamex86(controller.Number, argument2, argument3, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllReadProgramNamex64(controller.Number, argument2, argument3, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// The single out int is assigned by whichever entry point matches the process bitness.
        /// </summary>
        public static void dllGetNumUsbDrives(out int argument1)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllGetNumUsbDrivesx86(out argument1, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllGetNumUsbDrivesx64(out argument1, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// Apart from the shared message buffer, only the one int crosses to native code. There is
        /// no output, so ResolveThrow is the only result.
        /// </summary>
        public static void dllToggleStart(int argument1)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllToggleStartx86(argument1, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllToggleStartx64(argument1, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// This has the same marshalling shape as the 2D variant: IntPtr argument1, two pinned
        /// arrays, two uint values, and by-ref argument6 and argument7.
        /// </summary>
        public static void dllBinaryCalibration1DResolveConflicts(IntPtr argument1, Array argument2, uint argument3, uint argument4, Array argument5, ref uint argument6, ref IntPtr argument7)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            // argument2 and argument5 are each pinned separately, and both stay pinned until the
            // finally block.
            GCHandle pinnedargument2 = GCHandle.Alloc(argument2, GCHandleType.Pinned);
            GCHandle pinnedargument5 = GCHandle.Alloc(argument5, GCHandleType.Pinned);
            try
            {
                if (IntPtr.Size == 4)
                {
                    ErrorCode = dllBinaryCalibration1DResolveConflictsx86(argument1, pinnedargument2.AddrOfPinnedObject(), argument3, argument4, pinnedargument5.AddrOfPinnedObject(), ref argument6, ref argument7, ExceptionMessage);
                }
                else if (IntPtr.Size == 8)
                {
                    ErrorCode = dllBinaryCalibration1DResolveConflictsx64(argument1, pinnedargument2.AddrOfPinnedObject(), argument3, argument4, pinnedargument5.AddrOfPinnedObject(), ref argument6, ref argument7, ExceptionMessage);
                }
                else
                {
                    throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
                }
            
                // ResolveThrow runs inside the try, so the pins are released whether or not it
                // throws.
                ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
            }
            finally
            {
                // Freeing both handles lets the collector move the arrays again. The addresses
                // given to native code are not valid after this point.
                pinnedargument2.Free();
                pinnedargument5.Free();
            }
        }
        /// <summary>
        /// Only controller.Number and argument2 cross to native code, and no value comes back.
        /// </summary>
        public static void dllCommitFlashConfigMemory(Controller controller, int argument2)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllCommitFlashConfigMemoryx86(controller.Number, argument2, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllCommitFlashConfigMemoryx64(controller.Number, argument2, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument4 is a by-ref ParameterData, so native code reads and can change the caller's
        /// struct directly.
        /// </summary>
        public static void dllPutParameter(Controller controller, int argument2, int argument3, ref ParameterData argument4)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllPutParameterx86(controller.Number, argument2, argument3, ref argument4, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllPutParameterx64(controller.Number, argument2, argument3, ref argument4, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// There is no Controller. The three StringBuilders and the int are passed through, and
        /// errors are resolved without controller context.
        /// </summary>
        public static void dllSetUsbIPAddress(int argument1, StringBuilder argument2, StringBuilder argument3, StringBuilder argument4)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllSetUsbIPAddressx86(argument1, argument2, argument3, argument4, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllSetUsbIPAddressx64(argument1, argument2, argument3, argument4, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// controller.Number and argument2 are passed by value. Only the error path returns
        /// information.
        /// </summary>
        public static void dllStepApplicationOut(Controller controller, int argument2)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllStepApplicationOutx86(controller.Number, argument2, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllStepApplicationOutx64(controller.Number, argument2, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument1 is passed by value, so the caller's IntPtr is unchanged after the call, and
        /// this wrapper does not track or clear it.
        /// </summary>
        public static void dllParameterFileClose(IntPtr argument1)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllParameterFileClosex86(argument1, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllParameterFileClosex64(argument1, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument4 is an out ReturnValues assigned by native code. argument3 is passed through
        /// unchanged.
        /// </summary>
        public static void dllImmediateMDICommand(Controller controller, int argument2, StringBuilder argument3, out ReturnValues argument4)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllImmediateMDICommandx86(controller.Number, argument2, argument3, out argument4, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllImmediateMDICommandx64(controller.Number, argument2, argument3, out argument4, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// The single out int is written by native code. No controller context is involved.
        /// </summary>
        public static void dllGetNumOfProcs(out int argument1)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllGetNumOfProcsx86(out argument1, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllGetNumOfProcsx64(out argument1, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// argument3 comes back as an out IntPtr. This wrapper does not read or free the memory it
        /// refers to, so that memory stays the caller's concern.
        /// </summary>
        public static void dllGetParameterAllAxis(Controller controller, StringBuilder argument2, out IntPtr argument3)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllGetParameterAllAxisx86(controller.Number, argument2, out argument3, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllGetParameterAllAxisx64(controller.Number, argument2, out argument3, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// Both IntPtr values are passed by value. Nothing is allocated, freed or returned here.
        /// </summary>
        public static void dllBinaryCalibrationFile1DAddTable(IntPtr argument1, IntPtr argument2)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllBinaryCalibrationFile1DAddTablex86(argument1, argument2, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllBinaryCalibrationFile1DAddTablex64(argument1, argument2, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(ErrorCode, ExceptionMessage.ToString());
        }
        /// <summary>
        /// The out IntPtr is handed back unread. Any data behind it is neither copied nor released
        /// by this wrapper, and the controller is passed to ResolveThrow.
        /// </summary>
        public static void dllDumpReferencesXmlString(Controller controller, int argument2, out IntPtr argument3)
        {
            ErrorCode ErrorCode;
            var ExceptionMessage = new StringBuilder(10000);
            if (IntPtr.Size == 4)
            {
                ErrorCode = dllDumpReferencesXmlStringx86(controller.Number, argument2, out argument3, ExceptionMessage);
            }
            else if (IntPtr.Size == 8)
            {
                ErrorCode = dllDumpReferencesXmlStringx64(controller.Number, argument2, out argument3, ExceptionMessage);
            }
            else
            {
                throw new BadImageFormatException(String.Format(UnknownPlatformErrorFormat, IntPtr.Size));
            }
        
            ExceptionResolver.ResolveThrow(controller, ErrorCode, ExceptionMessage.ToString());
        }
    }
}
