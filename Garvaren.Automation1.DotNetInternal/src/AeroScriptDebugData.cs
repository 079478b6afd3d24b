/*
 * Produces a copy of compiled AeroScript bytes with the debug information removed, using the
 * native compiler interface. The bytes are opened as a native debug object, stripped, and the
 * resulting file is copied out into a managed array. Any exception during these steps makes the
 * method return null instead of throwing. The native handle is closed in every case once it has
 * been opened.
 */
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.Communication.Requests.Smc;
using System;
using System.Runtime.InteropServices;

namespace Garvaren.Automation1.DotNetInternal
{
    public static class AeroScriptDebugData
    {
        public static byte[] RemoveDebugData(byte[] compiledAeroScriptBytes)
        {
            IntPtr compilerDebugObject = IntPtr.Zero;
            try
            {
                // If opening throws, the handle stays IntPtr.Zero, so the finally block skips the
                // close.
                compilerDebugObject = CompilerPInvokeInterface.CompilerDebugObjectOpenFromBytes(compiledAeroScriptBytes);

                CompilerPInvokeInterface.CompilerDebugObjectStripDebugInformation(compilerDebugObject);

                // The native call fills in the byte count through the ref argument, and
                // Marshal.Copy uses it to size the managed copy.
                uint debugObjectFileBytesSize = 0;
                IntPtr debugObjectFileBytes = CompilerPInvokeInterface.CompilerDebugObjectFileGetBytes(compilerDebugObject, ref debugObjectFileBytesSize);

                byte[] debugObjectFile = new byte[debugObjectFileBytesSize];
                // The copy is made while the debug object is still open, before the finally block
                // closes it.
                Marshal.Copy(debugObjectFileBytes, debugObjectFile, 0, debugObjectFile.Length);

                return debugObjectFile;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (compilerDebugObject != IntPtr.Zero)
                {
                    CompilerPInvokeInterface.CompilerDebugObjectClose(compilerDebugObject);
                }
            }
        }
    }
}
