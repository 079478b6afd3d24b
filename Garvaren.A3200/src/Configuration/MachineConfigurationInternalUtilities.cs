/*
 * Wraps the native machine configuration calls. Open turns the native pointer into a
 * MachineConfigurationHandle, Save writes through that handle, and Close disposes it.
 */
using System;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Configuration
{
    internal class MachineConfigurationInternalUtilities
    {
        public static MachineConfigurationHandle Open(string path)
        {
            IntPtr temp = IntPtr.Zero;
            // A failure code throws before any handle object exists, so a failed Open leaves
            // nothing to close.
            ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfOpen(ref temp, path));

            return new MachineConfigurationHandle(temp);
        }

        public static void Save(MachineConfigurationHandle handle)
        {
            ExceptionResolver.ResolveThrow(Wrapper.UtilMachineConfSave(handle.Value));
        }

        public static void Close(MachineConfigurationHandle handle)
        {
            handle.Dispose();
        }
    }
}
