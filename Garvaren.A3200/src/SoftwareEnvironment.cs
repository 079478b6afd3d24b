namespace Garvaren.A3200
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Text;

    using Garvaren.A3200.Exceptions;
    using Garvaren.A3200.SystemDLLWrapper;

    /// <summary>
    /// Information about the installed controller software.
    /// </summary>
    public static class SoftwareEnvironment
    {
        /// <summary>
        /// Matches the Windows MAX_PATH limit. The capacity is passed to the native call so it
        /// never writes past the buffer.
        /// </summary>
        private const int WindowsMaxPathLength = 260;

        /// <summary>
        /// Returns the installation directory of the software.
        /// </summary>
        public static string InstallDir
        {
            get
            {
                StringBuilder installDir = new StringBuilder(WindowsMaxPathLength);
                // A nonzero result code becomes an exception here, so this getter never returns a
                // partial or empty path on failure.
                ExceptionResolver.ResolveThrow(Wrapper.AerRegGetInstallDirPath(installDir, installDir.Capacity));
                return installDir.ToString();
            }
        }

        /// <summary>
        /// Returns the installation directory of the software, or an empty string if it could not be retrieved.
        /// </summary>
        internal static string InstallDirFailSafe
        {
            get
            {
                StringBuilder installDir = new StringBuilder(WindowsMaxPathLength);
                // Any nonzero code yields an empty string instead of an exception, for callers
                // that must not fail.
                if (Wrapper.AerRegGetInstallDirPath(installDir, installDir.Capacity).Code == 0)
                {
                    return installDir.ToString();
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the Bin directory inside the installation directory.
        /// </summary>
        public static string BinDir
        {
            get
            {
                string installDir = InstallDir;
                if (installDir == null)
                {
                    return null;
                }

                return Path.Combine(installDir, "Bin");
            }
        }

        /// <summary>
        /// Returns the product key of the installed software.
        /// </summary>
        public static string ProductKey
        {
            get
            {
                // Starts zeroed; only szProductKey is read back after the call.
                tagAER_REG_DEVICE_INFO deviceInfo = default(tagAER_REG_DEVICE_INFO);
                ExceptionResolver.ResolveThrow(Wrapper.AerRegGetDeviceInfo(0, 0, ref deviceInfo));
                return deviceInfo.szProductKey;
            }
        }

        /// <summary>
        /// Returns the version of this library.
        /// </summary>
        public static Version Version
        {
            // This is the version of this assembly, which need not match the installed controller
            // software.
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }
    }
}
